using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.EconnectCsv;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.LanraDor;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Email;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.Evtetro;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.ZenroMex;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.DRARIRO;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.BeldaRex;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.ActionCodeBlock;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.Torvavia;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Engine
{
    /// <summary>
    /// Builds runnable action code blocks from stored workflow rows for the desktop UI, mapping
    /// each stored action id to its concrete class.
    /// </summary>
    public class ActionManagerUiCore : ActionManager
    {
        /// <summary>
        /// Returns null when the stored action id has no case below, so callers must treat null as
        /// "skip this action" rather than as an error.
        /// </summary>
        public override WorkflowClass GetActionAndOptionListCodeBlock(int dbWorkflowActionEnumId, TList<WorkflowActionOption> dbWorkflowActionOptionList, NetTiers.Entities.Workflow workflow)
        {
            ActionClass action = null;
            // A stored id with no matching enum member still casts without error and simply falls
            // through every case, leaving the action null.
            switch ((WorkflowActionEnumList)dbWorkflowActionEnumId)
            {
                case WorkflowActionEnumList.AssignColourToParentPropertyIfSubPropertyEqualsValue: action = new AssignColourToParentPropertyIfSubPropertyEqualsValue(); break;
                case WorkflowActionEnumList.OpenDocument: action = new OpenDocument(); break;
                // Fully qualified because another type with the same short name is reachable
                // through the imported namespaces.
                case WorkflowActionEnumList.CreateEForm: action = new ActionCodeBlock.Standard.CreateEForm(); break;
                case WorkflowActionEnumList.VALMENEXShowNewUnit: action = new VALMENEXShowNewUnit(); break;
                case WorkflowActionEnumList.VALMENEXUnitReadyEmailAlert: action = new VALMENEXUnitReadyEmailAlert(); break;
                case WorkflowActionEnumList.VALMENEXAddTutorialTasksToUnit: action = new VALMENEXAddTutorialTasksToUnit(); break;
                case WorkflowActionEnumList.VALMENEXCreateNewUnit: action = new VALMENEXCreateNewUnit(); break;
                // Export actions that need the signed-in session get it at build time, so the
                // session must exist before any workflow is built.
                case WorkflowActionEnumList.EconnectCSVExport: action = new EconnectCsvExportAction(DesktopContextBase.CurrentSession); break;
                case WorkflowActionEnumList.DorvaviaHealthUpdateClientFileAfterAddingDocumnetAction: action = new DorvaviaHealthUpdateClientFileAfterAddingDocumentClass(); break;
                case WorkflowActionEnumList.DorvaviaHealthImportMasterSpreadsheetAndPatientFiles: action = new DorvaviaHealthImportMasterSpreadsheetAndPatientFilesClass(); break;
                case WorkflowActionEnumList.DorvaviaHealthUpdateCustomDocumentIdAction: action = new DorvaviaHealthUpdateCustomDocumentIdClass(); break;
                case WorkflowActionEnumList.DorvaviaHealthAddNewPatientAction: action = new DorvaviaHealthAddNewPatientClass(); break;
                case WorkflowActionEnumList.DorvaviaHealthUpdatePatientProperties: action = new DorvaviaHealthUpdateUpdatePatientClass(); break;
                // This action alone receives the owning workflow row, as its constructor requires
                // it.
                case WorkflowActionEnumList.FileEmail: action = new FileEmail(workflow); break;
                case WorkflowActionEnumList.MoveEmailToOutlookFolderAction: action = new MoveEmailToOutlookFolder(); break;
                case WorkflowActionEnumList.EvtetroImportIo7FilesToIo9: action = new EvtetroImportIo7FilesToIo9Class(); break;
                case WorkflowActionEnumList.EvtetroReplaceMaxFilesWithPdf: action = new EvtetroReplaceMaxFilesWithPdfClass(); break;
                case WorkflowActionEnumList.PopulateIndexesFromExternalDatasource: action = new PopulateIndexesFromExternalDatasource(); break;
                case WorkflowActionEnumList.LanraDorUMRNChecksumValidation: action = new LanraDorUMRNChecksumValidation(); break;
                case WorkflowActionEnumList.ImportIndexesFromXml: action = new ImportIndexesFromXml(); break;
                // The enum member and the class name differ on purpose or by mapping; change the
                // pairing here, not by renaming either side.
                case WorkflowActionEnumList.UpdatePropertyValuesFromParentDocument: action = new UpdatePropertyValuesOnDocument(); break;
                case WorkflowActionEnumList.ZenroMexExceptionReport: action = new ZenroMexExceptionReport(); break;
                case WorkflowActionEnumList.ZenroMexExceptionAutoCleanupAction: action = new ZenroMexExceptionAutoCleanup(); break;
                case WorkflowActionEnumList.EmailAlert: action = new EmailAlert(); break;
                case WorkflowActionEnumList.PopupAlert: action = new PopupAlert(); break;
                case WorkflowActionEnumList.AddFooterToWordDocumentAction: action = new AddFooterToWordDocument(); break;
                case WorkflowActionEnumList.AddWatermarkToWordDocumentAction: action = new AddWatermarkToWordDocument(); break;
                case WorkflowActionEnumList.AddHeaderToWordDocumentAction: action = new AddHeaderToWordDocument(); break;
                case WorkflowActionEnumList.AddFooterToExcelDocumentAction: action = new AddFooterToExcelDocument(); break;
                case WorkflowActionEnumList.AddWatermarkToExcelDocumentAction: action = new AddWatermarkToExcelDocument(); break;
                case WorkflowActionEnumList.CustomDocumentAction: action = new CustomDocumentIdForPropertyType(); break;
                case WorkflowActionEnumList.EmailSavedSearchResultsAction: action = new EmailSavedSearchResults(); break;
                case WorkflowActionEnumList.BeldaRexImportIo7props: action = new BeldaRexImportIo7Properties(); break;
                case WorkflowActionEnumList.DrariroAddGroupCodeToDocumentIfMeetsCriteria: action = new DrariroAddGroupCodeToDocumentIfMeetsCriteria(); break;
                case WorkflowActionEnumList.DRARIROSubDocumentTypeMove: action = new DrariroSubDocumentTypeMove(); break;
                case WorkflowActionEnumList.ReplaceDocumentsByFileNameAsDocId: action = new ReplaceDocumentsByFileNameAsDocId(); break;
                case WorkflowActionEnumList.VALMENEXEstimatedDateSetter: action = new VALMENEXEstimatedDateSetter(); break;
                case WorkflowActionEnumList.ReturnExternalDatasourceValues: action = new ReturnExternalDatasourceValues(); break;
                case WorkflowActionEnumList.TorvaviaExportToAttacheCSV:
                    action = new TorvaviaExportToAttacheCSV(DesktopContextBase.CurrentSession);
                    break;
            }

            // Options are attached only to a known action; an unknown id drops its options too.
            if (action == null) return null;

            // Options are added in the stored order, and GetActionOption never returns null, so
            // every stored option yields exactly one entry.
            foreach (WorkflowActionOption option in dbWorkflowActionOptionList)
            {
                ActionOptionClass o = GetActionOption(option);

                action.ActionOptionList.Add(o);
            }

            return action;
        }

        /// <summary>
        /// Maps one stored option row to its typed option class, passing the raw stored value and
        /// its type to the constructor for parsing.
        /// </summary>
        internal static ActionOptionClass GetActionOption(WorkflowActionOption dbWorkflowActionOption)
        {
            ActionOptionClass actionOption = null;
            // Unknown option ids are not rejected; they reach the default branch below.
            WorkflowActionOptionEnumList type = (WorkflowActionOptionEnumList)dbWorkflowActionOption.ActionOptionEnumId;
            switch (type)
            {
                case WorkflowActionOptionEnumList.OperationTypeCopyorMove:
                    actionOption = new OperationTypeCopyorMove(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.WindowsFileMatchesThisPattern:
                    actionOption = new WindowsFileMatchesThisPatternClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.IfMultipleWindowsFilesMatchThePatternNotifyUser:
                    actionOption = new IfMultipleWindowsFilesMatchThePatternNotifyUserClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.IfWindowsFileDoesNotExistNotifyUser:
                    actionOption = new IfWindowsFileDoesNotExistNotifyUserClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.SearchThatFindsPelsaRioDocumentToReplace:
                    actionOption = new SearchThatFindsPelsaRioDocumentToReplaceClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.MappingList:
                    actionOption = new MappingListClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.PropertyRule:
                    actionOption = new PropertyRuleClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.CopyPropertyToProperty:
                    actionOption = new CopyPropertyToPropertyClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.IfPropertyEqualsValueThenPropertyEqualsValue:
                    actionOption = new IfPropertyEqualsValueThenPropertyEqualsValue(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.SetPropertyRule:
                    actionOption = new SetPropertyRule(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.AddAllPropertiesWhichContainPropertyDetail:
                    actionOption = new AddAllPropertiesWhichContainPropertyDetail(dbWorkflowActionOption.Value, type);
                    break;
                // Any option type without a dedicated class, including ids outside the enum,
                // becomes a plain ActionOptionClass holding the raw value, so new option types
                // work without a case here.
                default:
                    actionOption = new ActionOptionClass(dbWorkflowActionOption.Value, type);
                    break;
            }

            return actionOption;
        }
    }
}
