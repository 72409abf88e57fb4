using System;
using System.Collections.Generic;
using System.Linq;
using Core.Util;
using Newtonsoft.Json;

namespace Core {
    /// <summary>
    /// Plain text/value pair; CustomSelectItem extends it for select-list entries.
    /// </summary>
    public class ListItem {

        public string Text { get; set; }
        public string Value { get; set; }

    }

    public class CustomSelectItem : ListItem {

        /// <summary>
        /// Starts AdditionalProperties as an empty dictionary so callers can add entries without a
        /// null check.
        /// </summary>
        public CustomSelectItem() {
            AdditionalProperties = new Dictionary<string, string>();
        }

        public string Class { get; set; }

        public string Disabled { get; set; }

        public string SelectedValue { get; set; }

        public string IconClass { get; set; }

        public Dictionary<string, string> AdditionalProperties { get; set; }

    }

    /// <summary>
    /// Represents a paginated list based on a List(Of T) containing an IQueryable source.
    /// </summary>
    public class PaginatedList<T> : List<T> {

        /// <summary>
        /// Gets the index of the current page (starting from 0).
        /// </summary>
        /// <returns>
        /// Returns a 32-bit signed integer value.
        /// </returns>
        public int PageIndex { get; private set; }

        /// <summary>
        /// Gets the size of the page.
        /// </summary>
        /// <returns>
        /// Returns a 32-bit signed integer value.
        /// </returns>
        public int PageSize { get; private set; }

        /// <summary>
        /// Gets the total amount of items in the datasource.
        /// </summary>
        /// <returns>
        /// Returns a 32-bit signed integer value.
        /// </returns>
        public int TotalCount { get; private set; }

        /// <summary>
        /// Gets the total amount of pages in the datasource.
        /// </summary>
        /// <returns>
        /// Returns a 32-bit signed integer value.
        /// </returns>
        public int TotalPages { get; private set; }

        /// <summary>
        /// Queries the source twice, once to count and once to fetch the page. pageIndex is
        /// zero-based, and pageSize must be positive for the page count to make sense.
        /// </summary>
        public PaginatedList(IQueryable<T> source, int pageIndex, int pageSize) {

            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalCount = source.Count();
            // Rounds up so a partial last page counts. For example, 45 items at 20 per page gives
            // 3 pages, and 0 items gives 0 pages.
            TotalPages = (int)Math.Ceiling(TotalCount / (double)PageSize);

            // Skips the pages before this one. For example, page 2 at size 20 skips 40 items and
            // takes up to 20. A page past the end gives an empty list.
            AddRange(source.Skip(PageIndex * PageSize).Take(PageSize));
        }

        /// <summary>
        /// Determines whether the current page has a previous page.
        /// </summary>
        public bool HasPreviousPage => PageIndex > 0;

        /// <summary>
        /// Determines whether the current page has a next page.
        /// </summary>
        public bool HasNextPage => (PageIndex + 1) < TotalPages;

    }

    public class Constants {

        public const string LanguageThaiLong = "th-TH";
        public const string LanguageEnglishLong = "en-US";
        public const string LanguageThai = "th";
        public const string LanguageEnglish = "en";
        public const string FileFormat = "{0}.{1}";
        public const string TypeAreaFormat = "{0} » {1}";
        public const string TitleFormat = "{0} - {1}";
        public const string TitleFormat2 = "{0} | {1}";
        public const string HeadingFormat = "{0} - {1}";
        /// <summary>
        /// Doubled braces stay as literal braces, so formatting "languageId" gives "{languageId}/",
        /// a route URL parameter.
        /// </summary>
        public const string RoutePartFormat = "{{{0}}}/";
        public const string EmailFormat = "<a href=\"mailto:{0}\">{0}</a>";

        public static String DefaultLanguage = LanguageThai;
        /// <summary>
        /// Read once, when the class is first used. A non-numeric VATRate makes int.Parse throw,
        /// and that surfaces as a type initialization failure.
        /// </summary>
        public static int VATRate = int.Parse(ConfigurationManager.GetAppSetting("VATRate"));
        public static String IdentityExpirationClaim = "gismoExpireUtc";
        public static String IdentityPermission = "permission";
        public static String IdentityScope = "scope";
        public static String IdentityObneVioSMEs = "ObneVio-SMEs";
        public static String IdentityObneVioSMEsMobileRef = "ObneVio-SMEs-MobileRef";
        public static String SharedRoutePrefix = "S_";
        public static String ServerIp = "172.31.17.75";
        public static String ACTION = "action";
        public static String CONTROLLER = "controller";
        public static String AREA = "area";
        public static String NAMESPACES = "namespaces";

        public static int PageSize = 20;

        public static class Tokens {
            public static String RouteName = "RouteName";
            public static String RoutePrefix = "RoutePrefix";
            public static String MainRouteName = "MainRouteName";
            public static String Area = "Area";
            public static String ActiveArea = "ActiveArea";
            public static String SiteId = "siteId";
            public static String TopDomain = "topDomain";
            public static String LanguageCode = "languageId";
            public static String ListStyle = "listStyle";
            public static String TagUniqueName = "typeUniqueName";
        }

    }

    /// <summary>
    /// Json.NET wrapper that uses one shared settings object for every call except the overload
    /// that takes its own settings.
    /// </summary>
    public class CustomJavaScriptSerializer {
        /// <summary>
        /// Dates are written as "\/Date(ms)\/", read back as DateTimeOffset and kept in UTC.
        /// Reference loops are skipped instead of throwing.
        /// </summary>
        private static JsonSerializerSettings microsoftDateFormatSettings = new JsonSerializerSettings {
            DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
            DateParseHandling = DateParseHandling.DateTimeOffset,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static T Deserialize<T>(string _res) {
            return JsonConvert.DeserializeObject<T>(_res, microsoftDateFormatSettings);
        }

        public static string Serialize(object _res) {
            return JsonConvert.SerializeObject(_res, microsoftDateFormatSettings);
        }

        /// <summary>
        /// Uses only the settings passed in, so none of the fixed date settings apply.
        /// </summary>
        public static string Serialize(object _res, JsonSerializerSettings settings) {
            return JsonConvert.SerializeObject(_res, settings);
        }

    }
}
