/*
 * Plain data holders that describe a workflow to create: its name, a trigger name with name/value
 * trigger options, and a list of named actions, each with its own name/value options.
 * QuickWorkflowInserter reads them to build database entities.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;

namespace MeltaRex.Domain.Workflow
{
    public class QuickWorkflow
    {
        /// <summary>
        /// WorkflowName defaults to "Test workflow". TriggerName stays null until a caller sets it.
        /// </summary>
        public string
            WorkflowName = "Test workflow",
            TriggerName;

        public List<QuickWorkflowAction> Actions = new ZendaRexList<QuickWorkflowAction>();
        public List<QuickWorkflowTriggerOption> TriggerOptions = new ZendaRexList<QuickWorkflowTriggerOption>();
    }

    public class QuickWorkflowTriggerOption
    {
        public string Name, Value;
    }

    public class QuickWorkflowAction
    {
        public string ActionName { get; set; }
        public List<QuickWorkflowActionOption> ActionOptions = new ZendaRexList<QuickWorkflowActionOption>();
    }

    public class QuickWorkflowActionOption
    {
        public string Name, Value;
    }
}
