namespace MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
{
    /// <summary>
    /// The option names of an "if property = value then property = value" rule, as its dialog
    /// writes them and the rule reads them.
    /// </summary>
    public enum FormIfPropertyEqualsValueThenPropertyEqualsValueEnum
    {
        IfCategoryName,
        IfTypeSystemName,
        IfCondition,
        IfValue,
        ThenCategoryName,
        ThenTypeSystemName,
        ThenValue,
        IsRemoveExistingProperties
    }
}
