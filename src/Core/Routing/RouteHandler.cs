/*
 * Builds the pieces for registering a site's routes. GetRouteInfo puts the settings for one site,
 * domain and language mode into a RouteInfo: a name prefix, an anchored HostConstraint, a default
 * language and a language URL segment. GetConstraints then turns that host constraint and the
 * optional segment flags into the anonymous constraints object that route registration expects.
 * GetRoutePrefix is shared by both paths, so names made elsewhere match the prefix in RouteInfo.
 */
#region Imports
using System.Web.Routing;
using Dallanix;
#endregion

namespace Core.Routing {
    public static class RouteHandler {

        /// <summary>
        /// Each true flag adds one property whose name matches a URL token. String values act as
        /// regular expressions on that segment: two lowercase letters, digits, or one of l, m, r.
        /// All eight flag combinations return an object. Language and page without list style gives
        /// hostConstraint, languageId and page.
        /// </summary>
        public static object GetConstraints(IRouteConstraint hostConstraint, bool includeLanguageInUrl, bool includePageNumber, bool includeListStyle) {

            // no extra parts
            if (!includeLanguageInUrl && !includePageNumber && !includeListStyle) {
                return new { hostConstraint };
            }

            if (includeLanguageInUrl && !includePageNumber && !includeListStyle) {
                return new { hostConstraint, languageId = "[a-z]{2}" };
            }

            if (!includeLanguageInUrl && includePageNumber && !includeListStyle) {
                return new { hostConstraint, page = @"\d+" };
            }

            if (!includeLanguageInUrl && !includePageNumber && includeListStyle) {
                return new { hostConstraint, listStyle = "[lmr]{1}" };
            }

            if (includeLanguageInUrl && includePageNumber && !includeListStyle) {
                return new { hostConstraint, languageId = "[a-z]{2}", page = @"\d+" };
            }

            if (includeLanguageInUrl && !includePageNumber && includeListStyle) {
                return new { hostConstraint , languageId = "[a-z]{2}", listStyle = "[lmr]{1}" };
            }

            if (!includeLanguageInUrl && includePageNumber && includeListStyle) {
                return new { hostConstraint, page = @"\d+", listStyle = "[lmr]{1}" };
            }

            return new { hostConstraint, languageId = "[a-z]{2}", page = @"\d+", listStyle = "[lmr]{1}" };
        }

        public static string GetRoutePrefix(string siteId, TopDomain topDomain, bool explicitLanguage) {
            // The enum is written by name. For example, siteId "abc", TopDomain.TH and
            // explicitLanguage true give "abc_TH_CH_". A null siteId throws.
            return string.Format("{0}_{1}_{2}_", siteId.ToString(), topDomain.ToString(), explicitLanguage ? "CH" : "TW");
        }

        public static RouteInfo GetRouteInfo(string siteId, TopDomain topDomain, bool explicitLanguage, bool sharedControllers) {

            RouteInfo info = new RouteInfo();

            // With shared controllers the same inputs give "S_abc_TH_CH_", so shared and
            // site-specific route names stay distinct.
            info.Prefix = string.Empty;
            if (sharedControllers) {
                info.Prefix += Constants.SharedRoutePrefix;
            }
            info.Prefix += GetRoutePrefix(siteId, topDomain, explicitLanguage);

            info.ExplicitLanguage = explicitLanguage;
            info.SiteId = siteId;
            info.TopDomain = topDomain;
            info.ActiveArea = siteId;
            info.Host = siteId;

            // The anchors make the whole host name equal siteId, compared without case, rather
            // than merely containing it.
            info.HostConstraint = new HostConstraint(string.Format(@"^{0}$", info.Host));

            // Only TH and COM default to Thai. Every other domain defaults to English.
            if (topDomain == TopDomain.TH || topDomain == TopDomain.COM) {
                info.DefaultLanguage = "th";
            } else {
                info.DefaultLanguage = "en";
            }

            if (explicitLanguage) {
                // RoutePartFormat doubles its braces, so this yields the literal "{languageId}/"
                // for the start of a URL template. Without explicit language the segment is left
                // out.
                info.LanguageToken = string.Format(Constants.RoutePartFormat, Constants.Tokens.LanguageCode);
            } else {
                info.LanguageToken = string.Empty;
            }

            return info;
        }

    }

    public class RouteInfo {
        public string Prefix { get; set; }
        public string DefaultLanguage { get; set; }
        public bool ExplicitLanguage { get; set; }
        public IRouteConstraint HostConstraint { get; set; }
        public string SiteId { get; set; }
        public TopDomain TopDomain { get; set; }
        public string LanguageToken { get; set; }
        public string ActiveArea { get; set; }
        public string Host { get; set; }
    }
}
