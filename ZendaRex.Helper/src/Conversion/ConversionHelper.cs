using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace ZendaRex.Helper.Conversion
{
    /// <summary>
    /// Reads values of database rows, settings and text into typed values. A null, DBNull or
    /// unreadable value gives the default passed in.
    /// </summary>
    public static class ConversionHelper
    {
        public static short GetInt16FromObject(this object value, short defaultValue = 0)
        {
            short result;
            return IsEmpty(value) || !short.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static short? GetInt16NullabbleFromObject(this object value)
        {
            short result;
            return IsEmpty(value) || !short.TryParse(value.ToString(), out result) ? (short?)null : result;
        }

        public static int GetInt32FromObject(this object value, int defaultValue = 0)
        {
            int result;
            return IsEmpty(value) || !int.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static long GetInt64FromObject(this object value, long defaultValue = 0)
        {
            long result;
            return IsEmpty(value) || !long.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static float GetFloatFromObject(this object value, float defaultValue = 0)
        {
            float result;
            return IsEmpty(value) || !float.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static double GetDoubleFromObject(this object value, double defaultValue = 0)
        {
            double result;
            return IsEmpty(value) || !double.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static decimal GetDecimalFromObject(this object value, decimal defaultValue = 0)
        {
            decimal result;
            return IsEmpty(value) || !decimal.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static bool GetBooleanFromObject(this object value, bool defaultValue = false)
        {
            bool result;
            return IsEmpty(value) || !bool.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        public static byte GetByteFromDatabaseObject(this object value, byte defaultValue)
        {
            byte result;
            return IsEmpty(value) || !byte.TryParse(value.ToString(), out result) ? defaultValue : result;
        }

        /// <summary>
        /// DBNull gives null; a value that is there but can't be read gives the default.
        /// </summary>
        public static byte? GetByteNullableFromDatabaseObject(this object value, byte? defaultValue)
        {
            if (value == null || value == DBNull.Value) return null;
            byte result;
            return byte.TryParse(value.ToString(), out result) ? result : defaultValue;
        }

        public static string GetStringFromObject(this object value)
        {
            return GetStrFromDbObject(value, null);
        }

        public static string GetStrFromDbObject(this object value, string defaultValue)
        {
            return value == null || value == DBNull.Value ? defaultValue : value.ToString();
        }

        public static int? ParseNullableInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : (int?)null;
        }

        /// <summary>
        /// "True" or "False" in any case; anything else, empty or null is false.
        /// </summary>
        public static bool ConvertStringToBool(string value)
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }

        /// <summary>
        /// Each item is Base64-encoded from its UTF-8 bytes, so commas inside an item can't split
        /// it; the encoded items are joined with commas.
        /// </summary>
        public static string EncodeListToBase64CommaSeparatedString(List<string> list)
        {
            return string.Join(",", list.Select(val => Convert.ToBase64String(Encoding.UTF8.GetBytes(val ?? string.Empty))));
        }

        /// <summary>
        /// The first column of each row; rows whose value isn't a number are skipped.
        /// </summary>
        public static List<int> GetIntListFromDataTable(DataTable dataTable)
        {
            var result = new List<int>();
            foreach (DataRow row in dataTable.Rows)
            {
                int id;
                if (!IsEmpty(row[0]) && int.TryParse(row[0].ToString(), out id))
                    result.Add(id);
            }
            return result;
        }

        public static Stream ConvertByteArrayToStream(byte[] bytes)
        {
            return new MemoryStream(bytes);
        }

        public static void BytesToFile(byte[] bytes, string path)
        {
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>
        /// Drops scripts, styles and tags and decodes entities. With keepLineBreaks, br, p, div,
        /// tr and li end a line; without it all white space becomes single spaces.
        /// </summary>
        public static string ConvertHtmlToText(string html, bool keepLineBreaks)
        {
            if (string.IsNullOrEmpty(html)) return string.Empty;
            var text = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            if (keepLineBreaks)
                text = Regex.Replace(text, @"<(br|/p|/div|/tr|/li|/h[1-6])\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = HttpUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t\u00A0]*\n[ \t\u00A0]*", "\n");
            return text.Trim();
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value;
        }
    }
}
