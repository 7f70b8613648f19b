/*
 * Keys for the options of a rule that copies one property's value to another: source and target
 * category and type, date shifts in days, months or years, taking part of the source value around
 * a word or text, reading from file contents or a named data source, keeping numbers only, adding
 * a prefix and removing existing properties.
 */
namespace MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule
{
    public enum FormCopyPropertyToPropertyOptionEnum
    {
        CopyFromCategoryName,
        CopyFromTypeSystemName,
        CopyToCategoryName,
        CopyToTypeSystemName,
        AddDays,
        AddMonths,
        AddYears,
        IsGetPartOfCopyFromValue,
        IsGetPartOfCopyFromValueWordAfterWord,
        IsGetPartOfCopyFromValueWordAfterText,
        IsGetPartOfCopyFromValueWordBeforeWord,
        IsGetPartOfCopyFromValueWordBeforeText,
        GetPartOfCopyFromValueWordAfterWord,
        GetPartOfCopyFromValueWordBeforeWord,
        GetPartOfCopyFromValueWordAfterText,
        GetPartOfCopyFromValueWordBeforeText,
        IsCopyFromFileContents,
        IsCopyFromGetNumbersOnly,
        IsCopyFromDataSource,
        CopyFromDataSourceName,
        IsPrefixTextWith,
        PrefixTextWith,
        IsRemoveExistingProperties,
        IsCopyFromIsCaseSensitive
    }
}
