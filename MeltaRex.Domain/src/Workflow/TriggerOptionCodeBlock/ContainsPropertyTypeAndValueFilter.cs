/*
 * Implements the trigger option that passes when a document holds a value of one configured
 * property type that meets a configured condition. The option's Value is an XML options string.
 * FilterByContainsPropertyTypeAndValue parses it, resolves the property type from the session's
 * SQL data cache by category and system name, and can run the get-part-of-value step. It then
 * hands the condition to ucWorkflowValueCondition.FilterByValueAndType. DoesCheckPass and
 * DoesFilterContainValues both route to that static method, and AfterIndexesSavedTriggerClass
 * calls it directly. GetSearchCriteriaFromXml reads the same XML keys to build search criteria.
 */
using FormSelectPropertyTypeAndValue = MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue;
using UcWorkflowValueCondition = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;

namespace MeltaRex.Domain.Workflow.TriggerOptionCodeBlock {
    public class ContainsPropertyTypeAndValueFilter : MeltaRex.Domain.Workflow.Engine.TriggerOptionClass {
        public ContainsPropertyTypeAndValueFilter() {
            WorkflowTriggerOptionEnumData = MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumList.Contains_Property_Type_And_Value_Filter;
        }

        /// <summary>
        /// args must be a Doc, because any other object makes the cast throw; its PropValueAndTypes
        /// list is what gets tested.
        /// </summary>
        public override bool DoesCheckPass(MeltaRex.Domain.Context.SessionBase session, object args) {
            var doc = (MeltaRex.Domain.Docs.Entities.Doc)args;
            var containedValues = doc.PropValueAndTypes;

            if (!FilterByContainsPropertyTypeAndValue(session, containedValues, this, session.Current_User_ID)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for blank XML. Otherwise it resolves the property type from the category
        /// and system name options and builds criteria from that type and a fixed "=" operator.
        /// </summary>
        public static MeltaRex.Domain.SearchCriteria.SearchCriteria GetSearchCriteriaFromXml(MeltaRex.Domain.Context.SessionBase session, string xml) {
            if (string.IsNullOrWhiteSpace(xml)) {
                return null;
            }

            var _options = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions(xml);

            var categoryName = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.CategoryName.ToString(), null);
            var systemName = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.TypeSystemName.ToString(), null);
            var propType = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(categoryName, systemName);

            var value = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.Value.ToString(), string.Empty);
            var condition = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.ConditionEnumId.ToString(), string.Empty);
            var ignoreCase = ZendaRex.Helper.Xml.Utility.GetBoolOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsCaseSensitive.ToString(), false);
            var dataSourceId = ZendaRex.Helper.Xml.Utility.GetShortNullableOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.DataSourceId.ToString(), null);
            var copyFromPropFilter = ZendaRex.Helper.Xml.Utility.GetBoolOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsGetPartOfCopyFromValue.ToString(), false);

            return new MeltaRex.Domain.SearchCriteria.SearchCriteria(session, propType, "=");
        }

        /// <summary>
        /// Returns the pass or fail result and logs it to the UI console along with the system
        /// name. userId is passed to the condition check together with the data source id, which is
        /// null when its key is absent.
        /// </summary>
        public static bool FilterByContainsPropertyTypeAndValue(MeltaRex.Domain.Context.SessionBase session, System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> containedValues, MeltaRex.Domain.Workflow.Engine.TriggerOptionClass containsPropertyTypeOption, short userId) {
            var xml = containsPropertyTypeOption.Value;
            // A blank option value counts as no restriction: the method logs a warning and passes,
            // so an unconfigured option does not block a document.
            if (string.IsNullOrWhiteSpace(xml)) {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeAndValueFilter has no value", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Warning);
                return true;
            }
            var _options = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions(xml);

            var categoryName = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.CategoryName.ToString(), null);
            var systemName = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.TypeSystemName.ToString(), null);
            var propType = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(categoryName, systemName);

            // A type name that resolves to nothing fails the check, unlike a blank option, which
            // passes.
            if (propType == null) {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeAndValueFilter PropType: {systemName} does not exist", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Warning);
                return false;
            }

            // When a key is absent, the value and condition default to empty, both flags to false,
            // and the data source id to null. The ignoreCase flag is read from the IsCaseSensitive
            // key.
            var value = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.Value.ToString(), string.Empty);
            var condition = ZendaRex.Helper.Xml.Utility.GetStringOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.ConditionEnumId.ToString(), string.Empty);
            var ignoreCase = ZendaRex.Helper.Xml.Utility.GetBoolOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsCaseSensitive.ToString(), false);
            var dataSourceId = ZendaRex.Helper.Xml.Utility.GetShortNullableOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.DataSourceId.ToString(), null);
            var copyFromPropFilter = ZendaRex.Helper.Xml.Utility.GetBoolOption(_options, MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormSelectPropertyTypeAndValueOptionEnum.IsGetPartOfCopyFromValue.ToString(), false);

            // Receives the same containedValues list that the condition check uses next, with the
            // session's DateTimeString as the format.
            if (copyFromPropFilter) {
                // copy the existing value before searching
                // apply any string operation to the existing value and save this way.
                // this option only works for the trigger filter not to search for a new value
                MeltaRex.Domain.Workflow.SelectValueForms.UcGetPartOfValue.ucGetPartOfValue.GetPartOfValue(session, _options, containedValues, propType, session.DateTimeString);
            }

            // propType.Type_ID selects which of the contained values the condition is applied to.
            var passes = MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition.ucWorkflowValueCondition.FilterByValueAndType(session, containedValues, propType.Type_ID, condition, ignoreCase, value, dataSourceId, userId);
            if (passes) {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeAndValueFilter PropType: {systemName} - pass", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);
            } else {
                session.UiController.Log($"Trigger Option ContainsPropertyTypeAndValueFilter PropType: {systemName} - failed", MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);
            }
            return passes;
        }

        /// <summary>
        /// Forwards to the static filter with the same session, values, option and user.
        /// </summary>
        internal bool DoesFilterContainValues(MeltaRex.Domain.Context.SessionBase session, System.Collections.Generic.List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> containedValues, MeltaRex.Domain.Workflow.Engine.TriggerOptionClass containsPropertyTypeOption, short userId, string dateTimeFormat) {
            return FilterByContainsPropertyTypeAndValue(session, containedValues, containsPropertyTypeOption, userId);
        }
    }
}
