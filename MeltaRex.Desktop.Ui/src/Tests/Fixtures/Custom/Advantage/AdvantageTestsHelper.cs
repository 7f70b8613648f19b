/*
 * Test setup for the Advantage fixtures. It registers the index property types, then builds an
 * auto-takeup workflow whose copy rules name two of those types. CreateAdvantageIndexes inserts
 * the seven types. CreateCCAutoTakeupWorkflow inserts a workflow row and grants it security. It
 * looks up its trigger, actions and options by their seeded names and attaches them to the
 * in-memory workflow. Only then does it hand the whole graph to WorkflowSaver. The copy rules name
 * "Package Number" and "Date Received" as targets, so the index types should exist before the
 * workflow runs.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.Workflow.Management;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using System;
using System.IO;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.Advantage
{
    class AdvantageTestsHelper
    {
        internal static string TestCCAutoTakeupPath = "c:\\testautotakeup";
        /// <summary>
        /// Registers the text properties and one date property the Advantage scenario indexes on.
        /// Each call adds a new type, so running this twice in one database adds each name a second
        /// time.
        /// </summary>
        internal static void CreateAdvantageIndexes()
        {

            // Each text type is inserted with the same string for both arguments.
            QuickTests.InsertUserDefinedTextPropType("Package Number", "Package Number");
            QuickTests.InsertUserDefinedTextPropType("Client Name", "Client Name");
            QuickTests.InsertUserDefinedTextPropType("Employee Name", "Employee Name");
            QuickTests.InsertUserDefinedTextPropType("Manager Name", "Manager Name");
            QuickTests.InsertUserDefinedTextPropType("Document Type", "Document Type");
            QuickTests.InsertUserDefinedTextPropType("Status", "Status");
            // A Date type in the User Defined category, which the copy rule that targets it names.
            QuickTests.InsertPropType_WithWait("Date Received", MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME, MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);

        }
        /// <summary>
        /// Builds the whole workflow before calling WorkflowSaver.Run once at the end. Every Add
        /// call before that only changes in-memory collections on the workflow and its actions.
        /// </summary>
        internal static void CreateCCAutoTakeupWorkflow()
        {
            WorkflowService ws = new WorkflowService();
            // The workflow is inserted first so that workflow.WorkflowId exists for the trigger
            // option and actions created below.
            var workflow = ws.InsertWithTransaction("Auto Takeup for CC docs", DesktopContextBase.CurrentUserId);
            // Passes null as the second constructor argument and true as the last.
            new Domain.Workflow.QuickWorkflowInserter(DesktopContextBase.CurrentSession, null, DesktopContextBase.CurrentUserId, true).AddSecurityForNewWorkflow(workflow);
            WorkflowTriggerEnumService wtes = new WorkflowTriggerEnumService();
            // Triggers, options and actions are all found by display name. The names must match
            // the seeded lookup rows exactly, because each result is dereferenced on the next line
            // without a check.
            var triggerEnum1 = wtes.GetByName("After auto takeup document into PelsaRio");
            workflow.TriggerEnumId = triggerEnum1.TriggerEnumId;
            WorkflowTriggerOptionEnumService wtoes = new WorkflowTriggerOptionEnumService();
            var wtoe = wtoes.GetByName("TakeUp Folder Path");
            // Points the looked-up option enum at the chosen trigger in memory before the option
            // is created from its id.
            wtoe.TriggerEnumId = triggerEnum1.TriggerEnumId;
            // The folder is created only if missing, so repeated runs reuse an existing folder and
            // its contents.
            if (!Directory.Exists(TestCCAutoTakeupPath))
            {
                Directory.CreateDirectory(TestCCAutoTakeupPath);
            }
            var wto = WorkflowTriggerOptionService.CreateWorkflowTriggerOption(workflow.WorkflowId, wtoe.TriggerOptionEnumId, "c:\\testautotakeup");
            workflow.WorkflowTriggerOptionCollection.Add(wto);
            WorkflowActionEnumService waes = new WorkflowActionEnumService();
            WorkflowActionOptionEnumService weos = new WorkflowActionOptionEnumService();

            ////ADD 1
            var actionEnum1 = waes.GetByName("Update property values on document");

            // Both actions use the same action enum and are added in this order. The first fills
            // Package Number and the second fills Date Received.
            var action1 = WorkflowActionService.CreateWorkflowAction(workflow.WorkflowId, actionEnum1.ActionEnumId, null);
            workflow.WorkflowActionCollection.Add(action1);

            var optionEnum1 = weos.GetByName("Copy Rule");

            // The copy rule reads the file's Name from the File Metadata category and writes to
            // User Defined / Package Number. It takes part of the value:
            // IsGetPartOfCopyFromValueWordBeforeText is True, with "-" as the before-text. Every
            // other extraction, prefix and remove flag is False, and all date offsets are 0.
            string xml1 = @"<Options><AddDays>0</AddDays><AddMonths>0</AddMonths><AddYears>0</AddYears><CopyFromCategoryName>File Metadata</CopyFromCategoryName><CopyFromTypeSystemName>Name</CopyFromTypeSystemName><CopyToCategoryName>User Defined</CopyToCategoryName><CopyToTypeSystemName>Package Number</CopyToTypeSystemName><IsGetPartOfCopyFromValue>True</IsGetPartOfCopyFromValue><GetPartOfCopyFromValueWordAfterText></GetPartOfCopyFromValueWordAfterText><GetPartOfCopyFromValueWordBeforeText>-</GetPartOfCopyFromValueWordBeforeText><GetPartOfCopyFromValueWordAfterWord></GetPartOfCopyFromValueWordAfterWord><GetPartOfCopyFromValueWordBeforeWord></GetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterWord>False</IsGetPartOfCopyFromValueWordAfterWord><IsGetPartOfCopyFromValueWordBeforeWord>False</IsGetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterText>False</IsGetPartOfCopyFromValueWordAfterText><IsGetPartOfCopyFromValueWordBeforeText>True</IsGetPartOfCopyFromValueWordBeforeText><IsCopyFromFileContents>False</IsCopyFromFileContents><IsCopyFromGetNumbersOnly>False</IsCopyFromGetNumbersOnly><IsCopyFromDataSource>False</IsCopyFromDataSource><CopyFromDataSourceName></CopyFromDataSourceName><PrefixTextWith></PrefixTextWith><IsPrefixTextWith>False</IsPrefixTextWith><IsRemoveExistingProperties>False</IsRemoveExistingProperties></Options>";
            // The option is tied to action1 through its ActionId, which was assigned when the
            // action was created above.
            var option1 = WorkflowActionOptionService.CreateWorkflowActionOption(optionEnum1.ActionOptionEnumId, xml1,  action1.ActionId);
            action1.WorkflowActionOptionCollection.Add(option1);

            //AddAction 2
            var actionEnum2 = waes.GetByName("Update property values on document");

            var action2 = WorkflowActionService.CreateWorkflowAction(workflow.WorkflowId, actionEnum2.ActionEnumId, null);
            workflow.WorkflowActionCollection.Add(action2);

            var optionEnum2 = weos.GetByName("Copy Rule");

            // The source is the same file Name, but the target is Date Received. This rule instead
            // sets IsGetPartOfCopyFromValueWordAfterText True with "-" as the after-text, and
            // IsCopyFromGetNumbersOnly True.
            string xml2 = @"<Options><AddDays>0</AddDays><AddMonths>0</AddMonths><AddYears>0</AddYears><CopyFromCategoryName>File Metadata</CopyFromCategoryName><CopyFromTypeSystemName>Name</CopyFromTypeSystemName><CopyToCategoryName>User Defined</CopyToCategoryName><CopyToTypeSystemName>Date Received</CopyToTypeSystemName><IsGetPartOfCopyFromValue>True</IsGetPartOfCopyFromValue><GetPartOfCopyFromValueWordAfterText>-</GetPartOfCopyFromValueWordAfterText><GetPartOfCopyFromValueWordBeforeText></GetPartOfCopyFromValueWordBeforeText><GetPartOfCopyFromValueWordAfterWord></GetPartOfCopyFromValueWordAfterWord><GetPartOfCopyFromValueWordBeforeWord></GetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterWord>False</IsGetPartOfCopyFromValueWordAfterWord><IsGetPartOfCopyFromValueWordBeforeWord>False</IsGetPartOfCopyFromValueWordBeforeWord><IsGetPartOfCopyFromValueWordAfterText>True</IsGetPartOfCopyFromValueWordAfterText><IsGetPartOfCopyFromValueWordBeforeText>False</IsGetPartOfCopyFromValueWordBeforeText><IsCopyFromFileContents>False</IsCopyFromFileContents><IsCopyFromGetNumbersOnly>True</IsCopyFromGetNumbersOnly><IsCopyFromDataSource>False</IsCopyFromDataSource><CopyFromDataSourceName></CopyFromDataSourceName><PrefixTextWith></PrefixTextWith><IsPrefixTextWith>False</IsPrefixTextWith><IsRemoveExistingProperties>False</IsRemoveExistingProperties></Options>";
            var option2 = WorkflowActionOptionService.CreateWorkflowActionOption(optionEnum2.ActionOptionEnumId, xml2, action2.ActionId);
            action2.WorkflowActionOptionCollection.Add(option2);

            // The saver receives the current session and the fully assembled workflow, including
            // its trigger option, both actions and their options.
            WorkflowSaver wfs = new WorkflowSaver(DesktopContextBase.CurrentSession, workflow);
            wfs.Run();
        }
    }
}
