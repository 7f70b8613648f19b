/*
 * Parses one delimited block inside a text into a list of display-text and hidden-value pairs. The
 * text must hold exactly one start and one end delimiter, and the content between them alternates
 * display text and hidden value, split by the inner delimiter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZendaRex.Helper.Text
{
    /*
         ^^~~fy^~2007^~fy2008^~^~~~^^
         Start and end delmits the text hidden which represents the options the user has to decide;  
         ^~ deims the dispalyvalue and the hidden value that will be inserted in the database if selected
         */

    public class TextOptionString
    {
        private const string START_DELIMITER = "^^~~";
        private const string END_DELIMITER = "~~^^";
        private const string DELIMITER = "^~";

        public List<KeyValuePair<string, string>> ConvertTextToOptionList(string text)
        {
            List<KeyValuePair<string, string>> optionList = new List<KeyValuePair<string, string>>();
            // A missing or repeated delimiter throws a plain Exception, and null text throws on
            // Contains.
            if (!text.Contains(START_DELIMITER))
            {
                throw new System.Exception("No start delimiter found");
            }
            else if (!text.Contains(END_DELIMITER))
            {
                throw new System.Exception("No end delimiter found");
            }
            else if (!(Regex.Matches(text, Regex.Escape(START_DELIMITER)).Count == 1))
            {
                throw new System.Exception("Multi start delimiter found");
            }
            else if (!(Regex.Matches(text, Regex.Escape(END_DELIMITER)).Count == 1))
            {
                throw new System.Exception("Multi end delimiter found");
            }

            int indexOfStartDelimiter = text.IndexOf(START_DELIMITER);
            int indexOfEndDelimiter = text.LastIndexOf(END_DELIMITER);
            // Takes the text between the delimiters; if the end delimiter comes before the start,
            // the length is negative and Substring throws.
            string optionText = text.Substring(indexOfStartDelimiter + START_DELIMITER.Length, indexOfEndDelimiter - indexOfStartDelimiter - START_DELIMITER.Length);
            string[] optionsArray = optionText.Split(new string[] { DELIMITER }, System.StringSplitOptions.None);
            // Reads pieces two at a time, so "Pick ^^~~Yes^~1^~No^~0~~^^" gives (Yes, 1) and (No,
            // 0). An odd trailing display text with no value is dropped, and empty pieces are kept
            // as empty strings.
            for (int i = 0; i < optionsArray.Count(); i += 2)
            {
                string dispalyText = optionsArray[i];
                if (optionsArray.Count() <= i + 1)
                {
                    break;
                }
                string hiddenValue = optionsArray[i + 1];
                optionList.Add(new KeyValuePair<string, string>(dispalyText, hiddenValue));
            }

            return optionList;
        }
    }
}
