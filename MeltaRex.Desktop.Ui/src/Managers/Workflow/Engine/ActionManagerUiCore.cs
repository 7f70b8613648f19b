/*
 * Turns stored workflow action records into runnable action objects for the desktop UI. An action
 * enum id picks a concrete ActionClass, and each stored option record on that action becomes a
 * typed option object that is appended, in order, to the action's option list.
 * GetActionAndOptionListCodeBlock is the override the engine calls once per stored action while it
 * assembles a workflow, and it calls GetActionOption for every option record. An unrecognised
 * action id gives null, which the caller takes as "skip this action". An unrecognised option id
 * still gives a plain ActionOptionClass, so every option record always produces an option.
 */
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
    /// UI-side ActionManager: it supplies the concrete action and option types that the engine
    /// cannot build on its own.
    /// </summary>
    public class ActionManagerUiCore : ActionManager
    {
        /// <summary>
        /// Casting the int to WorkflowActionEnumList never throws, so an id with no matching case
        /// passes through the switch with action still null. The workflow entity is used only by
        /// the File_Email case.
        /// </summary>
        public override WorkflowClass GetActionAndOptionListCodeBlock(int dbWorkflowActionEnumId, TList<WorkflowActionOption> dbWorkflowActionOptionList, NetTiers.Entities.Workflow workflow)
        {
            // Starting at null is what lets the check after the switch tell a matched id from an
            // unmatched one.
            ActionClass action = null;
            switch ((WorkflowActionEnumList)dbWorkflowActionEnumId)
            {
                case WorkflowActionEnumList.Assign_colour_to_parent_property_if_sub_property_equals_value: action = new AssignColourToParentPropertyIfSubPropertyEqualsValue(); break;
                case WorkflowActionEnumList.Open_document: action = new OpenDocument(); break;
                case WorkflowActionEnumList.Create_eForm: action = new ActionCodeBlock.Standard.CreateEForm(); break;
                case WorkflowActionEnumList.VALMENEX_Show_New_Unit: action = new VALMENEXShowNewUnit(); break;
                case WorkflowActionEnumList.VALMENEX_Unit_Ready_E_Mail_Alert: action = new VALMENEXUnitReadyEmailAlert(); break;
                case WorkflowActionEnumList.VALMENEX_Add_Tutorial_Tasks_To_Unit: action = new VALMENEXAddTutorialTasksToUnit(); break;
                case WorkflowActionEnumList.VALMENEX_Create_New_Unit: action = new VALMENEXCreateNewUnit(); break;
                // This action and the Attache CSV export are built with the current desktop
                // session. Every other case uses a parameterless constructor.
                case WorkflowActionEnumList.EConnect_export_to_CSV: action = new EconnectCsvExportAction(DesktopContextBase.CurrentSession); break;
                case WorkflowActionEnumList.Dorvavia_Health_Update_Client_File_After_Adding_Document: action = new DorvaviaHealthUpdateClientFileAfterAddingDocumentClass(); break;
                case WorkflowActionEnumList.Dorvavia_Health_Import_Master_Spreadsheet_And_Patient_Files: action = new DorvaviaHealthImportMasterSpreadsheetAndPatientFilesClass(); break;
                case WorkflowActionEnumList.Dorvavia_Health_Update_Custom_Document_Id: action = new DorvaviaHealthUpdateCustomDocumentIdClass(); break;
                case WorkflowActionEnumList.Dorvavia_Health_Add_New_Patient: action = new DorvaviaHealthAddNewPatientClass(); break;
                case WorkflowActionEnumList.Dorvavia_Health_Update_Patient: action = new DorvaviaHealthUpdateUpdatePatientClass(); break;
                // FileEmail is the only action given the workflow entity itself.
                case WorkflowActionEnumList.File_Email: action = new FileEmail(workflow); break;
                case WorkflowActionEnumList.Move_Email_To_Outlook_Folder: action = new MoveEmailToOutlookFolder(); break;
                case WorkflowActionEnumList.Evtetro_replace_io9_files_with_io7: action = new EvtetroImportIo7FilesToIo9Class(); break;
                case WorkflowActionEnumList.Evtetro_replace_max_files_with_pdf: action = new EvtetroReplaceMaxFilesWithPdfClass(); break;
                case WorkflowActionEnumList.Populate_indexes_from_external_datasource: action = new PopulateIndexesFromExternalDatasource(); break;
                case WorkflowActionEnumList.LanraDor_UMRN_Checksum_Validation: action = new LanraDorUMRNChecksumValidation(); break;
                case WorkflowActionEnumList.Import_indexes_from_xml: action = new ImportIndexesFromXml(); break;
                case WorkflowActionEnumList.Update_property_values_on_document: action = new UpdatePropertyValuesOnDocument(); break;
                case WorkflowActionEnumList.ZenroMex_Exception_Report: action = new ZenroMexExceptionReport(); break;
                case WorkflowActionEnumList.ZenroMex_Exception_Auto_Cleanup: action = new ZenroMexExceptionAutoCleanup(); break;
                case WorkflowActionEnumList.E_Mail_Alert: action = new EmailAlert(); break;
                case WorkflowActionEnumList.Popup_Alert: action = new PopupAlert(); break;
                case WorkflowActionEnumList.Add_footer_to_word_document: action = new AddFooterToWordDocument(); break;
                case WorkflowActionEnumList.Add_watermark_to_word_document: action = new AddWatermarkToWordDocument(); break;
                case WorkflowActionEnumList.Add_header_to_word_document: action = new AddHeaderToWordDocument(); break;
                case WorkflowActionEnumList.Add_footer_to_excel_document: action = new AddFooterToExcelDocument(); break;
                case WorkflowActionEnumList.Add_watermark_to_excel_document: action = new AddWatermarkToExcelDocument(); break;
                case WorkflowActionEnumList.Custom_Document_Id_For_Property_Type: action = new CustomDocumentIdForPropertyType(); break;
                case WorkflowActionEnumList.E_Mail_Saved_Search_Results: action = new EmailSavedSearchResults(); break;
                case WorkflowActionEnumList.Renbedor_Import_Properties_For_IO7: action = new BeldaRexImportIo7Properties(); break;
                case WorkflowActionEnumList.Drariro_Add_Group_Code_To_Document_If_Meets_Criteria: action = new DrariroAddGroupCodeToDocumentIfMeetsCriteria(); break;
                case WorkflowActionEnumList.Drariro_Sub_Document_Type_Move: action = new DrariroSubDocumentTypeMove(); break;
                case WorkflowActionEnumList.Replace_Documents_By_FileName_As_DocId: action = new ReplaceDocumentsByFileNameAsDocId(); break;
                case WorkflowActionEnumList.VALMENEX_Estimated_Date_Setter: action = new VALMENEXEstimatedDateSetter(); break;
                // Same pattern as the other cases, spread over several lines; the export is tied
                // to DesktopContextBase.CurrentSession as it is at the moment of the build.
                case WorkflowActionEnumList.TORVAVIA_Export_to_Attache_CSV:
                    action = new TorvaviaExportToAttacheCSV(DesktopContextBase.CurrentSession);
                    break;
            }

            // Returning here skips option building for unsupported actions; BuildWorkflowList in
            // the engine manager then leaves the null out of the workflow list.
            if (action == null) return null;

            // Options are added in the order the collection yields them, one per record, with
            // duplicates kept. An empty collection adds nothing to the list. A null collection
            // would make the foreach throw.
            foreach (WorkflowActionOption option in dbWorkflowActionOptionList)
            {
                // GetActionOption never returns null, so every record adds a usable entry.
                ActionOptionClass o = GetActionOption(option);

                action.ActionOptionList.Add(o);
            }

            return action;
        }

        /// <summary>
        /// Static and internal, so other code in this assembly can parse a single option record
        /// without creating a manager. Each branch passes the raw stored Value string together with
        /// the resolved enum, and the option class interprets that string itself.
        /// </summary>
        internal static ActionOptionClass GetActionOption(WorkflowActionOption dbWorkflowActionOption)
        {
            ActionOptionClass actionOption = null;
            // The enum is worked out once, used to choose a branch, and also handed to the
            // constructor so the option object carries its own kind.
            WorkflowActionOptionEnumList type = (WorkflowActionOptionEnumList)dbWorkflowActionOption.ActionOptionEnumId;
            switch (type)
            {
                // File-handling options: copy or move, a file pattern, and how to notify the user
                // when several files or no file match.
                case WorkflowActionOptionEnumList.Operation_Type_Copy_or_Move:
                    actionOption = new OperationTypeCopyorMove(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.Windows_file_matches_this_pattern:
                    actionOption = new WindowsFileMatchesThisPatternClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.If_multiple_windows_files_match_the_pattern_notify_user:
                    actionOption = new IfMultipleWindowsFilesMatchThePatternNotifyUserClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.If_windows_file_does_not_exist_notify_user:
                    actionOption = new IfWindowsFileDoesNotExistNotifyUserClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.Search_that_finds_PelsaRio_document_to_replace:
                    actionOption = new SearchThatFindsPelsaRioDocumentToReplaceClass(dbWorkflowActionOption.Value, type);
                    break;
                // A mapping list, like the options above, is parsed by its own class from the same
                // stored Value string.
                case WorkflowActionOptionEnumList.Mapping_list:
                    actionOption = new MappingListClass(dbWorkflowActionOption.Value, type);
                    break;
                // This case and the Copy, If, Set and Add-All rule cases below each get a
                // dedicated rule class instead of the generic option.
                case WorkflowActionOptionEnumList.Property_rule:
                    actionOption = new PropertyRuleClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.Copy_Rule:
                    actionOption = new CopyPropertyToPropertyClass(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.If_Rule:
                    actionOption = new IfPropertyEqualsValueThenPropertyEqualsValue(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.Set_Rule:
                    actionOption = new SetPropertyRule(dbWorkflowActionOption.Value, type);
                    break;
                case WorkflowActionOptionEnumList.Add_All_Properties_Which_Contain_Property_Detail_Rule:
                    actionOption = new AddAllPropertiesWhichContainPropertyDetail(dbWorkflowActionOption.Value, type);
                    break;
                // Fallback: any option id without a dedicated class still becomes a generic
                // ActionOptionClass that keeps the raw value and type, so the action never sees a
                // null option.
                default:
                    actionOption = new ActionOptionClass(dbWorkflowActionOption.Value, type);
                    break;
            }

            // The same instance is returned that the switch built; no further processing is done
            // here.
            return actionOption;
        }
    }
}
