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
        /// The job must not capture locals: it is serialized into the site's app domain.
        /// </summary>
        public T Run<T>(Func<T> job)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
            return job();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
