/*
 * Builds one workflow and inserts it. Its trigger is a menu button with custom text for re-sending
 * an email notification. Its single action is an email alert that uses a named message template.
 */
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.EFormUnits.Internals
{
    internal class ReSendNotificationButtonWorkflowCreator
    {
        public static void Creator()
        {
            var workflow = new QuickWorkflow() { TriggerName = "Menu Button" };
            var option = new QuickWorkflowTriggerOption() { Name = "Custom Menu Button Text", Value = "Re-send Email Notification" };
            // The trigger option is the only thing that sets the button's label, so the menu shows
            // the Value text.
            workflow.TriggerOptions.Add(option);

            var action = new QuickWorkflowAction() { ActionName = "E-Mail Alert" };
            workflow.Actions.Add(action);
            var actionOption = new QuickWorkflowActionOption() { Name = "E-Mail Message", Value = "Unit task ready template" };
            action.ActionOptions.Add(actionOption);

           // Everything above only builds the workflow objects; this call hands the finished graph
           // to the shared test helper.
           QuickTests.InsertWorkflow(workflow);
        }
    }
}
