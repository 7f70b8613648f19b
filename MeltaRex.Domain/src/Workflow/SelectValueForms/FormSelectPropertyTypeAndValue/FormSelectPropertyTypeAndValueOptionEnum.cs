/*
 * Keys for the options of the property type and value selection form: the category, type and value
 * to match, the condition, case sensitivity, the data source, numbers-only matching, and flags
 * with their text settings for taking part of a value before or after a word or text.
 */
namespace MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
{
    public enum FormSelectPropertyTypeAndValueOptionEnum
    {
        CategoryName,
        TypeSystemName,
        Value,
        ConditionEnumId,
        IsCaseSensitive,
        DataSourceId,
        IsGetPartOfCopyFromValue,
        IsGetPartOfCopyFromValueWordAfterWord,
        IsGetPartOfCopyFromValueWordAfterText,
        IsGetPartOfCopyFromValueWordBeforeWord,
        IsGetPartOfCopyFromValueWordBeforeText,
        GetPartOfCopyFromValueWordAfterWord,
        GetPartOfCopyFromValueWordBeforeWord,
        GetPartOfCopyFromValueWordAfterText,
        GetPartOfCopyFromValueWordBeforeText,
        IsGetNumbersOnly,
        PartOfIsCaseSensitive
    }
}
