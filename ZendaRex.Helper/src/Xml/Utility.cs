/*
 * Converts objects and name/value option lists to and from XML strings, and reads typed values out
 * of such lists. ConvertOptionsToXml writes each pair as a child of Options, and
 * ConvertXmlToOptions reads the children of any root back in order. The Get...Option methods
 * search the list and fall back to a default when a name is absent or its text does not parse.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZendaRex.Helper.Xml
{
    /// <summary>
    /// XML helpers. Options are name/value pairs kept as "&lt;Options&gt;&lt;Name&gt;value&lt;/Name&gt;...&lt;/Options&gt;".
    /// </summary>
    public class Utility
    {
        private const string OPTIONS_ELEMENT = "Options";

        public static string SerializeToXml<T>(T obj)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                // StringWriter reports UTF-16, so the XML declaration says encoding="utf-16"
                // whatever file the text later goes into.
                return writer.ToString();
            }
        }

        public static T DeseralizeFromXml<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static string ConvertOptionsToXml(List<KeyValuePair<string, string>> options)
        {
            // Keys become element names, so each must be a valid XML name ("Page Size" throws);
            // values are escaped. For example, [("Color","red")] gives
            // "<Options><Color>red</Color></Options>".
            var root = new XElement(OPTIONS_ELEMENT, options.Select(val => new XElement(val.Key, val.Value)));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        public static List<KeyValuePair<string, string>> ConvertXmlToOptions(string xml)
        {
            // The root's name is not checked; Value joins all the text under an element, and
            // LocalName drops any namespace.
            return XElement.Parse(xml).Elements()
                .Select(val => new KeyValuePair<string, string>(val.Name.LocalName, val.Value))
                .ToList();
        }

        /// <summary>
        /// The value of the first option of that name, or the default when there is none.
        /// </summary>
        public static string GetStringOption(List<KeyValuePair<string, string>> options, string name, string defaultValue)
        {
            foreach (var option in options)
            {
                // The comparison is ordinal and case-sensitive, so a later duplicate of the name
                // is never seen.
                if (option.Key == name) return option.Value;
            }
            return defaultValue;
        }

        public static bool GetBoolOption(List<KeyValuePair<string, string>> options, string name, bool defaultValue)
        {
            bool result;
            // Null as the fallback makes an absent option fail TryParse; bool.TryParse takes
            // "true" or "False" in any case, but not "1".
            return bool.TryParse(GetStringOption(options, name, null), out result) ? result : defaultValue;
        }

        public static short? GetShortNullableOption(List<KeyValuePair<string, string>> options, string name, short? defaultValue)
        {
            short result;
            // "12" gives 12, while "40000", which is beyond short's range, or an empty value gives
            // defaultValue.
            return short.TryParse(GetStringOption(options, name, null), out result) ? result : defaultValue;
        }

        public static DataSet GetDataSetFromXmlFile(string path)
        {
            var dataSet = new DataSet();
            dataSet.ReadXml(path);
            return dataSet;
        }

        public static string EscapeStringForXml(string text)
        {
            return SecurityElement.Escape(text);
        }

        /// <summary>
        /// Removes the characters that XML 1.0 doesn't allow, such as control characters.
        /// </summary>
        public static string DelimitIllegalXMLCharacters(string text)
        {
            if (text == null) return null;
            var result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (XmlConvert.IsXmlChar(c) || char.IsSurrogate(c)) result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// "&lt;Ids&gt;&lt;Id&gt;1&lt;/Id&gt;&lt;Id&gt;2&lt;/Id&gt;&lt;/Ids&gt;" for the ids 1 and 2.
        /// </summary>
        public static string ConvertIdsListToXml(List<long> ids)
        {
            // An empty list gives "<Ids />".
            return new XElement("Ids", ids.Select(val => new XElement("Id", val))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
