/*
 * Provides static string helpers: title-casing with single spaces, keeping only digits with at
 * most one inner decimal point, and removing or replacing carriage returns, line feeds and tabs.
 */
using System;
using System.Linq;

namespace ZendaRex.Helper.Text
{
    public class TextHelper
    {
        /// <summary>
        /// Lowercases the text, splits it on single spaces and drops empty pieces, so runs of
        /// spaces collapse; for example, "hello   WORLD" becomes "Hello World". Null returns null,
        /// and empty or all-space text returns an empty string.
        /// </summary>
        public static string ConvertTextToTitleCase(string text)
        {
            if (text == null)
            {
                return null;
            }

            string[] smallWorldArray = { "a", "an", "and", "the", "for", "nor", "but", "yet", "so", "to", "as", "in" };
            text = text.ToLower();
            string result = string.Empty;
            string[] splittedText = text.Split(' ');
            foreach (string s in splittedText)
            {
                if (s.Length > 0)
                {
                    result += UppercaseFirst(s) + " ";
                }
            }

            return result.TrimEnd();
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an empty string; ConvertTextToTitleCase only passes
        /// non-empty words.
        /// </summary>
        public static string UppercaseFirst(string s)
        {
            char[] a = s.ToCharArray();
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }

        public static string RemoveNonNumericCharacters(string value, bool isAllowDecimal)
        {
            string result = string.Empty;
            if (isAllowDecimal)
            {
                // Keeps digits and dots, trims dots from both ends, and returns empty if more than
                // one dot is left. For example, "$1,234.50." gives "1234.50", while "1.2.3" gives
                // an empty string.
                result = new string(value.Where(c => char.IsDigit(c) || c == '.').ToArray());

                while (result.EndsWith("."))
                {
                    result = result.Remove(result.Length - 1, 1);
                }
                while (result.StartsWith("."))
                {
                    result = result.Remove(0, 1);
                }
                int count = result.Count(f => f == '.');
                if (count > 1)
                {
                    result = string.Empty;
                }
            }
            else
            {
                result = new string(value.Where(c => char.IsDigit(c)).ToArray());
            }
            return result;
        }

        public static string RemoveEscapedCharacters(string text)
        {
            int i = 0;
            // The index only advances when nothing was removed, so a run of these characters is
            // cleared completely; "a\r\n\tb" becomes "ab".
            while (i < text.Length)
            {
                if (text[i] == '\r' || text[i] == '\n' || text[i] == '\t')
                {
                    text = text.Remove(i, 1);
                }
                else
                {
                    i++;
                }
            }
            return text;
        }

        public static string ReplaceEscapedCharacters(string text, string replaceWithString)
        {
            // The pair is replaced first so a Windows line break counts once: "a\r\nb" with " "
            // gives "a b", not "a  b".
            text = text.Replace("\r\n", replaceWithString);
            text = text.Replace("\r", replaceWithString);
            text = text.Replace("\n", replaceWithString);
            text = text.Replace("\t", replaceWithString);
            return text;
        }
    }
}
