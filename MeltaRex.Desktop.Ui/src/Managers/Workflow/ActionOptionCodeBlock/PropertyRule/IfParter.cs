/*
 * Parses a two-part rule, with an IF clause in parts[0] and a THEN clause in parts[1], into the
 * public fields. Run strips an optional remove marker and cuts off a bracketed type prefix ending
 * at the last "]". It then splits the rest into a condition word and a value, while the THEN
 * clause yields a type left of "=" and a quoted value right of it.
 */
using MeltaRex.Domain.PropValues.Entities;
using System;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
    public class IfParter
    {
        public const string REMOVE_PARTS = "REMOVE_EXISTING_PROPERTIES";

        public string thenValue;
        public string thenType;
        public string ifTypePart;
        public bool isRemoveExistingProperties = false;
        public string ifCondition;
        public string ifValue;

        public void Run(string[] parts)
        {
            if (parts[0].StartsWith(REMOVE_PARTS))
            {
                // The marker is cut from the caller's array element itself, so a later Run on the
                // same array no longer sees it.
                parts[0] = parts[0].Remove(0, REMOVE_PARTS.Length);
                isRemoveExistingProperties = true;
            }

            var replacedValue = parts[0].Replace("IF ", "");            
            // With no "]", LastIndexOf returns -1, so the type part is empty and the whole text is
            // used.
            ifTypePart = replacedValue.Substring(0, replacedValue.LastIndexOf("]") + 1);            
            var afterTypePart = ifTypePart.Length == 0 ? replacedValue : replacedValue.Replace(ifTypePart, "");

            var afterTypeBreakup = afterTypePart.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            // Throws when nothing follows the type part, since the split array is then empty.
            ifCondition = afterTypeBreakup[0];
            var tmpValue = string.Empty;
            for (int i = 1; i < afterTypeBreakup.Length; i++)
                tmpValue += afterTypeBreakup[i] + " ";

            // Example: "[T] EQUALS big  red" gives ifCondition "EQUALS" and ifValue "big red",
            // because repeated spaces collapse to one.
            ifValue = tmpValue.Trim();

            thenValue = GetValueToReplaceWith(parts[1].Replace("THEN ", ""));

            thenType = parts[1].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();           
        }

        private string GetValueToReplaceWith(string part)
        {
            part = part.Trim();

            var splitted = part.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);


            // Text with no "=", an empty right side such as "x=", or more than one "=" all yield
            // an empty value.
            if (splitted.Length != 2)
                return string.Empty;

            // Only quotes at the very ends are stripped; inner quotes stay.
            var thenValue = splitted[1].Trim().Trim(new  char[] { '\"' });


                return thenValue;           
        }
    }
}
