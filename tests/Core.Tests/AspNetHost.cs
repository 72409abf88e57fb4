using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;

namespace Core.Tests
{
    /// <summary>
    /// A real ASP.NET app domain for a site folder whose web.config is the test App.config, with
    /// system.web/compilation debug set as asked. Jobs run there inside a request to default.aspx.
    /// </summary>
    public class AspNetHost : MarshalByRefObject
    {
        private static readonly Dictionary<bool, AspNetHost> Hosts = new Dictionary<bool, AspNetHost>();

        public static AspNetHost Site(bool debug)
        {
            if (!Hosts.TryGetValue(debug, out var host))
            {
                var siteDir = Path.Combine(Path.GetTempPath(), "core-tests-site-" + Guid.NewGuid().ToString("N"));
                var bin = Directory.CreateDirectory(Path.Combine(siteDir, "bin")).FullName;
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
                var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                config.Root.Add(new XElement("system.web", new XElement("compilation", new XAttribute("debug", debug))));
                config.Save(Path.Combine(siteDir, "web.config"));
                host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", siteDir);
                Hosts[debug] = host;
            }
            return host;
        }

        /// <summary>
        /// The job must not capture locals: it is serialized into the site's app domain. A failure
        /// comes back as a plain exception, since xunit's own cannot cross app domains.
        /// </summary>
        public void Run(Action job)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
            try
            {
                job();
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// A request for a page of a host from an address, with a body, which keeps the headers and
    /// body of its response.
    /// </summary>
    public class TestRequest : SimpleWorkerRequest
    {
        private readonly byte[] _body;
        private readonly string _contentType, _host, _remoteAddress;
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
        public readonly MemoryStream Body = new MemoryStream();

        public TestRequest(byte[] body = null, string contentType = null, string page = "default.aspx", string host = "localhost", string remoteAddress = "127.0.0.1")
            : base(page, "", new StringWriter())
        {
            _body = body ?? new byte[0];
            _contentType = contentType;
            _host = host;
            _remoteAddress = remoteAddress;
        }

        public override string GetServerName() => _host;
        public override string GetRemoteAddress() => _remoteAddress;

        public override string GetHttpVerbName() => _body.Length > 0 ? "POST" : "GET";
        public override byte[] GetPreloadedEntityBody() => _body;
        public override bool IsEntireEntityBodyIsPreloaded() => true;

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderContentLength) return _body.Length.ToString();
            if (index == HeaderContentType) return _contentType;
            if (index == HeaderHost) return _host;
            return base.GetKnownRequestHeader(index);
        }

        public override void SendKnownResponseHeader(int index, string value) => Headers[GetKnownResponseHeaderName(index)] = value;
        public override void SendUnknownResponseHeader(string name, string value) => Headers[name] = value;
        public override void SendResponseFromMemory(byte[] data, int length) => Body.Write(data, 0, length);
    }
}
