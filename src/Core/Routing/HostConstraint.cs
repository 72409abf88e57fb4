/*
 * Route constraint that accepts a request only when the host name in its URL matches a
 * case-insensitive regular expression, whatever the parameter or direction.
 */
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Routing;

namespace Core.Routing {
    public class HostConstraint:IRouteConstraint {
        // http://stackoverflow.com/questions/7038719/asp-net-mvc-constraintses-regex-i-dont-understand

        readonly Regex _host;

        public HostConstraint(string pattern) {
            _host = new Regex(pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection) {
            // Only the host is tested, not the port or scheme. The pattern is unanchored unless
            // the caller adds ^ and $.
            return _host.IsMatch(httpContext.Request.Url.Host);
        }
    }
}
