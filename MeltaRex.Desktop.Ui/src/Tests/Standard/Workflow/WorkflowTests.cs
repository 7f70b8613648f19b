/*
 * Tests workflow triggers against data inserted through QuickTests. One test saves a styling
 * workflow that colours a property value when its bit sub-property is "True", and reads the colour
 * back from a search. The expiry tests build a "Document Date Property Has Expired" workflow
 * entity in code and persist it with WorkflowSaver. Each then constructs the trigger class and
 * calls ProcessNow, and counts DocumentsThatHaveExpired. SetUp and TearDown wrap every test in
 * QuickTests setup and teardown.
 */
using System;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.Management;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Tests;
using MeltaRex.Domain.Workflow.UseCases;
using NUnit.Framework;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers;
using MeltaRex.Desktop.Ui.Tests.Standard.DocSearch;
#pragma warning disable 612,618
#pragma warning disable 0612,0618

namespace MeltaRex.Desktop.Ui.Tests.Standard.Workflows
{
    [TestFixture]
    public class WorkflowTests
    {
        /// <summary>
        /// Runs before each test, so each test starts from QuickTests.SetupTest.
        /// </summary>
        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        /// <summary>
        /// Runs after each test, including after a failed assertion.
        /// </summary>
        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }


        [TestCase]
        public void TestColourAssignWorkflow()
        {
            // Builds a text property with one value and a bit sub-property set to "True" on that
            // value, which the workflow options below check.
            var pt = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("test");
            var pv = QuickTests.InsertPropValue(pt, "test value");
            var subPropType = QuickTests.InsertSubPropertyUserDefinedBitPropType("test bit", "test bit", pt.Type_ID);
            var subP = QuickTests.InsertSubPropValue(pv.Value_ID, subPropType, "True");
            // Produces "[category].[system name]" for the sub-property type, for example
            // "[Cat].[test bit]" for category Cat and system name "test bit".
            string complexType = string.Format("[{0}].[{1}]", subPropType.Type_Category, subPropType.Type_System_Name);

            QuickWorkflow workflow = new QuickWorkflow();
            workflow.TriggerName = "On styling property lookup lists";
            var action = new QuickWorkflowAction();
            action.ActionName = "Assign colour to parent property if sub property equals value";

            workflow.Actions.Add(action);
            var option = new QuickWorkflowActionOption();
            option.Name = "Sub property equals value";
            // Must match the sub-property value "True" inserted above for the colour to be
            // assigned.
            option.Value = "True";
            action.ActionOptions.Add(option);
            option = new QuickWorkflowActionOption();
            option.Name = "Select colour";
            // The colour is stored as a signed ARGB integer; the assertion rebuilds it with
            // Color.FromArgb from the same number.
            option.Value = "-8594354";
            action.ActionOptions.Add(option);
            option = new QuickWorkflowActionOption();
            option.Name = "Select sub property type";
            // Identifies the sub-property type to test, using the bracketed name built above.
            option.Value = complexType;
            action.ActionOptions.Add(option);
            QuickTests.InsertWorkflow(workflow);

            // Waits for pending UI events before searching, so the search does not start before
            // they are handled.
            QuickTests.WaitForUiEvents();

            // Only one value was inserted for pt, so index 0 below is "test value", the value
            // carrying the sub-property.
            var list = DocSearch.SearchTests.SearchPagedIndexGroup(pt);
            
            // The colour is worked out from the value's sub-property values, which is where the
            // workflow condition applies.
            var color = CommonFunction.GetStylingColourForListViewItem(list.IndexValueList[0].SubPropValues);

            Assert.IsTrue(color == System.Drawing.Color.FromArgb(-8594354));

            QuickTests.TearDownTest();

        }

        [TestCase]
        public void TestExpiryDate_OneDayNoPropValueFilter()
        {
            // Creates the "doc type" property type and a date-time property type; this test stores
            // a value only for the date type.
            var docType = QuickTests.InsertUserDefinedTextPropType("doc type", "doc type");
            var dateProp = QuickTests.InsertPropType("date", "date", PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined);
            var dateValueD = DateTime.Now;
            // The date is one day before now, stored date-only. For example, run at 14:00 on day
            // N, the stored date is day N-1. The formula's +1 day gives midnight of day N, which
            // already lies before the current time.
            dateValueD = dateValueD.AddDays(-1);
            var dateValue =
                 QuickTests.InsertPropValue(dateProp, dateValueD.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));

            var list = new ZendaRexList<PropValueAndType> {dateValue};
            // The document gets the date value; GetDocById(1) then expects it to have id 1.
            QuickTests.InsertDoc_WithCacheUpdateWait(propValues: list);

