/*
 * Extracts one word from property display values and replaces the property list with that word
 * converted to the target property type. GetPartOfValue reads four mode flags from the key/value
 * options and runs the first one set, in the order word after text, word after word, word before
 * text, word before word. Each mode helper scans the values in list order and returns the first
 * word it finds. The list is changed in place, so callers read the result from the same list they
 * passed in.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.PropTypes;
using log4net;
using ZendaRex.Helper.Text;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule;

namespace MeltaRex.Domain.Workflow.SelectValueForms.UcGetPartOfValue {
    public class ucGetPartOfValue {
        public static void GetPartOfValue(Context.SessionBase session, List<KeyValuePair<string, string>> options,
            List<PropValueAndType> propertiesToReplaceWithList, PropType typeToReplace,
            string dateTimeFormat) {
            // Mode flags are read with false as fallback, so when none of the four keys is set no
            // branch runs and the list is left as it was.
            var isCopyFromValueWordAfterText = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterText.ToString(), false);

            var isCopyFromValueWordAfterWord = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterWord.ToString(), false);

            var isCopyFromValueWordBeforeText = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeText.ToString(), false);

            var isCopyFromValueWordBeforeWord = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeWord.ToString(), false);

            // When several flags are true only the first in this chain runs; for example AfterText
            // and BeforeWord both true runs only the after-text search.
            if (isCopyFromValueWordAfterText) {
                var valueText =
                    FindWordAfterText(options, propertiesToReplaceWithList);

                // The helper has already read the list, so clearing is done after it; the list is
                // emptied even when nothing was found, and a null or whitespace-only result leaves
                // it empty instead of holding a blank value.
                propertiesToReplaceWithList.Clear();

                if (!String.IsNullOrWhiteSpace(valueText))
                    propertiesToReplaceWithList.Add(
                        PropValueUtility.GetPropValueAndType(session, typeToReplace, valueText, true));
            }
            else if (isCopyFromValueWordAfterWord) {
                var valueText =
                    FindWordAfterWord(options, propertiesToReplaceWithList);

                propertiesToReplaceWithList.Clear();

                if (!String.IsNullOrWhiteSpace(valueText))
                    propertiesToReplaceWithList.Add(
                        PropValueUtility.GetPropValueAndType(session, typeToReplace, valueText, true));
            }
            else if (isCopyFromValueWordBeforeText) {
                var valueText =
                    FindWordBeforeText(options, propertiesToReplaceWithList);

                propertiesToReplaceWithList.Clear();

                if (!String.IsNullOrWhiteSpace(valueText))
                    propertiesToReplaceWithList.Add(
                        PropValueUtility.GetPropValueAndType(session, typeToReplace, valueText, true));
            }
            else if (isCopyFromValueWordBeforeWord) {
                var valueText =
                    FindWordBeforeWord(options, propertiesToReplaceWithList);

                propertiesToReplaceWithList.Clear();

                if (!String.IsNullOrWhiteSpace(valueText))
                    propertiesToReplaceWithList.Add(
                        PropValueUtility.GetPropValueAndType(session, typeToReplace, valueText, true));
            }
        }

        /// <summary>
        /// Finds the token just before a whole-token match of the search word. Values are split on
        /// spaces with empty entries dropped, so a run of spaces counts as one gap, while tabs and
        /// punctuation stay inside tokens. Example: "Total 500 EUR" with word "EUR" gives tokens
        /// Total, 500, EUR; the match is at index 2, so "500" is returned.
        /// </summary>
        private static string FindWordBeforeWord(List<KeyValuePair<string, string>> options,
            List<PropValueAndType> propertiesToReplaceWithList) {
            // When the key is absent, List.Find returns a default pair whose Value is null.
            var getPartOfValueWordBeforeWord =
                options.Find(
                    val => val.Key == FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeWord.ToString())
                    .Value;

            // Numbers-only and case sensitivity are read with true as fallback, unlike the mode
            // flags.
            var isCopyFromGetNumbersOnly = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), true);

            var isCopyFromIsCaseSensitive = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive.ToString(), true);

            // The first value in list order that yields a word wins; later values are not
            // examined.
            foreach (var v in propertiesToReplaceWithList) {
                var s = v.Value_Display_Name.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                for (int count = 0; count < s.Length; count++) {
                    var found = false;
                    if (isCopyFromIsCaseSensitive) {
                        found = s[count] == getPartOfValueWordBeforeWord;
                    }
                    else {
                        found = s[count].ToUpper() == getPartOfValueWordBeforeWord.ToUpper();
                    }

                    if (found)
                    {
                        // A match on the first token has no word before it, so scanning goes on to
                        // later tokens and then to the next value instead of returning.
                        if ((count - 1) >= 0)
                        {
                            // found text
                            var foundText = s[count - 1];

                            if (isCopyFromGetNumbersOnly)
                                foundText = TextHelper.RemoveNonNumericCharacters(foundText, false);

                            return foundText;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of FindWordBeforeWord that takes the token after the match. Example: "Invoice No
        /// 4711" with word "No" matches index 1 and returns "4711".
        /// </summary>
        private static string FindWordAfterWord(List<KeyValuePair<string, string>> options,
            List<PropValueAndType> propertiesToReplaceWithList) {
            var getPartOfValueWordAfterWord =
                options.Find(
                    val =>
                        val.Key == FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterWord.ToString())
                    .Value;

            var isCopyFromGetNumbersOnly = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), true);

            var isCopyFromIsCaseSensitive = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive.ToString(), true);

            foreach (var v in propertiesToReplaceWithList) {
                var s = v.Value_Display_Name.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                for (int count = 0; count < s.Length; count++) {

                    var found = false;
                    if (isCopyFromIsCaseSensitive) {
                        found = s[count] == getPartOfValueWordAfterWord;
                    }
                    else {
                        found = s[count].ToUpper() == getPartOfValueWordAfterWord.ToUpper();
                    }

                    if (found)
                    {
                        // A match on the last token has nothing after it and is passed over, so a
                        // later occurrence in the same value or another value can still succeed.
                        if ((count + 1) < s.Length)
                        {
                            var foundText = s[count + 1];

                            if (isCopyFromGetNumbersOnly)
                                foundText = TextHelper.RemoveNonNumericCharacters(foundText, false);

                            return foundText;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the first word after a piece of text that may span several words. The search text
        /// is passed to Regex.Split as a pattern, so characters such as . ( or * keep their regex
        /// meaning, and the case-insensitive mode adds IgnoreCase.
        /// </summary>
        private static string FindWordAfterText(List<KeyValuePair<string, string>> options,
            List<PropValueAndType> propertiesToReplaceWithList) {
            // get the search text
            var getPartOfValueWordAfterText =
                options.Find(
                    val =>
                        val.Key == FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterText.ToString())
                    .Value;

            var isCopyFromGetNumbersOnly = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), true);

            var isCopyFromIsCaseSensitive = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive.ToString(), true);

            foreach (var v in propertiesToReplaceWithList) {
                string[] splitText = null;

                if (isCopyFromIsCaseSensitive) {
                    splitText = System.Text.RegularExpressions.Regex.Split(v.Value_Display_Name,
                        getPartOfValueWordAfterText);
                }
                else {
                    splitText = System.Text.RegularExpressions.Regex.Split(v.Value_Display_Name,
                        getPartOfValueWordAfterText,
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }

                // found the text
                if (splitText.Length > 1) {
                    string[] valueSplit;
                    if (splitText.Length == 1) {
                        // Not reached: Regex.Split returns one element only when the pattern does
                        // not occur, and such a value is skipped above.
                        valueSplit = splitText[0].Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else {
                        // splitText[1] is the text between the first and second match. Example:
                        // "Ref no: 42 due" with text "Ref no:" splits into "" and " 42 due", whose
                        // tokens are 42 and due, so "42" is returned.
                        valueSplit = splitText[1].Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    // When the match ends the value or is followed only by spaces, no token is
                    // left and the next value is tried.
                    if (valueSplit.Length > 0) {
                        var valueText = valueSplit[0];

                        if (isCopyFromGetNumbersOnly)
                            valueText = TextHelper.RemoveNonNumericCharacters(valueText, false);

                        return valueText;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the last word before the first match of the search text, with the same regex and
        /// case rules as FindWordAfterText.
        /// </summary>
        private static string FindWordBeforeText(List<KeyValuePair<string, string>> options,
            List<PropValueAndType> propertiesToReplaceWithList) {
            // get the search text
            var getPartOfValueWordBeforeText =
                options.Find(
                    val =>
                        val.Key == FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeText.ToString())
                    .Value;

            var isCopyFromGetNumbersOnly = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), true);

            var isCopyFromIsCaseSensitive = Utility.GetBoolOption(options,
                FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive.ToString(), true);

            foreach (var v in propertiesToReplaceWithList) {
                string[] splitText = null;

                if (isCopyFromIsCaseSensitive) {
                    splitText = System.Text.RegularExpressions.Regex.Split(v.Value_Display_Name,
                        getPartOfValueWordBeforeText);
                }
                else {
                    splitText = System.Text.RegularExpressions.Regex.Split(v.Value_Display_Name,
                        getPartOfValueWordBeforeText,
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }

                // found the text
                if (splitText.Length > 1) {
                    // splitText[0] is everything before the first match; for example "Total 500
                    // EUR" with text "EUR" gives "Total 500 ", tokens Total and 500, and the last
                    // one, "500", is returned. A match at the very start leaves no tokens, so the
                    // next value is tried.
                    var valueSplit = splitText[0].Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    if (valueSplit.Length > 0) {
                        var valueText = valueSplit[valueSplit.Length - 1];

                        if (isCopyFromGetNumbersOnly)
                            valueText = TextHelper.RemoveNonNumericCharacters(valueText, false);

                        return valueText;
                    }
                }
            }

            // Null when no value yields a word, which GetPartOfValue turns into an empty list.
            return null;
        }
    }
}
