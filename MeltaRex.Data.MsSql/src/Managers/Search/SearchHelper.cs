/*
 * Static helpers that turn search input into T-SQL text. They prune and trim criteria, escape
 * strings for single-quoted literals, format a value by data type and wrap it in LIKE wildcards
 * for its operator, map data types to typed value columns, build full-text conditions and reorder
 * criteria. No state is kept between calls, but FilterCriteria and OrganiseCriteria change the
 * list they are given.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

namespace MeltaRex.Data.MsSql.Managers.Search
{
    internal class SearchHelper
    {
        internal static void FilterCriteria(List<MeltaRex.DataInterface.Objects.IDASearchCriteria> listCriteria)
        {
            // Removal runs before trimming, so a ByValue value of only spaces survives and becomes
            // "". Empty values with other operators, or not searched ByValue, are kept.
            listCriteria.RemoveAll(searchCriteria => ( (searchCriteria.ValueSearchBy == "ByValue") && ((searchCriteria.Operator == "LIKE") && (searchCriteria.Value == ""))) || ((searchCriteria.ValueSearchBy == "ByValue") && ((searchCriteria.Operator == "CONTAINS") && (searchCriteria.Value == ""))) || ((searchCriteria.ValueSearchBy == "ByValue") && ((searchCriteria.Operator == "EXACT") && (searchCriteria.Value == ""))));
            //remove whitespaces
            listCriteria.ForEach(val => val.Value = val.Value.Trim());
        }

        internal static String Format_SQL_String(String s)
        {

            // The caller adds the surrounding quotes; for example, "it's" becomes "it''s".
            s = s.Replace("'", "''").Replace("\r", " ").Replace("\n", " ");
            return s;
        }

        /// <summary>
        /// Text-like types and DATETIME become quoted literals with doubled quotes. BIT maps
        /// true/yes/1 and false/no/0 (words case-insensitive) and otherwise needs a number. Numeric
        /// types must parse or an exception is thrown. dataType is matched case-sensitively, and an
        /// unmatched type throws.
        /// </summary>
        internal static String Format_SQL_Value(String dataType, String value, String op)
        {
            String fmtVal;
            switch (dataType)
            {
                case "GROUP_OWNER":
                    fmtVal = "'" + Escape_SQL_Literal(value) + "'";
                    break;
                case "USER_LIST":
                    fmtVal = "'" + Escape_SQL_Literal(value) + "'";
                    break;
                case "GROUP_LIST":
                    fmtVal = "'" + Escape_SQL_Literal(value) + "'";
                    break;
                case "TEXT":
                    fmtVal = "'" + Escape_SQL_Literal(value) + "'";
                    break;
                case "BIT":
                    if ((value.ToLower() == "true") || ((value == "1") || (value.ToLower() == "yes"))) fmtVal = "1";
                    else if ((value.ToLower() == "false") || ((value == "0") || (value.ToLower() == "no"))) fmtVal = "0";
                    else fmtVal = Check_SQL_Number(value);
                    break;
                case "INT":
                    fmtVal = Check_SQL_Number(value);
                    break;
                case "BIGINT":
                    fmtVal = Check_SQL_Number(value);
                    break;
                case "FLOAT":
                    fmtVal = Check_SQL_Number(value);
                    break;
                case "DOUBLE":
                    fmtVal = Check_SQL_Number(value);
                    break;
                case "DECIMAL":
                    fmtVal = Check_SQL_Number(value);
                    break;
                case "DATETIME":
                    fmtVal = "'" + Escape_SQL_Literal(value) + "'";
                    break;
                default:
                    throw new Exception("unknown datatype");
            }
            // LIKE only adds missing quotes, so the number 5 becomes '5' and any wildcards in the
            // value stay as typed.
            if (op == "LIKE")
            {
                if (!fmtVal.StartsWith("'")) { fmtVal = fmtVal.Insert(0, "'"); }
                if (!fmtVal.EndsWith("'")) { fmtVal = fmtVal.Insert(fmtVal.Length, "'"); }
            }
            // Example: TEXT "ab" gives 'ab', then '%ab%'. INT "5" has no quotes, so it gets "'%"
            // in front and "%'" behind: '%5%'.
            if (op == "CONTAINS")
            {
                if (fmtVal.StartsWith("'"))
                {
                    fmtVal = fmtVal.Insert(1, "%");
                }
                else
                {
                    fmtVal = fmtVal.Insert(0, "'%");
                }
                if (fmtVal.EndsWith("'"))
                {
                    fmtVal = fmtVal.Insert(fmtVal.Length - 1, "%");
                }
                else
                {
                    fmtVal = fmtVal.Insert(fmtVal.Length, "%'");
                }
            }
            // ENDS WITH yields '%ab' and STARTS WITH yields 'ab%'. EXACT and any other operator
            // leave the value as formatted.
            if (op == "ENDS WITH")
            {
                if (fmtVal.StartsWith("'"))
                {
                    fmtVal = fmtVal.Insert(1, "%");
                }
                else
                {
                    fmtVal = fmtVal.Insert(0, "'%");
                }
                if (!fmtVal.EndsWith("'"))
                {
                    fmtVal = fmtVal.Insert(fmtVal.Length, "'");
                }
            }
            if (op == "STARTS WITH")
            {
                if (!fmtVal.StartsWith("'"))
                {
                    fmtVal = fmtVal.Insert(0, "'");
                }
                if (fmtVal.EndsWith("'"))
                {
                    fmtVal = fmtVal.Insert(fmtVal.Length - 1, "%");
                }
                else
                {
                    fmtVal = fmtVal.Insert(fmtVal.Length, "%'");
                }
            }

            return fmtVal;
        }

        private static String Escape_SQL_Literal(String value)
        {
            return value.Replace("'", "''");
        }

        private static String Check_SQL_Number(String value)
        {
            Double number;
            // Float style with the invariant culture allows sign, decimal point, exponent and
            // surrounding spaces, but no thousands separator, so "1,000" throws. "NaN" and
            // "Infinity" parse but are rejected. The trimmed original text is returned, so "1e3"
            // stays 1e3.
            if (!Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || Double.IsNaN(number) || Double.IsInfinity(number))
            {
                throw new Exception("invalid numeric value");
            }
            return value.Trim();
        }

        /// <summary>
        /// Case-insensitive. FLOAT and DOUBLE share one column, and unknown types fall back to the
        /// display name. A null dataType throws on ToUpper.
        /// </summary>
        internal static String GetOrderingColumnByDataType(String dataType)
        {
            String colName;
            switch (dataType.ToUpper())
            {
                case "TEXT":
                    colName = "Property_Value_Display_Name";
                    break;
                case "BIT":
                    colName = "Property_Value_Bit";
                    break;
                case "INT":
                    colName = "Property_Value_Int";
                    break;
                case "BIGINT":
                    colName = "Property_Value_BigInt";
                    break;
                case "FLOAT":
                    colName = "Property_Value_Double";
                    break;
                case "DOUBLE":
                    colName = "Property_Value_Double";
                    break;
                case "DECIMAL":
                    colName = "Property_Value_Decimal";
                    break;
                case "DATETIME":
                    colName = "Property_Value_DateTime";
                    break;
                default:
                    colName = "Property_Value_Display_Name";
                    break;
            }
            return colName;
        }

        /// <summary>
        /// Returns the same column as GetOrderingColumnByDataType for every input.
        /// </summary>
        internal static String GetColumnByDataType(String dataType)
        {
            String colName;
            switch (dataType.ToUpper())
            {
                case "TEXT":
                    colName = "Property_Value_Display_Name";
                    break;
                case "BIT":
                    colName = "Property_Value_Bit";
                    break;
                case "INT":
                    colName = "Property_Value_Int";
                    break;
                case "BIGINT":
                    colName = "Property_Value_BigInt";
                    break;
                case "FLOAT":
                    colName = "Property_Value_Double";
                    break;
                case "DOUBLE":
                    colName = "Property_Value_Double";
                    break;
                case "DECIMAL":
                    colName = "Property_Value_Decimal";
                    break;
                case "DATETIME":
                    colName = "Property_Value_DateTime";
                    break;
                default:
                    colName = "Property_Value_Display_Name";
                    break;
            }
            return colName;
        }


        /// <summary>
        /// Splits on whitespace and wraps each word as "*word*" with AND between words, then quotes
        /// the whole string: "red car" gives '"*red*" AND "*car*"'. Double quotes inside a word are
        /// doubled first, then single quotes. Empty input yields '"**"'.
        /// </summary>
        internal static String GetFullTextValue(String searchValue)
        {
            String fullTextSearchValue = String.Empty;
            var index = 0;
            foreach (String s in searchValue.Split())
            {
                index++;
                fullTextSearchValue = fullTextSearchValue + '"' + '*' + Escape_SQL_Literal(s.Replace("\"", "\"\"")) + '*' + '"';
                // The split is redone on each pass to count the words, so the last word gets no
                // trailing AND.
                if (index != searchValue.Split().Length) { fullTextSearchValue += " AND "; }
            }
            fullTextSearchValue = '\'' + fullTextSearchValue + '\'';
            return fullTextSearchValue;
        }

        internal static void OrganiseCriteria(List<MeltaRex.DataInterface.Objects.IDASearchCriteria> criteriaList)
        {
            // The sorted sequence is copied back, so criteriaList is reordered in place.
            var sorted = criteriaList.OrderByDescending(val => val.JoinOperation).ToList();
            criteriaList.Clear();
            criteriaList.AddRange(sorted);
        }
    }
}
