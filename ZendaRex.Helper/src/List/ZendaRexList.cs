/*
 * A generic list that can turn its items into a DataTable or a one-table DataSet, and round-trip
 * through XML with the shared Utility serializer. ConvertToDataSet wraps ConvertToDataTable.
 * ConvertToDataTable uses one column for value types and strings, and one column per public
 * property for other types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using ZendaRex.Helper.Xml;

namespace ZendaRex.Helper.List
{
    public class ZendaRexList<T> : List<T>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ZendaRexList&lt;T&gt;"/> class.
        /// </summary>
        public ZendaRexList()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZendaRexList&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="list">The list.</param>
        public ZendaRexList(List<T> list)
        {
            // Copies the items of the given list in order; List<T>.AddRange throws
            // ArgumentNullException when the list is null.
            AddRange(list);
        }

        public DataSet ConvertToDataSet()
        {
            var dt = ConvertToDataTable();
            var ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        public string SerializeToXml()
        {
            return Utility.SerializeToXml(this);
        }

        public ZendaRexList<T> LoadFromXml(string xml)
        {
            // Returns a new deserialized list and leaves this instance unchanged, so callers must
            // use the return value.
            return Utility.DeseralizeFromXml<ZendaRexList<T>>(xml);
        }

        public DataTable ConvertToDataTable()
        {
            var dt = new DataTable();

            // Value types and strings get a single "Value" column. For example, a
            // ZendaRexList<int> holding 3 and 5 yields two rows with Value 3 and 5.
            if (typeof(T).IsValueType || typeof(T).Equals(typeof(string)))
            {
                var column = new DataColumn("Value");
                dt.Columns.Add(column);

                foreach (var item in this)
                {
                    var row = dt.NewRow();
                    row[0] = item;
                    dt.Rows.Add(row);
                }
            }
            else
            {
                var properties = typeof(T).GetProperties();

                foreach (var prop in properties)
                {
                    // A DataColumn does not accept Nullable<> types, so an int? property becomes
                    // an int column.
                    var column = new DataColumn(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                    dt.Columns.Add(column);
                }

                for (var i = 0; i < Count; i++)
                {
                    var row = dt.NewRow();
                    // Column j matches properties[j] because the columns were added in the same
                    // order from the same array.
                    for (var j = 0; j < dt.Columns.Count; j++)
                    {
                        // Nullable property types use their underlying type as the column type,
                        // and null values are stored as DBNull.
                        row[j] = properties[j].GetValue(this[i], null) ?? DBNull.Value;
                    }
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
    }
}
