/*
 * Turns a sequence of objects into a DataTable by reflection. CreateDataTableForPropertiesOfType
 * builds one column per readable public property of T, named after the property. ToDataTable then
 * adds one row per item, reading each cell from the matching property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Core.Extensions
{
    public static class ListExtensions
    {
        public static DataTable CreateDataTableForPropertiesOfType<T>()
        {
            DataTable dt = new DataTable();
            PropertyInfo[] columnsProperties = typeof(T).GetProperties();

            foreach (PropertyInfo p in columnsProperties)
            {
                Type t = null;

                if (p.PropertyType.IsGenericType)
                {
                    // A generic property type contributes its first type argument, so an int?
                    // property gives an Int32 column; DataColumn does not accept Nullable types.
                    t = p.PropertyType.GetGenericArguments()[0];
                }
                else
                {
                    t = p.PropertyType;
                }

                DataColumn dc = new DataColumn(p.Name, t);
                if (p.CanRead)
                {
                    dt.Columns.Add(dc);
                }
            }

            return dt;
        }

        /// <summary>
        /// Cell i is filled from readable property i, so the column order must keep matching the
        /// GetProperties order.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            DataTable dt = CreateDataTableForPropertiesOfType<T>();
            PropertyInfo[] columnsProperties = typeof(T).GetProperties().Where(p => p.CanRead).ToArray();

            foreach (T item in items)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // A DataRow cell rejects null for typed columns, so null property values are
                    // written as DBNull.Value.
                    row[i] = columnsProperties[i].GetValue(item, null) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }

            return dt;
        }
    }
}
