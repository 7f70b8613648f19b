/*
 * Lets a value-selection form expose its chosen value as read-write text.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    internal interface IFormSelectValue
    {
        string Value { get; set; }
    }
}
