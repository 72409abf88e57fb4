/*
 * Route constraint that passes only requests the framework reports as local, ignoring every
 * routing argument.
 */
using System.Web;
using System.Web.Routing;

namespace Core.Routing {
    public class LocalhostConstraint:IRouteConstraint {
        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection) {
            return httpContext.Request.IsLocal;
        }
    }
}
