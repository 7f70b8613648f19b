/*
 * Pairs one action option's raw string value with its option enum kind; ActionManager builds these
 * from stored option rows.
 */
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.Engine {
    public class ActionOptionClass {
        public ActionOptionClass(string value, WorkflowActionOptionEnumList optionEnum)
        {
            WorkflowActionOptionEnumData = optionEnum;
            Value = value;
        }

        public WorkflowActionOptionEnumList WorkflowActionOptionEnumData { get; set; }
        public string Value { get; set; }
    }
}
