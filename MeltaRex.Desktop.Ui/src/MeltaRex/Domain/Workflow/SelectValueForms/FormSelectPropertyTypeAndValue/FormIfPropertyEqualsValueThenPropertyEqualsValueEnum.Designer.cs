namespace MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
{
    public enum FormIfPropertyEqualsValueThenPropertyEqualsValueEnum
    {
        IfCategoryName,
        IfTypeSystemName,
        IfValue,
        IfCondition,
        ThenCategoryName,
        ThenTypeSystemName,
        ThenValue,
        IsRemoveExistingProperties
    }
}
