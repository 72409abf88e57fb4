/*
 * Gives enum members readable text and holds simple query shapes. GetDescription reads the
 * DescriptionAttribute on a member's field. LocalizedDescriptionAttribute is such an attribute;
 * its constructor fetches the text from the LblETax resources by key, so enums tagged with it
 * yield localized labels. SimpleQuery bundles paging, date bounds, hash tags and lists of
 * FilterOptions and SortOptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using Core.Resources;
using System.Resources;

namespace Dallanix
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            // Enum.GetName gives null for a value with no named member, such as a cast 99, and the
            // method then returns null.
            string name = Enum.GetName(type, value);

            if (name != null)
            {
                FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    // Members without a DescriptionAttribute, or one derived from it, also give
                    // null.
                    DescriptionAttribute attr =
                           Attribute.GetCustomAttribute(field,
                           typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            return null;
        }
    }

    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// The lookup uses the current UI culture each time reflection builds the attribute.
        /// </summary>
        public LocalizedDescriptionAttribute(string resourceId)
        : base(LblETax.ResourceManager.GetString(resourceId))
        {
        }
    }

    public class FilterOptions
    {
        public string ColumnName { get; set; }
        public string ColumnValue { get; set; }
        public PredicateOperator ColumnPredicateOperator { get; set; }
    }

    public class SimpleQuery
    {
        /// <summary>
        /// Collections start empty and DateType starts at PublishDate, so callers can add filters
        /// and sorts without null checks.
        /// </summary>
        public SimpleQuery()
        {
            Filter = new List<FilterOptions>();
            SortBy = new List<SortOptions>();
            HashTags = new string[] { };
            DateType = DateType.PublishDate;
        }

        public int? PageSize { get; set; }
        public int? CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        
        public DateType DateType { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public DataRange Range { get; set; }
        public int IsFirstCurrent { get; set; }

        public string[] HashTags { get; set; }
        public ReportTypes ReportType { get; set; }

        public List<FilterOptions> Filter { get; set; }
        public List<SortOptions> SortBy { get; set; }
    }

    public class SortOptions
    {
        public string name { get; set; }
        public OrderBy sortOrder { get; set; }
    }
}