            var doc = QuickTests.GetDocById(1);
            NetTiers.Entities.Workflow workflow = CreateExpiryWorkflow();
            var workflowSaver = new WorkflowSaver(DesktopContextBase.CurrentSession, workflow);
            // Saves the workflow with its trigger options before the trigger class is built from
            // it.
            workflowSaver.Run();
            var trigger = new DocumentDatePropertyHasExpiredTriggerClass(workflow, DesktopContextBase.CurrentSession);
            trigger.ProcessNow();
            // Exactly one document, the one inserted above, is expected to have expired.
            Assert.IsTrue(trigger.DocumentsThatHaveExpired.Count == 1);


        }

        /// <summary>
        /// Builds an expiry workflow. It inserts the workflow record first so WorkflowId exists,
        /// adds security for it, and sets the trigger by looking up "Document Date Property Has
        /// Expired" by name. It then attaches the "Date Property Expired Formula" option. The
        /// option is only added to the collection here; WorkflowSaver.Run saves it later.
        /// </summary>
        private static NetTiers.Entities.Workflow CreateExpiryWorkflow()
        {
            var workflowService = new WorkflowService();
            var workflow = workflowService.InsertWithTransaction("Test expiry workflow", DesktopContextBase.CurrentUserId);
            new QuickWorkflowInserter(DesktopContextBase.CurrentSession, null, DesktopContextBase.CurrentUserId, true).AddSecurityForNewWorkflow(workflow);
            var triggerService = new WorkflowTriggerEnumService();
            var trigger = triggerService.GetByName("Document Date Property Has Expired");
            workflow.TriggerEnumId = trigger.TriggerEnumId;
            var optionEnumService = new WorkflowTriggerOptionEnumService();
            var workflowTriggerOption = optionEnumService.GetByName("Date Property Expired Formula");
            // The formula adds 1 day, 0 months and 0 years to the date property.
            string value = "[User Defined].[Date] + 1D + 0M + 0Y";
            WorkflowTriggerOption option = WorkflowTriggerOptionService.CreateWorkflowTriggerOption(workflow.WorkflowId,
                workflowTriggerOption.TriggerOptionEnumId, value);
            workflow.WorkflowTriggerOptionCollection.Add(option);
            return workflow;
        }

        /// <summary>
        /// Extends the expiry workflow with a second trigger option. That option limits it to
        /// documents whose "doc type" property in category "User Defined" has the value "TEST
        /// TYPE", not case-sensitive.
        /// </summary>
        private static NetTiers.Entities.Workflow CreateExpiryWorkflow_WithPropValueFilter()
        {
            var workflow = CreateExpiryWorkflow();
            var optionEnumService = new WorkflowTriggerOptionEnumService();
            var workflowTriggerOption = optionEnumService.GetByName("Contains Property Type And Value Filter");
            string value = "<Options><CategoryName>User Defined</CategoryName><TypeSystemName>doc type</TypeSystemName><Value>TEST TYPE</Value><ConditionEnumId>0</ConditionEnumId><IsCaseSensitive>False</IsCaseSensitive><DataSourceId>-1</DataSourceId><IsGetPartOfCopyFromValue>False</IsGetPartOfCopyFromValue><GetPartOfCopyFromValueWordAfterText></GetPartOfCopyFromValueWordAfterText><GetPartOfCopyFromValueWordBeforeText></GetPartOfCopyFromValueWordBeforeText><GetPartOfCopyFromValueWordAfterWord></GetPartOfCopyFromValueWordAfterWord><GetPartOfCopyFromValueWordBeforeWord></GetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterWord>True</IsGetPartOfCopyFromValueWordAfterWord><IsGetPartOfCopyFromValueWordBeforeWord>False</IsGetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterText>False</IsGetPartOfCopyFromValueWordAfterText><IsGetPartOfCopyFromValueWordBeforeText>False</IsGetPartOfCopyFromValueWordBeforeText><IsGetNumbersOnly>False</IsGetNumbersOnly></Options>";
            WorkflowTriggerOption option = WorkflowTriggerOptionService.CreateWorkflowTriggerOption(workflow.WorkflowId, workflowTriggerOption.TriggerOptionEnumId, value);
            workflow.WorkflowTriggerOptionCollection.Add(option);
            return workflow;
        }

        /// <summary>
        /// NUnit skips this test because of the Ignore attribute.
        /// </summary>
        [TestCase]
        [Ignore("fix later")]
        public void TestExpiryDate_OneDayWithPropValueFilterPass()
        {
            var docType = QuickTests.InsertUserDefinedTextPropType("doc type", "doc type");
            var dateProp = QuickTests.InsertPropType("date", "date", PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined);
            var dateValueD = DateTime.Now;
            dateValueD = dateValueD.AddDays(-1);
            var dateValue =
                 QuickTests.InsertPropValue(dateProp, dateValueD.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));

            // "TEST TYPE" is the value the property filter in
            // CreateExpiryWorkflow_WithPropValueFilter looks for.
            var docTypeValue = QuickTests.InsertPropValue(docType, "TEST TYPE");

            QuickTests.InsertPdfDoc();
            QuickTests.WaitForUiEvents();
            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc = QuickTests.GetDocById(1);
            NetTiers.Entities.Workflow workflow = CreateExpiryWorkflow_WithPropValueFilter();
            var workflowSaver = new WorkflowSaver(DesktopContextBase.CurrentSession, workflow);
            workflowSaver.Run();
            var trigger = new DocumentDatePropertyHasExpiredTriggerClass(workflow, DesktopContextBase.CurrentSession);
            trigger.ProcessNow();
            Assert.IsTrue(trigger.DocumentsThatHaveExpired.Count == 1);


        }

        /// <summary>
        /// Inserts no property types, values or documents of its own before running the filtered
        /// trigger, and expects no document to have expired.
        /// </summary>
        [TestCase]
        public void TestExpiryDate_OneDayWithPropValueFilterFail()
        {
            NetTiers.Entities.Workflow workflow = CreateExpiryWorkflow_WithPropValueFilter();
            var workflowSaver = new WorkflowSaver(DesktopContextBase.CurrentSession, workflow);
            workflowSaver.Run();
            var trigger = new DocumentDatePropertyHasExpiredTriggerClass(workflow, DesktopContextBase.CurrentSession);
            trigger.ProcessNow();
            Assert.IsTrue(trigger.DocumentsThatHaveExpired.Count == 0);


        }

    }

}
