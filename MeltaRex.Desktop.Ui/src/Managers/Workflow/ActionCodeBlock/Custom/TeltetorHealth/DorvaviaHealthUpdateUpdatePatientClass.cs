/*
 * Runs after a document is saved and either updates an existing patient file document or creates a
 * new one from a Windows file found by MRN. RunCodeBlock stores the trigger first, because
 * GetFilePath logs through it. It then reads the saved document and builds two search criteria
 * from it: its MRN and TYPE "PATIENT FILE". Next it resolves the disk file from the action's
 * "Windows file matches this pattern" option. If the search finds a document, that document is
 * updated with the file. Otherwise a new document is inserted under node 19 with MRN, PATIENT
 * NAME, COMPARTMENTS and TYPE indexes, and a second custom action is run on it. Each failed step
 * ends the run with null, usually after a message to the user.
 */
namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.TeltetorHealth
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Domain.ComFileIn;
    using Domain.ConsoleDisplay;
    using Domain.Context;
    using Domain.Docs.Entities;
    using Domain.Docs.UseCases;
    using Domain.Managers;
    using Domain.PropValues.Entities;
    using Domain.SearchCriteria;
    using Domain.Workflow;
    using Domain.Workflow.Engine;
    using Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
    using ZendaRex.Helper.Folder;
    using NetTiers.Entities;
    using Context;
    using Managers.AddFiles;
    using Managers.FormManagement;

    internal class DorvaviaHealthUpdateUpdatePatientClass : ActionClass
    {
        /// <summary>
        /// Set at the start of RunCodeBlock; GetFilePath reads _trigger._session, so calling it
        /// before RunCodeBlock throws NullReferenceException.
        /// </summary>
        private TriggerClass _trigger;

        internal DorvaviaHealthUpdateUpdatePatientClass()
        {
            this.WorkflowActionEnumData = WorkflowActionEnumList.Dorvavia_Health_Update_Patient;
            this.Name = "Dorvavia Health Update Patient";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            _trigger = trigger;
            // The null-conditional call skips logging when the session has no UI controller.
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            if (!CheckTriggerIsCorrectClass(trigger)) return null;

            var documentInfoAdded = GetDocumentInfoAddedFromTrigger(trigger);
            if (documentInfoAdded == null) return null;
            // A saved document without any index values is ignored.
            if (documentInfoAdded.PropValueAndTypes.Count is 0) return null;

            var searchCriteriaList = GetSearchCriteriaFromDocumentInfoAdded(documentInfoAdded);
            // The criteria method returns null when the MRN is missing and otherwise exactly two
            // entries, so any other count stops the run.
            if (searchCriteriaList == null || searchCriteriaList.Count != 2) return null;

            // The disk file is resolved before the search, so a missing or ambiguous file stops
            // the run before any document is touched.
            var filePath = GetFilePathThatMatchesFilePattern(documentInfoAdded, ActionOptionList);
            if (string.IsNullOrWhiteSpace(filePath)) return null;

            var documentToUpdate = GetDocumentToUpdateFromSearch(searchCriteriaList);
            if (documentToUpdate != null)
            {
                if (UpdateFile(documentToUpdate.Document_ID, filePath))
                    Managers.MessageManager.Show_Information("Patient file updated successfully.");
                else
                    Managers.MessageManager.Show_Information("Error updating patient file.");
            }
            else
            {
                var blDocumentManager = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
                // The new document's path comes from the owner name of node 19, the same node ID
                // later given to the inserter.
                var nodePath = blDocumentManager.Read_Group_Owner_Name_From_NodeID(19);

                // These are the non-static, user-defined property types with View access;
                // AddNewIndex receives them for each index it adds.
                var propTypeSystemNames = blDocumentManager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, Domain.PropTypes.PropType.Static_Type_Enum.NON_STATIC, null, null, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, false);
                // make document info for new document
                var documentNew = Domain.Docs.Entities.Doc.CreateDoc(DesktopContextBase.CurrentSession, filePath, filePath, nodePath, DesktopContextBase.CurrentSession.Current_User_ID, null, null, null, null,
                    userLoginName: DesktopContextBase.CurrentSession.Current_User_Login_Name);

                // Both Find calls below return null when the index is absent; MRN is already known
                // to exist from the search step, but PATIENT NAME is not, so it is added only when present.
                var mrnPropValue = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "MRN");
                TeltetorHelper.AddNewIndex(documentNew, "MRN", mrnPropValue.Value_Display_Name, propTypeSystemNames);

                var patientNamePropValue = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "PATIENT NAME");
                if (patientNamePropValue != null)
                    TeltetorHelper.AddNewIndex(documentNew, "PATIENT NAME", patientNamePropValue.Value_Display_Name, propTypeSystemNames);

                // Setting TYPE to "PATIENT FILE" together with the MRN makes this new document
                // match the search criteria, so a later save with the same MRN updates it instead
                // of creating another.
                TeltetorHelper.AddNewIndex(documentNew, "COMPARTMENTS", "6. PATIENT LETTERS", propTypeSystemNames);

                TeltetorHelper.AddNewIndex(documentNew, "TYPE", "PATIENT FILE", propTypeSystemNames);

                var documentInfosList = new List<Doc>();
                documentInfosList.Add(documentNew);
                // create document
                var docInserter = new DocInserter_InitalVersion(DesktopContextBase.CurrentSession, documentNew.InsertFromPath, documentNew, 19,
                    Domain.ConstsToRefactor.Default_Buffer_Size, documentNew.Original_File_Name,
                    null, true, false, true, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                // Execute inserts the document before the custom action runs, so that action
                // receives a stored document.
                docInserter.Execute();

                var customAction = new DorvaviaHealthUpdateCustomDocumentIdClass();
                // AfterSavingADocumentIntoPelsaRioTrigger is a document trigger, so a new trigger is made for the new document
                var trigger1 = new AfterSavingADocumentIntoPelsaRioTrigger(documentNew, DesktopContextBase.CurrentSession);

                // The custom action's return value is not used.
                customAction.RunCodeBlock(trigger1);
                Managers.MessageManager.Show_Information("Patient file updated successfully.");
            }
            return null;
        }

        /// <summary>
        /// Update_Document is called with isNewDocument true and isRenameOnly false; only on
        /// success are the version history, document view and search windows refreshed so they show
        /// the new file.
        /// </summary>
        private bool UpdateFile(int documentId, string filePath)
        {
            bool isNewDocument = true;
            var isRenameOnly = false;
            IAddFileManager addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            if (addFileManager.Update_Document(isNewDocument, isRenameOnly, documentId, filePath, null))
            {
                FormManager.Refresh_Form_ToolWindow_FileVersionHistory();
                FormManager.Full_Refresh_Form_DockContent_DocumentView(true, true);
                FormManager.Full_Refresh_All_Form_DockContent_Search();
                return true;
            }

            return false;
        }

        private string GetFilePathThatMatchesFilePattern(Doc documentToUpdate, List<ActionOptionClass> ActionOptionList)
        {
            // A missing option throws instead of returning null, so the run ends with a
            // WorkflowException rather than a message.
            var actionOption = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Windows_file_matches_this_pattern);
            if (actionOption == null) throw new WorkflowException("Missing Windows_file_matches_this_pattern option");
            return GetFilePath(documentToUpdate, actionOption.Value);
        }

        private Doc GetDocumentToUpdateFromSearch(List<SearchCriteria> searchCriteriaList)
        {
            var blDocumentManager = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            var list = blDocumentManager.SelectDocumentInfoIdListBySearchCriteria(searchCriteriaList, false, 1, 1, false, false, true);

            // No match sends RunCodeBlock down the path that creates a new patient file document.
            if (list.Count == 0) return null;

            // With several matches the user is warned, but the first ID in the list is still
            // updated.
            if (list.Count > 1) Managers.MessageManager.Show_Information("Mulitple files in MeltaRex has the same MRN and is TYPE - PATIENT FILE. Make only one have TYPE - PAITENT FILE. The first file found will be updated.");

            // search found documet
            var document = blDocumentManager.Read_Document_Info_ByID(list[0]);

            return document;
        }

        /// <summary>
        /// Builds two EXACT criteria: the MRN index equal to the saved document's MRN value, and
        /// the TYPE index equal to "PATIENT FILE". A missing MRN value on the document gives a
        /// message and null, while a missing MRN or TYPE property type definition throws.
        /// </summary>
        private List<SearchCriteria> GetSearchCriteriaFromDocumentInfoAdded(Doc documentInfoAdded)
        {
            var returnList = new List<SearchCriteria>();
            var blDocumentManager = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // add mrn to search criteria
            var mrnPropValueAndType = documentInfoAdded.PropValueAndTypeUserDefined.Find(val => val.Property_Type_System_Name == "MRN");
            if (mrnPropValueAndType == null)
            {
                Managers.MessageManager.Show_Information("An MRN was not found on the added document. Therefore the patient file cannot be updated.");
                return null;
            }

            var mrnReadDocumentPropertyTypeByDisplayNameFromCache = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("MRN", Domain.PropTypes.PropType.Static_Type_Enum.ALL, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);

            if (mrnReadDocumentPropertyTypeByDisplayNameFromCache is null) throw new WorkflowException("index: MRN does not exist");

            var documentSearchCriteriaMrn = new SearchCriteria(DesktopContextBase.CurrentSession, mrnReadDocumentPropertyTypeByDisplayNameFromCache, "EXACT", mrnPropValueAndType.Value_Display_Name);
            returnList.Add(documentSearchCriteriaMrn);
            // add type PATIENT FILE to search criteria
            var typeReadDocumentPropertyTypeByDisplayNameFromCache = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache("TYPE", Domain.PropTypes.PropType.Static_Type_Enum.ALL, Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined);

            if (typeReadDocumentPropertyTypeByDisplayNameFromCache is null) throw new WorkflowException("index: TYPE does not exist");

            documentSearchCriteriaMrn = new SearchCriteria(DesktopContextBase.CurrentSession, typeReadDocumentPropertyTypeByDisplayNameFromCache, "EXACT", "PATIENT FILE");
            returnList.Add(documentSearchCriteriaMrn);

            return returnList;
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            // The cast depends on CheckTriggerIsCorrectClass having passed; any other trigger type
            // would throw InvalidCastException.
            var x = (AfterSavingADocumentIntoPelsaRioTrigger) trigger;
            return x.DocumentInfoAdded;
        }

        private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
        {
            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger)) return false;
            return true;
        }


        internal string GetFilePath(Doc documentInfoToUpdate, string pathPattern)
        {
            var pathWithoutFileName = Path.GetDirectoryName(pathPattern) + "\\";
            // Directory.GetFiles would throw for a missing folder, so the check is made first and
            // reported as an unconnected P drive.
            if (!Directory.Exists(pathWithoutFileName))
            {
                Managers.MessageManager.Show_Information("P Drive is not setup on this computer. Please get IT to connect it.");
                return null;
            }

            var filename = Path.GetFileName(pathPattern);
            if (string.IsNullOrWhiteSpace(pathPattern))
            {
                Managers.MessageManager.Show_Information("pathPattern does not exist");
                return null;
            }

            var documentPropValueAndTypesMrn = documentInfoToUpdate.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "MRN");
            var mrns = string.Empty;
            // The MRN entries are collected into one comma-separated string only for the log line
            // below.
            documentPropValueAndTypesMrn.ToList().ForEach(val => { mrns = mrns + val + ","; });
            _trigger._session.UiController?.Log("Patient MRNS found: " + mrns, ConsoleTypeEnum.Workflow);
            // Exactly one MRN entry with a non-blank value is required; zero or several give a
            // message and null.
            if (documentPropValueAndTypesMrn.Count != 1 || string.IsNullOrWhiteSpace(documentPropValueAndTypesMrn[0].Value_Display_Name))
            {
                Managers.MessageManager.Show_Information("There is either no MRN on this document or more than one. Cannot update patient file");
                return null;
            }
            // Spaces are removed first, so "12 34" becomes "1234" before the helper builds the
            // fragment that replaces [MRN].
            var mrn = TeltetorHelper.GetStringWithWildCardBetweenEachCharacter(documentPropValueAndTypesMrn[0].Value_Display_Name.Replace(" ", ""));
            // Upper-casing happens before the replace, so a token written in any case in the
            // option value still matches.
            filename = filename.ToUpper().Replace("[MRN]", mrn);
            _trigger._session.UiController?.Log("MRN search pattern: " + mrn, ConsoleTypeEnum.Workflow);
            // Only the top folder is searched; files in subfolders are never considered.
            var files = Directory.GetFiles(pathWithoutFileName, filename, SearchOption.TopDirectoryOnly);
            var fileNames = string.Empty;
            files.ToList().ForEach(val =>
            {
                fileNames = fileNames + val + ",";
            });
            _trigger._session.UiController?.Log("Files found: " + fileNames + " for mrn: " +
                                                documentPropValueAndTypesMrn[0].Value_Display_Name, ConsoleTypeEnum.Workflow);

            if (files.Length == 0)
            {
                // Yes repeats the whole lookup by calling the method again, so renamed files are
                // picked up; there is no limit on retries.
                if (DialogResult.Yes == Managers.MessageManager.Show_Question_YesNo("No patient file contains MRN: " + documentPropValueAndTypesMrn[0].Value_Display_Name + ". Please fix MRN for patient file or create one. Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }

            // Several matches are handled like none: the user may retry, otherwise the result is
            // null.
            if (files.Length > 1)
            {
                if (DialogResult.Yes == Managers.MessageManager.Show_Question_YesNo("Multiple patient files match MRN: " + documentPropValueAndTypesMrn[0].Value_Display_Name + ". Please fix patient file names. Do you wish to try again?"))
                    return GetFilePath(documentInfoToUpdate, pathPattern);
                return null;
            }

            return files[0];
        }
    }
}
