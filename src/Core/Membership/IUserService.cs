/*
 * Contract that checks whether a user and password pair is valid.
 */
using Core.Resources;
using Core.Util;

namespace Core.Membership
{
    public interface IUserService
    {
        bool IsValidUser(string user, string password);
    }
}
