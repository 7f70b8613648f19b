/*
 * Inserts three workflows that share the same action, a VALMENEX unit-ready email alert with the
 * same message template. They differ only in their trigger: a document saved via the cloud API,
 * indexes saved, and indexes saved via the cloud API. Create is the entry point and runs the
 * builders in the order 1, 2, 3, so workflows are inserted in that order rather than the order the
 * methods appear below. None of the three sets any trigger options.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits.Internals
{
    internal class WorkflowNotfifyResourceIocloudCreator
    {
        public static void Create()
        {
            // Each builder creates and inserts its own separate workflow, so calling Create twice
            // would insert six workflows.
            Create1();
            Create2();
            Create3();
        }

        private static void Create3()
        {
            // Uses the same action and template as Create2; only the trigger name adds the cloud
            // API variant.
            var workflow = new QuickWorkflow() { TriggerName = "After indexes saved via API (Cloud)" };

            var action = new QuickWorkflowAction() { ActionName = "VALMENEX Unit Ready E-Mail Alert" };
            workflow.Actions.Add(action);
            var actionOption = new QuickWorkflowActionOption() { Name = "E-Mail Message", Value = "Unit task ready template" };
            action.ActionOptions.Add(actionOption);

            QuickTests.InsertWorkflow(workflow);
        }

        private static void Create1()
        {
            // Same action and option as the other two builders; only the trigger name differs.
            var workflow = new QuickWorkflow() { TriggerName = "After saving a document into PelsaRio via API (Cloud)" };

            var action = new QuickWorkflowAction() { ActionName = "VALMENEX Unit Ready E-Mail Alert" };
            workflow.Actions.Add(action);
            var actionOption = new QuickWorkflowActionOption() { Name = "E-Mail Message", Value = "Unit task ready template" };
            action.ActionOptions.Add(actionOption);

            QuickTests.InsertWorkflow(workflow);
        }

        private static void Create2()
        {
            var workflow = new QuickWorkflow() { TriggerName = "After indexes saved" };

            var action = new QuickWorkflowAction() { ActionName = "VALMENEX Unit Ready E-Mail Alert" };
            workflow.Actions.Add(action);
            var actionOption = new QuickWorkflowActionOption() { Name = "E-Mail Message", Value = "Unit task ready template" };
            action.ActionOptions.Add(actionOption);

            QuickTests.InsertWorkflow(workflow);
        }
    }
}
