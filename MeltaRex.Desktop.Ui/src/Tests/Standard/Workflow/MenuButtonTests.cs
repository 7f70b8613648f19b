/*
 * Runs a menu-button workflow by simulating a click on its ribbon button. The test inserts a
 * document and a workflow triggered by "Menu Button" with one "Open document" action. That
 * action's "Document Id" option is "1". It then builds a ribbon button for workflow id 1 the way
 * the menu layout does and hands it to ButtonClickManager.ButtonClick. No assertion follows, so
 * the test passes as long as setup, the click and teardown complete without throwing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZendaRex.Helper.Sql;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Domain;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Tests;
using MeltaRex.Domain.Workflow;
using NUnit.Framework;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Context;
using ButtonClickManager = MeltaRex.Desktop.Ui.Managers.MainMenuButton.ButtonClickManager;
using MeltaRex.Desktop.Ui.Managers.Workflow;
using MeltaRex.Desktop.Ui.Managers.Workflow.Management;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Workflows
{
    [TestFixture]
    public class MenuButtonTests
    {

        [TestCase]
        public void Test()
        {
            QuickTests.SetupTest();
            QuickTests.InsertDoc_WithCacheUpdateWait();
            QuickWorkflow workflow = new QuickWorkflow();
            workflow.TriggerName = "Menu Button";
            QuickWorkflowAction action = new QuickWorkflowAction();
            action.ActionName = "Open document";
            workflow.Actions.Add(action);
            QuickWorkflowActionOption option = new QuickWorkflowActionOption();
            option.Name = "Document Id";
            option.Value = "1";

            action.ActionOptions.Add(option);

            QuickTests.InsertWorkflow(workflow);


            // The button targets workflow id 1 and reuses the option value "1" as its name, which
            // also becomes its text and tooltip.
            WorkflowMenuButton button = new WorkflowMenuButton()
            {
                Name = option.Value,
                WorkflowId = 1
            };

            RibbonItem buttonSudo = CreateWorkflowButton(button);

            ButtonClickManager instance = new ButtonClickManager();

            // The click handler receives only the ribbon item, so the workflow id must be carried
            // in its Value and Tag.
            instance.ButtonClick(
                buttonSudo);
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Builds a ribbon button for a workflow button. Value is set to "WorkFlow-&lt;id&gt;", Tag
        /// holds the same id as an int, and the name supplies the text, tooltip and tooltip title.
        /// </summary>
        internal static RibbonItem CreateWorkflowButton(WorkflowMenuButton workflowButton)
        {
            System.Windows.Forms.RibbonButton item = new RibbonButton();
            // The displayed text is the name followed by one space, for example "1 " for the name
            // "1".
            item.Text = workflowButton.Name + " ";

            // Value is "<enum name>-<workflow id>", for example "WorkFlow-1", as ButtonLayoutManager
            // names a workflow button.
            item.Value = UiMenuItemEnum.WorkFlow.ToString() + "-" + workflowButton.WorkflowId.ToString();
            item.Image = Ui.Properties.Resources.New;
            item.SmallImage = Ui.Properties.Resources.NewSmall;
            item.ToolTip = workflowButton.Name;
            item.ToolTipTitle = workflowButton.Name;
            // Tag holds the workflow id as an int alongside the string form in Value.
            item.Tag = workflowButton.WorkflowId;
            return item;
        }





    }
}
