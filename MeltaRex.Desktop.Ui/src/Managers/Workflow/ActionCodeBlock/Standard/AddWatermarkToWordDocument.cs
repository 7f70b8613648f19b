/*
 * Processes Word documents kept in the document system for the watermark workflow action. It runs
 * after a document is saved, after an index changes or after indexes are saved. RunCodeBlock
 * requires both the Built_In_watermark_name and the Built_In_Building_Blocks_dotx_path options,
 * gathers the trigger's documents and keeps .docx and .doc files. AddWatermarkToDocuments re-reads
 * each record, copies its file to a temporary path and processes it in a hidden Word instance. It
 * then stores the file back twice, once through the document manager and once through a
 * transactional updater. AddWatermarkToDocumentPath opens the file and reads the first section's
 * primary header; unless the name is blank or NONE it attaches the building-blocks template, and
 * it always closes the document with changes saved.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Office;
using MeltaRex.Domain.Search;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using Microsoft.Office.Interop.Word;
using WorkflowActionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionEnumList;
using WorkflowActionOptionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using ZendaRex.Helper.Files;
using Document = MeltaRex.Domain.Docs.Entities.Doc;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    internal class AddWatermarkToWordDocument : ActionClass
    {
        internal AddWatermarkToWordDocument()
        {
            WorkflowActionEnumData = WorkflowActionEnumList.Add_watermark_to_word_document;
            this.Name = "Add Watermark To Word Document";
        }
        /// <summary>
        /// Returns null in every case. The trigger check comes first, then both options are looked
        /// up; either one missing throws a WorkflowException, but blank values are not rejected
        /// here.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            DesktopContextBase.CurrentSession.UiController.Log("***Start workflow action: " + Name, ConsoleTypeEnum.Debug);
            if (!CheckTriggersAreCompatible(trigger)) return null;
            if (ActionOptionList.Count == 0)
                throw new WorkflowException("Missing workflow action options");

            var option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Built_In_watermark_name);
            if (option == null)
                throw new WorkflowException("builtInWaterMarkName does not exist");

            var optionProjectFile = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Built_In_Building_Blocks_dotx_path);
            if (optionProjectFile == null)
                throw new WorkflowException("Built_In_Building_Blocks_dotx_path does not exist");

            var documents = new List<Document> { };
            // Documents come from the trigger: the one saved document, the changed documents, or
            // the filtered list of an indexes-saved trigger.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            else if (trigger is AfterIndexChangedTriggerClass)
                documents = ((AfterIndexChangedTriggerClass)trigger).DocumentsChanged;
            else if (trigger is AfterIndexesSavedTriggerClass)
                documents = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();
            if (documents == null) return null;
            // Only .DOCX and .DOC pass after upper-casing, so "Letter.Docx" is kept and
            // "Letter.dotx" is dropped.
            documents = documents.FindAll(val => Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOCX" || Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOC");
            if (documents.Count == 0) return null;
            // The building-blocks path is passed before the watermark name, matching the parameter
            // order of AddWatermarkToDocuments.
            AddWatermarkToDocuments(documents, optionProjectFile.Value, option.Value);
            return null;
        }

        private void AddWatermarkToDocuments(List<Document> documents, string buildInBuildingBlocksPath, string builtInWaterMarkName)
        {
            var errList = new StringBuilder();
            var progressBar = new UiProgressBar();
            progressBar.ShowLoadingDialog(null, "Updating word watermark...");
            try
            {
                var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                foreach (var document2 in documents)
                {

                    // Each record is read again by ID, and a record that is not found is skipped
                    // without touching its file.
                    var document = docManager.Read_Document_Info_ByID(document2.Document_ID, null);
                    if (document == null)
                        continue;
                    string path = Path.GetTempFileName();
                    try
                    {
                        var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // path becomes the location the manager returns, so the finally block
                        // deletes the file that was written.
                        path = manager.Read_Document_Data_ToDisk_AcceptsTemplates(document, path, 0, null, null);
                        // Word errors are collected in errList, so the two write-backs below run
                        // for every file that was read.
                        AddWatermarkToDocumentPath(document.Original_File_Name, path, buildInBuildingBlocksPath, builtInWaterMarkName, errList);
                        manager.UpdateDocumentDataFromDisk(null, document, path, 0, false, false, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                        // After the manager's update, the same file is written again through
                        // DocDataUpdater_WithTrans, stamped with the current local time.
                        var docDataUpdater = new Domain.DocData.UseCases.DocDataUpdater_WithTrans(DesktopContextBase.CurrentSession, DateTime.Now, document, path, 0, false, false);
                        docDataUpdater.Execute();
                    }
                    finally
                    {
                        FilesUtility.TryDeleteFileOnDisk(path);
                    }
                }
                // Collected errors are shown together once the loop ends, and the loading dialog
                // is closed in the finally block either way.
                if (errList.Length > 0)
                    MessageManager.Show_Information(errList.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                progressBar.Close();
            }
        }

        private void AddWatermarkToDocumentPath(string originalFilename, string path, string buildInBuildingBlocksPath, string builtInWaterMarkName, StringBuilder errorList)
        {
            object showWatermark;
            object watermarkName;
            object templatePath;
            object miss = Missing.Value;
            _Application application = null;
            _Document document = null;
            try
            {
                Debug.WriteLine("start watermark");
                // A new Word instance is started for each file and kept hidden; it is quit and
                // released in the finally block.
                application = new Microsoft.Office.Interop.Word.Application();
                application.Visible = false;
                var documents = application.Documents;
                object fileName ;
                object confirmConversions;
                object readOnly;
                object addToRecentFiles;
                object passwordDocument;
                object passwordTemplate;
                object revert;
                object writePasswordDocument;
                object writePasswordTemplate;
                object format;
                object encoding;
                object visible;
                object openAndRepair;
                object documentDirection;
                object noEncodingDialog;
                object xmlTransform;
                // Documents.Open takes every argument by ref as an object. Only the file name is
                // set, and Type.Missing leaves every other argument at Word's default.
                fileName = path;
                confirmConversions = Type.Missing;
                readOnly = Type.Missing;
                addToRecentFiles = Type.Missing;
                passwordDocument = Type.Missing;
                passwordTemplate = Type.Missing;
                revert = Type.Missing;
                writePasswordDocument = Type.Missing;
                writePasswordTemplate = Type.Missing;
                format = Type.Missing;
                encoding = Type.Missing;
                visible = Type.Missing;
                openAndRepair = Type.Missing;
                documentDirection = Type.Missing;
                noEncodingDialog = Type.Missing;
                xmlTransform = Type.Missing;
                document = documents.Open(ref fileName, ref confirmConversions, ref readOnly, ref addToRecentFiles, ref passwordDocument, ref passwordTemplate, ref revert, ref writePasswordDocument, ref writePasswordTemplate, ref format, ref encoding, ref visible, ref openAndRepair, ref documentDirection, ref noEncodingDialog, ref xmlTransform);
                const bool flag = true;
                showWatermark = flag;
                watermarkName = builtInWaterMarkName;
                templatePath = buildInBuildingBlocksPath;
                Debug.WriteLine(builtInWaterMarkName);
                // Word collections start at 1, so this is the primary header of the first section.
                var header = document.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
                // A blank name or "NONE" takes this branch, which only logs how many shapes the
                // header holds.
                if (string.IsNullOrWhiteSpace(builtInWaterMarkName) || builtInWaterMarkName == "NONE")
                {
                    Debug.WriteLine("header shapes count = " + header.Shapes.Count);
                    if (header.Shapes.Count > 0)
                    {

                    }
                }
                else
                {
                    Debug.WriteLine("add watermark");
                    var range = header.Range;
                    // The template is attached by setting AttachedTemplate to the configured path,
                    // passed by ref as an object, and is then read back as a Template.
                    document.set_AttachedTemplate(ref templatePath);
                    var attachedTemplate = document.get_AttachedTemplate() as Template;
                    if (attachedTemplate != null)
                    {

                    }
                }

                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception exception)
            {
                // The exception goes to the error log and is also added to errorList as the
                // original file name, a space and the message.
                MessageManager.Write_Error(exception);
                System.Threading.Thread.Sleep(1000);
                errorList.AppendLine(originalFilename + " " + exception.Message);
            }
            finally
            {
                if (document != null)
                {
                    // wdSaveChanges saves the document as it closes, including after an exception,
                    // as long as the file had opened.
                    object saveChanges = WdSaveOptions.wdSaveChanges;
                    object originalFormat = Missing.Value;
                    object routeDocument = Missing.Value;
                    document.Close(ref saveChanges, ref originalFormat, ref routeDocument);
                    // The document is closed and passed to OfficeHelper.ReleaseObject before Word
                    // itself is quit and passed there too.
                    OfficeHelper.ReleaseObject(document);

                }
                if (application != null)
                {
                    object saveChanges = Missing.Value;
                    object originalFormat = Missing.Value;
                    object routeDocument = Missing.Value;
                    application.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                    OfficeHelper.ReleaseObject(application);
                }
            }
        }

        /// <summary>
        /// Accepts the index-changed, document-saved and indexes-saved triggers, matching the three
        /// cases RunCodeBlock reads documents from.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (trigger is AfterIndexChangedTriggerClass || trigger is AfterSavingADocumentIntoPelsaRioTrigger || trigger is AfterIndexesSavedTriggerClass)
                return true;
            return false;
        }
    }

}
