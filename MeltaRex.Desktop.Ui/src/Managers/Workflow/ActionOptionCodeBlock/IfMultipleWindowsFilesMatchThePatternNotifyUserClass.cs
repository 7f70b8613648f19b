/*
 * Passes a workflow action option's string value and option enum unchanged to ActionOptionClass,
 * adding no members of its own.
 */
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock
{
    internal class IfMultipleWindowsFilesMatchThePatternNotifyUserClass : ActionOptionClass
    {
        internal IfMultipleWindowsFilesMatchThePatternNotifyUserClass(string value, WorkflowActionOptionEnumList optionEnum) : base(value, optionEnum)
        {
        }
    }
}
