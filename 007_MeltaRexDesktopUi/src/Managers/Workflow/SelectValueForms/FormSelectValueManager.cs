using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Chooses the edit dialog for a workflow trigger or action option from its stored enum id,
    /// handing the option's current Value to the dialog so it opens on the existing setting.
    /// </summary>
    class FormSelectValueManager
    {
        internal FormSelectValueBase GetSelectValueFormForTriggerOption(WorkflowTriggerOption triggerOption)
        {
            // The raw id is cast to the enum without a range check, so an id with no matching
            // member is still a valid enum value and falls through to the default dialog rather
            // than throwing.
            switch ((WorkflowTriggerOptionEnumList)triggerOption.TriggerOptionEnumId)
            {
                case WorkflowTriggerOptionEnumList.CreateDateNotSet:                                        
                                        return new SelectPropertyTypeAndValue.FormSelectPropertyTypeAndValue(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.CreateDateExpiredBy:
                                        return new FormSelectDateExpiry(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.MetadataEventOccursWithPropertyType:
                                        return new FormSelectProperyType(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.MetaDataEventOccursWithPropertyValueContainingText:
                                        return new FormSelectSearchTextValue(triggerOption.Value);
                // The "For" and "With" property-type variants share one dialog, so both store
                // their value in the same format.
                case WorkflowTriggerOptionEnumList.MetadataEventOccursForPropertyType:
                                        return new FormSelectProperyType(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.MetaDataEventOccursForPropertyValueContainingText:
                                        return new FormSelectSearchTextValue(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.RecurringTrigger:
                                        return new FormSelectRecurringTime(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.MetadataEventSearchResultsContainAnyDocuments:
                                        return new FormSelectSavedSearchId(triggerOption.Value);
                // Any trigger option not listed here, including newly added ones, gets the generic
                // value dialog until a case is added.
                default:
                                        return new FormSelectValueDefault(triggerOption.Value);                    
            }
        }

        internal FormSelectValueBase GetSelectValueFormForActionOption(WorkflowActionOption actionOption)
        {
            switch ((WorkflowActionOptionEnumList)actionOption.ActionOptionEnumId)
            {
                case WorkflowActionOptionEnumList.ActionSetExternalDataSource:
                    return new Management.FormSetExternalDatasource(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionPerformPropertyRule:
                    return new PropertyRule.FormSelectPropertyRule(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionCopyPropertyToProperty:
                    return new PropertyRule.FormCopyPropertyToProperty(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionIfPropertyEqualsValueThenPropertyEqualsValue:
                    return new PropertyRule.FormIfPropertyEqualsValueThenPropertyEqualsValue(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionPerformSetPropertyRule:
                    return new PropertyRule.SetRule.FormSetRule(actionOption.Value);
                // This option and ActionNotifyMessageSetPropertyTypeAndDetail open the same
                // dialog, so their stored values must use the same format.
                case WorkflowActionOptionEnumList.ActionNotifyMessageSetPropertyTypeAndValue:
                    return new FormSelectProperyTypeAndDetail(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionNotifyMessageConfigureEmailTemplate:
                    return new FormSelectEmailTemplate(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionNotifyMessageConfigureHtmlTemplate:
                    return new FormSelectHtmlTemplate(actionOption.Value);
                // Setting a value and setting it only when empty both store a property type, so
                // they share one dialog.
                case WorkflowActionOptionEnumList.ActionSetPropertyValue:
                case WorkflowActionOptionEnumList.ActionSetPropertyValueWhenEmpty:
                    return new FormSelectProperyType(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionNotifyMessageSetPropertyTypeAndDetail:
                    return new FormSelectProperyTypeAndDetail(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionRunSavedSearch:
                    return new FormSelectSavedSearchId(actionOption.Value);
                case WorkflowActionOptionEnumList.ActionAdvanceStage:
                    return new SelectValueForms.FrmOperationTypeCopyOrMove.FrmOperationTypeCopyOrMove(actionOption.Value); 
                // Unlisted action options fall back to the generic dialog, which edits Value as
                // given.
                default:
                    return new FormSelectValueDefault(actionOption.Value);
            }
        }
    }
}
