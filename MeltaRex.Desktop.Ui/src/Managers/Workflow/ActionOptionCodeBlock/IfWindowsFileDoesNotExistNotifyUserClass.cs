/*
 * Hands a workflow action option's string value and option enum directly to ActionOptionClass,
 * with no further behaviour added here.
 */
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock
{
    internal class IfWindowsFileDoesNotExistNotifyUserClass : ActionOptionClass
    {
        internal IfWindowsFileDoesNotExistNotifyUserClass(string value, WorkflowActionOptionEnumList optionEnum) : base(value, optionEnum)
        {
        }
    }
}
