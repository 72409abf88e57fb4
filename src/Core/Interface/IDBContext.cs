/*
 * MongoDB context interfaces: IDBContext exposes a driver database and client and is disposable;
 * the two derived interfaces repeat those members and add IsMongoLive.
 */
using System;
using MongoDB.Driver;

namespace Core.Interface
{
    public interface IMongoDBContext : IDisposable, IDBContext
    {
        IMongoDatabase Database { get; }

        IMongoClient Client { get; }
        bool IsMongoLive { get; }
    }

    public interface IGLMongoDBContext : IDisposable, IDBContext
    {
        IMongoDatabase Database { get; }

        IMongoClient Client { get; }
        bool IsMongoLive { get; }
    }

    public interface IDBContext : IDisposable
    {
        IMongoDatabase Database { get; }

        IMongoClient Client { get; }

    }
}
