/*
 * Implements the trigger option that passes when any of a document's values meets a value
 * condition, whatever its property type. FilterByContainsPropertyValue reads the option's Value in
 * one of two formats. XML starting with "<Options>" goes to DoApply, which reads the value,
 * condition and flag and calls ucWorkflowValueCondition.FilterByValue. Any other text goes to
 * DoOldApply, which parses a dash-separated prefix itself. Both paths end in a single bool that is
 * logged and returned.
 */
using System;
using System.Linq;
using FormSelectPropertyTypeAndValue = MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue;
using UcWorkflowValueCondition = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class ContainsPropertyValueFilter : MeltaRex.Domain.Workflow.Engine.TriggerOptionClass {
        internal MeltaRex.Domain.PropTypes.PropType IndexType = null;

        public ContainsPropertyValueFilter() {
            WorkflowTriggerOptionEnumData = MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumList.Contains_Property_Value_Filter;
        }

        public static bool FilterByContainsPropertyValue(MeltaRex.Domain.Context.SessionBase session, System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> containedValues, MeltaRex.Domain.Workflow.Engine.TriggerOptionClass containsPropertyValueOption, Int16 userId) {
            bool result = false;
            // The format is chosen by the exact, case-sensitive prefix "<Options>".
            if (containsPropertyValueOption.Value.StartsWith("<Options>")) {
                result = DoApply(session, containedValues, containsPropertyValueOption.Value, userId);
            } else {

                // The text path yields the matching values, so the check passes when at least one
                // value matched.
                result = DoOldApply(containedValues, containsPropertyValueOption).Distinct().ToList().Any();
            }

            if (result) {
                session.UiController.Log($"Trigger Option ContainsPropertyValueFilter - pass", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);
            } else {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeAndValueFilter - failed", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Warning);
            }
            return result;
        }

        /// <summary>
        /// No property type or data source is applied, so every value in the list is a candidate;
        /// the data source argument is null.
        /// </summary>
        private static bool DoApply(MeltaRex.Domain.Context.SessionBase session, System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> changedValues, string p, Int16 userId) {
            var _options = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions(p);
            var value = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.Value.ToString(), string.Empty);
            var condition = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.ConditionEnumId.ToString(), string.Empty);
            // Read from the IsCaseSensitive key, with false as the default.
            var ignoreCase = ZendaRex.Helper.Xml.Utility.GetBoolOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsCaseSensitive.ToString(), false);

            return MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.ucWorkflowValueCondition.FilterByValue(session, changedValues, condition, ignoreCase, value, null, userId);
        }

        /// <summary>
        /// Parses text of the form "&lt;Condition&gt;-&lt;digit&gt;-&lt;value&gt;", where the
        /// condition is Equals, Contains or StartsWith. For "Contains-1-abc" the prefix "Contains-"
        /// is 9 characters long, so the flag is the character at index 9, "1", and the value starts
        /// at index 11 as "abc". A nonzero digit gives true, and a non-digit makes int.Parse throw.
        /// Text without a known prefix is compared as a whole with each display name.
        /// </summary>
        private static System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> DoOldApply(System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> containedValues, MeltaRex.Domain.Workflow.Engine.TriggerOptionClass containsPropertyValueOption) {
            var result = new System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType>();
            // Each branch tests for its condition name, taken from the enum's ToString, followed
            // by a dash.
            if (containsPropertyValueOption.Value.StartsWith(MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals.ToString() + "-")) {
                var value = containsPropertyValueOption.Value.Substring((MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals.ToString() + "-").Count() + 2);
                int num = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Equals.ToString().Length;
                bool ignoreCase = Convert.ToBoolean((int.Parse(containsPropertyValueOption.Value.Substring(num + 1, 1))));
                // When the flag is true the comparison is exact, and when it is false both sides
                // are upper-cased first; the two branches below split the same way.
                if (ignoreCase)
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name == value));
                else
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name.ToUpper() == value.ToUpper()));
            } else if (containsPropertyValueOption.Value.StartsWith(MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains.ToString() + "-")) {
                var value = containsPropertyValueOption.Value.Substring((MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains.ToString() + "-").Count() + 2);
                int num = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.Contains.ToString().Length;
                bool ignoreCase = Convert.ToBoolean((int.Parse(containsPropertyValueOption.Value.Substring(num + 1, 1))));
                if (ignoreCase)
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name.Contains(value)));
                else
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name.ToUpper().Contains(value.ToUpper())));
            } else if (containsPropertyValueOption.Value.StartsWith(MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith.ToString() + "-")) {
                var value = containsPropertyValueOption.Value.Substring((MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith.ToString() + "-").Count() + 2);
                int num = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.SelectSearchTextTypeEnum.StartsWith.ToString().Length;
                bool ignoreCase = Convert.ToBoolean((int.Parse(containsPropertyValueOption.Value.Substring(num + 1, 1))));
                if (ignoreCase)
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name.StartsWith(value)));
                else
                    result.AddRange(containedValues.FindAll(val => val.Value_Display_Name.ToUpper().StartsWith(value.ToUpper())));
            } else {
                result.AddRange(containedValues.FindAll(val => val.Value_Display_Name == containsPropertyValueOption.Value));
            }

            return result;
        }

        /// <summary>
        /// Compares one value's display name with the given text after upper-casing both, so the
        /// match ignores case.
        /// </summary>
        internal bool IsPropertyInValueFilter(MeltaRex.Domain.PropValues.Entities.PropValueAndType indexChanged, string value) {
            if (indexChanged.Value_Display_Name.ToUpper() != value.ToUpper()) {
                return false;
            }
            return true;
        }
    }
}
