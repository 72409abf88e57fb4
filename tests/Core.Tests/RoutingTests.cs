/*
 * Checks the routing helpers in three ways: the route info built for a site and top domain, the
 * constraints that GetConstraints adds, and how routes built from them match requests. The
 * matching test runs inside a hosted ASP.NET context. It registers a home route with a language
 * segment and a local-only admin route, then sends them fake requests.
 */
using System.Linq;
using System.Web;
using System.Web.Routing;
using Amazon;
using Core.Routing;
using Dallanix;
using Xunit;
using ConfigurationManager = Core.Util.ConfigurationManager;

namespace Core.Tests
{
    public class RoutingTests
    {
        [Fact]
        public void RegisteredRoutesMatchTheSiteHostAndLocalRequestsOnly()
        {
            AspNetHost.Site(true).Run(() =>
            {
                ConfigurationManager.InitialConfiguration(true, RegionEndpoint.USEast1, null, null);
                // With "abc", TH, true, true the prefix is "S_abc_TH_CH_" and the token is
                // "{languageId}/". The route is therefore named "S_abc_TH_CH_Home" with the
                // template "{languageId}/home".
                var info = RouteHandler.GetRouteInfo("abc", TopDomain.TH, true, true);
                var routes = new RouteCollection();
                routes.Add(info.Prefix + "Home", new Route(info.LanguageToken + "home", null,
                    new RouteValueDictionary(RouteHandler.GetConstraints(info.HostConstraint, info.ExplicitLanguage, false, false)), new StopRoutingHandler()));
                routes.Add("Admin", new Route("admin", null, new RouteValueDictionary(new { local = new LocalhostConstraint() }), new StopRoutingHandler()));
                // Builds a fake request from a path, host and remote address and returns the route
                // data that matches, or null if none does; the address defaults to loopback.
                RouteData Match(string page, string host, string remoteAddress = "127.0.0.1") =>
                    routes.GetRouteData(new HttpContextWrapper(new HttpContext(new TestRequest(page: page, host: host, remoteAddress: remoteAddress))));

                var home = Match("th/home", "ABC");
                Assert.Same(routes["S_abc_TH_CH_Home"], home.Route);
                Assert.Equal("th", home.Values["languageId"]);
                // The host check ignores case but rejects a longer host name, and the two-letter
                // language pattern rejects "tha".
                Assert.Null(Match("th/home", "abc.example"));
                Assert.Null(Match("tha/home", "abc"));
                Assert.NotNull(Match("admin", "abc"));
                // The admin route matches only a loopback address.
                Assert.Null(Match("admin", "abc", "203.0.113.5"));
            });
        }

        [Fact]
        public void RouteInfoNamesThePrefixLanguageAndToken()
        {
            ConfigurationTests.LoadDev();
            var explicitTh = RouteHandler.GetRouteInfo("abc", TopDomain.TH, true, false);
            // The third flag picks CH over TW and adds the language token, and the fourth flag
            // adds the "S_" prefix.
            Assert.Equal("abc_TH_CH_", explicitTh.Prefix);
            Assert.Equal("{languageId}/", explicitTh.LanguageToken);
            Assert.Equal("th", explicitTh.DefaultLanguage);

            var implicitCom = RouteHandler.GetRouteInfo("abc", TopDomain.COM, false, true);
            Assert.Equal("S_abc_COM_TW_", implicitCom.Prefix);
            Assert.Equal("", implicitCom.LanguageToken);
            Assert.Equal("th", implicitCom.DefaultLanguage);

            // The cast value 30 gives "en", while TH and COM both give "th".
            Assert.Equal("en", RouteHandler.GetRouteInfo("abc", (TopDomain)30, false, false).DefaultLanguage);
            Assert.Equal("abc_COM_CH_", RouteHandler.GetRoutePrefix("abc", TopDomain.COM, true));
        }

        [Fact]
        public void GetConstraintsAddsThePatternOfEachFlag()
        {
            var host = new HostConstraint("^abc$");
            // Tries all eight flag combinations: bit 0 adds the language constraint, bit 1 the
            // page constraint and bit 2 the list style constraint.
            for (int flags = 0; flags < 8; flags++)
            {
                var constraints = new RouteValueDictionary(RouteHandler.GetConstraints(host, (flags & 1) != 0, (flags & 2) != 0, (flags & 4) != 0));
                Assert.Same(host, constraints["hostConstraint"]);
                Assert.Equal((flags & 1) != 0 ? "[a-z]{2}" : null, constraints.ContainsKey("languageId") ? constraints["languageId"] : null);
                Assert.Equal((flags & 2) != 0 ? @"\d+" : null, constraints.ContainsKey("page") ? constraints["page"] : null);
                Assert.Equal((flags & 4) != 0 ? "[lmr]{1}" : null, constraints.ContainsKey("listStyle") ? constraints["listStyle"] : null);
                // One host constraint plus one for each set bit, so flags 5 gives 1 + 1 + 0 + 1 =
                // 3.
                Assert.Equal(1 + (flags & 1) + (flags >> 1 & 1) + (flags >> 2), constraints.Count);
            }
        }
    }
}
