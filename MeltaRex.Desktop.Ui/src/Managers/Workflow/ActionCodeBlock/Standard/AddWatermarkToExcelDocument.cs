/*
 * Puts a built-in draft image into the centre header of every worksheet, or clears that header, in
 * Excel workbooks kept in the document system. It runs when a workflow fires after a document is
 * saved, after an index changes or after indexes are saved. RunCodeBlock checks the trigger and
 * the Built_In_watermark_name option, gathers the trigger's documents and keeps .xlsx and .xls
 * files. AddWatermarkToDocuments re-reads each record, copies its file to a temporary path, has
 * AddWatermarkToDocumentPath change it in Excel and stores it back. The image comes from an
 * embedded resource that GetTempDraftImageLocation writes to a temporary file; that file is
 * deleted after each workbook. Excel errors are listed and shown once at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZendaRex.Helper.Conversion;
using ZendaRex.Helper.Files;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Services;
using WorkflowActionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionEnumList;
using WorkflowActionOptionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Resources.Properties;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;

using Document = MeltaRex.Domain.Docs.Entities.Doc;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    internal partial class AddWatermarkToExcelDocument : ActionClass 
    {
        private const string CenterMiddlePlaceHolder = "&C\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n&G";
        internal AddWatermarkToExcelDocument()
        {
            WorkflowActionEnumData = WorkflowActionEnumList.Add_watermark_to_excel_document;
            this.Name = "Add Watermark To Excel Document";
        }
        public override object RunCodeBlock(TriggerClass trigger)
        {
            // The start is logged before the trigger check, so it appears even when the action
            // then does nothing.
            DesktopContextBase.CurrentSession.UiController.Log("***Start workflow action: " + Name, Domain.ConsoleDisplay.ConsoleTypeEnum.Debug);
            if (!CheckTriggersAreCompatible(trigger)) return null;
            if (ActionOptionList.Count == 0)
                throw new WorkflowException("Missing workflow action options");

            // Only the option's presence is checked here. A blank value passes and later means the
            // header is cleared rather than filled.
            var option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Built_In_watermark_name);
            if (option == null)
                throw new WorkflowException("builtInWaterMarkName does not exist");

            var documents = new List<Document> { };
            // Each of the three accepted triggers supplies its documents in its own way, and an
            // index-changed trigger hands over its changed documents directly.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            else if (trigger is AfterIndexChangedTriggerClass)
                documents = ((AfterIndexChangedTriggerClass)trigger).DocumentsChanged;
            else if (trigger is AfterIndexesSavedTriggerClass)
                documents = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();
            if (documents == null) return null;
            // Upper-casing makes the match ignore case: "Sheet.XLS" and "sheet.xls" both pass,
            // while "sheet.csv" does not.
            documents = documents.FindAll(val => Path.GetExtension(val.Original_File_Name).ToUpper() == ".XLSX" || Path.GetExtension(val.Original_File_Name).ToUpper() == ".XLS");
            if (documents.Count == 0) return null;
            AddWatermarkToDocuments(documents, option.Value);
            return null;
        }

        private void AddWatermarkToDocuments(List<Document> documents, string builtInWaterMarkName)
        {
            var errList = new System.Text.StringBuilder();
            var progressBar = new UiProgressBar();
            progressBar.ShowLoadingDialog(null, "Updating excel watermark...");
            try
            {
                var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                foreach (var document2 in documents)
                {
                    
                    // The record is re-read by ID so the stored version is used, and records that
                    // are not found are skipped.
                    var document = docManager.Read_Document_Info_ByID(document2.Document_ID, null);
                    if (document == null)
                        continue;
                    string path = Path.GetTempFileName();
                    try
                    {
                        var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // path takes the returned location, so the finally block deletes the file
                        // that was written and read back.
                        path = manager.Read_Document_Data_ToDisk_AcceptsTemplates(document, path, 0, null, null);
                        // Excel errors are collected rather than thrown, so the update below still
                        // runs for this file.
                        AddWatermarkToDocumentPath(path, builtInWaterMarkName, errList);
                        manager.UpdateDocumentDataFromDisk(null, document, path, 0, false, false, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    }
                    finally
                    {
                        FilesUtility.TryDeleteFileOnDisk(path);
                    }
                }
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

        /// <summary>
        /// Opens the workbook in Excel: a name that is blank or "NONE" clears the centre header of
        /// every worksheet, any other name puts the draft image there. A failure, such as no Excel
        /// on the machine, is listed against the file.
        /// </summary>
        private void AddWatermarkToDocumentPath(string path, string builtInWaterMarkName, System.Text.StringBuilder errorList)
        {
            dynamic excelApp = null;
            dynamic workbook = null;
            string imagePath = null;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                workbook = excelApp.Workbooks.Open(path);
                // For example, a name of "NONE" or "  " sets isRemove, so no image is extracted
                // and each centre header becomes empty; "Draft" or any other text adds the image.
                bool isRemove = string.IsNullOrWhiteSpace(builtInWaterMarkName) || builtInWaterMarkName == "NONE";
                if (!isRemove) imagePath = GetTempDraftImageLocation();
                foreach (dynamic worksheet in workbook.Worksheets)
                {
                    // The picture file is set before the header text because the &G code in a
                    // header shows the picture assigned to CenterHeaderPicture.
                    if (!isRemove) worksheet.PageSetup.CenterHeaderPicture.Filename = imagePath;
                    worksheet.PageSetup.CenterHeader = isRemove ? "" : "&G";
                }
                workbook.Save();
            }
            catch (Exception ex)
            {
                errorList.AppendLine(path + ": " + ex.Message);
            }
            finally
            {
                if (workbook != null) workbook.Close(false);
                if (excelApp != null) excelApp.Quit();
                // The temporary image is deleted last, after the workbook is closed and Excel has
                // quit.
                if (imagePath != null) FilesUtility.TryDeleteFileOnDisk(imagePath);
            }
        }

        /// <summary>
        /// Copies the embedded draft image to a new temporary file and returns its path, which the
        /// caller deletes. A missing resource throws, and AddWatermarkToDocumentPath catches that
        /// and lists it for the file.
        /// </summary>
        private string GetTempDraftImageLocation()
        {
            var assembly = Assembly.GetAssembly(typeof(MeltaRex.Desktop.Resources.Properties.Resources));
            var info = ResourceGetter.RootNamespace + ".Resources.Watermarks.Draft.jpg";
            var png = assembly.GetManifestResourceStream(info);
            if (png == null) throw new Exception("cant find resource.");
            var filename = Path.GetTempFileName();
            using (var stream = File.Create(filename))
            {
                png.CopyTo(stream);
            }
            return filename;

        }

        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            // Accepts the index-changed, document-saved and indexes-saved triggers; RunCodeBlock
            // returns null for any other.
            if (trigger is AfterIndexChangedTriggerClass || trigger is AfterSavingADocumentIntoPelsaRioTrigger || trigger is AfterIndexesSavedTriggerClass)
                return true;
            return false;
        }
    }
}
