/*
 * Lists the settings a set-rule form handles: category and type names, a target value, and flags
 * for value, current time and removing existing properties.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.SetRule
{
    public enum FormSetRuleOptionEnum
    {
        CategoryName,
        TypeSystemName,
        ToValue,
        IsToDateTimeNow,
        IsToValue,
        IsRemoveExistingProperties,
    }
}
