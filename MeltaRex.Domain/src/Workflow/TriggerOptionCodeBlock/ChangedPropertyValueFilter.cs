/*
 * Decides whether any changed property value satisfies a trigger option's value condition. Option
 * text that begins with "<Options>" is parsed as XML into a value, a condition ID and a
 * case-sensitivity flag, and the match is left to the value-condition control's FilterByValue. Any
 * other text is read as a legacy string of operator name, dash, one digit and the search text, and
 * is matched here against each value's display name. Either path returns true as soon as at least
 * one changed value matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.SelectValueForms;
using FormSelectPropertyTypeAndValue = MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue;
using UcWorkflowValueCondition = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock
{
    public class ChangedPropertyValueFilter : TriggerOptionClass
    {
        #region properties

        internal PropType IndexType = null;

        #endregion
        
        #region construction

        public ChangedPropertyValueFilter()
        {
            WorkflowTriggerOptionEnumData = NetTiers.Entities.WorkflowTriggerOptionEnumList.ChangedPropertyValue;
        }

        #endregion

        #region methods

        /// <summary>
        /// The result is a yes/no answer, not a filtered list. The legacy path builds its matches
        /// and then only checks that the list is not empty.
        /// </summary>
        public static bool FilterByChangedPropertyValue(SessionBase session, List<PropValueAndType> changedValues
            , TriggerOptionClass changedPropertyValueOption, short userId)
        {
            if (changedPropertyValueOption.Value.StartsWith("<Options>"))
            {
                return DoApply(session, changedValues, changedPropertyValueOption.Value, userId);
            }

            List<PropValueAndType> target = DoOldApply(changedValues, changedPropertyValueOption);
            return target.Distinct().ToList().Any();
        }

        /// <summary>
        /// Missing options fall back to an empty value, an empty condition ID and case-insensitive
        /// matching before FilterByValue is called with them.
        /// </summary>
        private static bool DoApply(SessionBase session, List<PropValueAndType> changedValues, string p, short userId)
        {
            var options = Utility.ConvertXmlToOptions(p);
            var value = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.Value.ToString(), string.Empty);
            var conditionId = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.ConditionEnumId.ToString(), string.Empty);
            var isCaseSensitive = Utility.GetBoolOption(options, FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsCaseSensitive.ToString(), false);
            
            bool anyMatch = UcWorkflowValueCondition.ucWorkflowValueCondition.FilterByValue(session, changedValues, conditionId, isCaseSensitive, value, null, userId);

            return anyMatch;
        }

        /// <summary>
        /// Each legacy operator is encoded as
        /// "&lt;name&gt;-&lt;digit&gt;&lt;separator&gt;&lt;text&gt;". The digit is read as an int,
        /// and any nonzero digit means case-sensitive. A non-digit there makes int.Parse throw.
        /// Case-insensitive matching upper-cases both sides.
        /// </summary>
        private static List<PropValueAndType> DoOldApply(List<PropValueAndType> changedValues, TriggerOptionClass changedPropertyValueOption)
        {
            var target = new List<PropValueAndType>();

            if (changedPropertyValueOption.Value.StartsWith(UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals + "-"))
            {
                // The skip length is the prefix plus 2, to pass the flag digit and one separator
                // character. For "Equals-1-abc", "Equals-" is 7 characters, so the text starts at
                // index 9 and is "abc".
                var value = changedPropertyValueOption.Value.Substring(((UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals + "-").Count() + 2));//search operator, - and bool to be ignored
                int count = UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals.ToString().Length;
                // For "Equals-1-abc", count is 6, so Substring(7, 1) is "1", which parses to 1 and
                // gives true.
                var isCaseSensitive = Convert.ToBoolean(int.Parse(changedPropertyValueOption.Value.Substring(count + 1, 1)));

                if (isCaseSensitive)
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name == value));
                else
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name.ToUpper() == value.ToUpper()));
            }
            else if (changedPropertyValueOption.Value.StartsWith(UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains + "-"))
            {
                var value = changedPropertyValueOption.Value.Substring(((UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains + "-").Count() + 2));//search operator, - and bool to be ignored
                int count = UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains.ToString().Length;

                var isCaseSensitive = Convert.ToBoolean(int.Parse(changedPropertyValueOption.Value.Substring(count + 1, 1)));

                if (isCaseSensitive)
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name.Contains(value)));
                else
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name.ToUpper().Contains(value.ToUpper())));
            }
            else if (changedPropertyValueOption.Value.StartsWith(UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith + "-"))
            {
                var value = changedPropertyValueOption.Value.Substring(((UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith + "-").Count() + 2));//search operator, - and bool to be ignored
                int count = UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith.ToString().Length;

                var isCaseSensitive = Convert.ToBoolean(int.Parse(changedPropertyValueOption.Value.Substring(count + 1, 1)));

                if (isCaseSensitive)
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name.StartsWith(value)));
                else
                    target.AddRange(changedValues.FindAll(val => val.Value_Display_Name.ToUpper().StartsWith(value.ToUpper())));
            }
            else
            {
                // With no known operator prefix, the whole option text must equal the display name
                // exactly, case included.
                target.AddRange(changedValues.FindAll(val => val.Value_Display_Name == changedPropertyValueOption.Value));
            }

            return target;
        }
        #endregion
    }
}
