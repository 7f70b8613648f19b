/*
 * Checks that workflow edits saved through QuickWorkflowInserter show up in the SqlDataCache
 * workflow list. InsertWorkflow builds a QuickWorkflow with one trigger option and one action
 * holding one action option. The single test then changes the trigger, the action option value and
 * the trigger option value in turn. Each update step reloads workflow 1 with
 * QuickTests.GetWorkflowById, saves it and waits. It then reads index 0 of each cached collection,
 * the entries InsertWorkflow created.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Entities;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Cache
{
    [TestFixture]
    class CacheWorkflowTests
    {
        #region Util

        [SetUp]
        public void SetUp()
        {
            QuickTests.SetupTest();
        }


        [TearDown]
        public void TearDown()
        {
            QuickTests.TearDownTest();
        }

        #endregion

        [TestCase]
        public void CheckCacheUpdates()
        {
            InsertWorkflow();
            UpdateTigger();
            UpdateActionOption();
            UpdateTriggerOption();
        }
        private void UpdateTriggerOption()
        {
            var wf = QuickTests.GetWorkflowById(1);
            // Index 0 is the only trigger option InsertWorkflow added. The cached copy changes
            // only if the saved object carries the edit.
            wf.WorkflowTriggerOptionCollection[0].Value = "CHANGED";

            QuickWorkflowInserter.SaveWorkflow(wf);

            QuickUiTests.WaitForUiEvents(0, 5);

            Assert.IsTrue(DesktopContextBase.CurrentDbConn.SqlDataCache.GetWorkflows()[0].WorkflowTriggerOptionCollection[0].Value == "CHANGED");

        }

        private void UpdateActionOption()
        {
            var wf = QuickTests.GetWorkflowById(1);
            wf.WorkflowActionCollection[0].WorkflowActionOptionCollection[0].Value = "CHANGED";

            QuickWorkflowInserter.SaveWorkflow(wf);

            QuickUiTests.WaitForUiEvents(0, 5);

            Assert.IsTrue(DesktopContextBase.CurrentDbConn.SqlDataCache.GetWorkflows()[0].WorkflowActionCollection[0].WorkflowActionOptionCollection[0].Value == "CHANGED");


        }

        private void UpdateTigger()
        {
            var wf = QuickTests.GetWorkflowById(1);

            // The source object and TriggerEnumId are both taken from trigger 2 so the two stay in
            // step; the assertion checks TriggerEnumId on the cached workflow.
            wf.TriggerEnumIdSource = QuickTests.GetWorkflowTriggerById(2);
            wf.TriggerEnumId = QuickTests.GetWorkflowTriggerById(2).TriggerEnumId;

            QuickWorkflowInserter.SaveWorkflow(wf);

            QuickUiTests.WaitForUiEvents(0, 10);

            // Reads through CurrentSession, while the other checks in this class read through
            // CurrentDbConn.
            Assert.IsTrue(DesktopContextBase.CurrentSession.SqlDataCache.GetWorkflows()[0].TriggerEnumId == 2);
        }

        private void InsertWorkflow()
        {
            var workflow = new QuickWorkflow();

            workflow.TriggerName = "After index changed";

            var option1 = new QuickWorkflowTriggerOption();
            option1.Name = "Contains Property Type Filter";
            option1.Value = ("[UserDefined].[test2]");

            workflow.TriggerOptions.Add(option1);

            var action1 = new QuickWorkflowAction();

            action1.ActionName = ("Populate indexes from external datasource");

            workflow.Actions.Add(action1);

            var action1option1 = new QuickWorkflowActionOption();
            action1option1.Name = "External Datasource Name";
            action1option1.Value = "Test datasource";

            action1.ActionOptions.Add(action1option1);

            // Inserts the built workflow; the update steps that follow reload it by ID 1 and
            // expect it first in the cached list.
            QuickTests.InsertWorkflow(workflow);

        }

    }
}
