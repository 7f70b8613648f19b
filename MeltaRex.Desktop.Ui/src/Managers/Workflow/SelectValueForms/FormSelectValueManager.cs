/*
 * Picks the editing form for a workflow option's value: a trigger option or an action option is
 * matched by its numeric enum id, and a new form of the matching kind is built from the option's
 * current Value. Both methods return the shared FormSelectValueBase type, so callers handle every
 * form the same way whichever concrete form was chosen. Ids without their own case fall back to
 * FormSelectValueDefault, so some form is returned for any id.
 */
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Has no fields, so results depend only on the option passed in, and a single instance can
    /// serve any number of calls.
    /// </summary>
    class FormSelectValueManager
    {
        /// <summary>
        /// Each call constructs a fresh form seeded with triggerOption.Value; nothing is cached
        /// between calls.
        /// </summary>
        internal FormSelectValueBase GetSelectValueFormForTriggerOption(WorkflowTriggerOption triggerOption)
        {
            // Casting an integer id to an enum in C# never throws, so an id with no named member,
            // such as a new value stored only in data, reaches the default branch.
            switch ((WorkflowTriggerOptionEnumList)triggerOption.TriggerOptionEnumId)
            {
                case WorkflowTriggerOptionEnumList.Contains_Property_Type_And_Value_Filter:                                        
                                        return new SelectPropertyTypeAndValue.FormSelectPropertyTypeAndValue(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Date_Property_Expired_Formula:
                                        return new FormSelectDateExpiry(triggerOption.Value);
                // The Contains and Changed type filters share FormSelectProperyType, just as the
                // two value filters below share FormSelectSearchTextValue.
                case WorkflowTriggerOptionEnumList.Contains_Property_Type_Filter:
                                        return new FormSelectProperyType(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Contains_Property_Value_Filter:
                                        return new FormSelectSearchTextValue(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Changed_Property_Type_Filter:
                                        return new FormSelectProperyType(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Changed_Property_Value_Filter:
                                        return new FormSelectSearchTextValue(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Recurrence_Time:
                                        return new FormSelectRecurringTime(triggerOption.Value);
                case WorkflowTriggerOptionEnumList.Get_documents_from_saved_search_Id:
                                        return new FormSelectSavedSearchId(triggerOption.Value);
                // The fallback form receives the same Value, so an unrecognised option still has a
                // form to edit its value.
                default:
                                        return new FormSelectValueDefault(triggerOption.Value);                    
            }
        }

        /// <summary>
        /// Mirrors the trigger method for action options, switching on ActionOptionEnumId instead.
        /// </summary>
        internal FormSelectValueBase GetSelectValueFormForActionOption(WorkflowActionOption actionOption)
        {
            switch ((WorkflowActionOptionEnumList)actionOption.ActionOptionEnumId)
            {
                case WorkflowActionOptionEnumList.External_Datasource_Name:
                    return new Management.FormSetExternalDatasource(actionOption.Value);
                case WorkflowActionOptionEnumList.Property_rule:
                    return new PropertyRule.FormSelectPropertyRule(actionOption.Value);
                case WorkflowActionOptionEnumList.Copy_Rule:
                    return new PropertyRule.FormCopyPropertyToProperty(actionOption.Value);
                case WorkflowActionOptionEnumList.If_Rule:
                    return new PropertyRule.FormIfPropertyEqualsValueThenPropertyEqualsValue(actionOption.Value);
                case WorkflowActionOptionEnumList.Set_Rule:
                    return new PropertyRule.SetRule.FormSetRule(actionOption.Value);
                case WorkflowActionOptionEnumList.Select_sub_property_type:
                    return new FormSelectProperyTypeAndDetail(actionOption.Value);
                case WorkflowActionOptionEnumList.E_Mail_Message:
                    return new FormSelectEmailTemplate(actionOption.Value);
                case WorkflowActionOptionEnumList.Text_Block:
                    return new FormSelectHtmlTemplate(actionOption.Value);
                // These two stacked labels run one branch, so both options get the same
                // property-type form.
                case WorkflowActionOptionEnumList.Property_Type_For_Custom_Id:
                case WorkflowActionOptionEnumList.Property_Type_Which_Groups_Ids_By_Value:
                    return new FormSelectProperyType(actionOption.Value);
                // Reuses the form chosen for Select_sub_property_type, so both options are edited
                // as a property type with a detail.
                case WorkflowActionOptionEnumList.Add_All_Properties_Which_Contain_Property_Detail_Rule:
                    return new FormSelectProperyTypeAndDetail(actionOption.Value);
                case WorkflowActionOptionEnumList.Saved_Search:
                    return new FormSelectSavedSearchId(actionOption.Value);
                case WorkflowActionOptionEnumList.Operation_Type_Copy_or_Move:
                    return new SelectValueForms.FrmOperationTypeCopyOrMove.FrmOperationTypeCopyOrMove(actionOption.Value); 
                // Unlisted action option ids, including ids with no named member, get the generic
                // value form.
                default:
                    return new FormSelectValueDefault(actionOption.Value);
            }
        }
    }
}
