/*
 * Adds a text footer to Excel workbooks kept in the document system when a workflow runs after a
 * document is saved or after indexes are saved. RunCodeBlock checks the trigger and the Text_Block
 * option, gathers the trigger's documents and keeps only .xlsx and .xls files.
 * AddFooterToDocuments re-reads each record and builds the footer from the named HTML template,
 * filled with that document's properties. It then copies the file to a temporary path, has Excel
 * write the footer and stores the file back. Excel failures are gathered per file and shown
 * together at the end, while a missing template stops the run with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Services;
using WorkflowActionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionEnumList;
using WorkflowActionOptionEnumList = MeltaRex.NetTiers.Entities.WorkflowActionOptionEnumList;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using ZendaRex.Helper.Files;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Managers.Office;
using Microsoft.Office.Interop.Excel;
using Document = MeltaRex.Domain.Docs.Entities.Doc;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    internal partial class AddFooterToExcelDocument : ActionClass
    {
        internal AddFooterToExcelDocument()
        {
            // The enum value ties this class to its workflow action, and Name also appears in the
            // missing-template error built in GetTextFromHtml.
            WorkflowActionEnumData = WorkflowActionEnumList.Add_footer_to_excel_document;
            this.Name = "Add Footer To Excel Document";
        }
        /// <summary>
        /// Always returns null, since the work is done by side effect. An incompatible trigger ends
        /// quietly, while a missing or blank Text_Block option throws before any document is
        /// touched.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            if (!CheckTriggersAreCompatible(trigger)) return null;
            if (ActionOptionList.Count == 0)
                throw new WorkflowException("Text block option does not exist for workflow action");

            var option = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Text_Block);
            if (option == null || string.IsNullOrWhiteSpace(option.Value))
                throw new WorkflowException("Text block name does not exist for workflow action");

            var documents = new List<Document> { };
            // A document-saved trigger supplies one document and an indexes-saved trigger supplies
            // its filtered list; the check above keeps any other trigger from getting here.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            else if (trigger is AfterIndexesSavedTriggerClass)
                documents = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();
            if (documents == null) return null;
            // Extensions are compared after upper-casing, so "Budget.xlsx" gives ".XLSX" and is
            // kept, while "Budget.xlsm" or a name with no extension is dropped.
            documents = documents.FindAll(val => Path.GetExtension(val.Original_File_Name).ToUpper() == ".XLSX" || Path.GetExtension(val.Original_File_Name).ToUpper() == ".XLS");
            if (documents.Count == 0) return null;
            AddFooterToDocuments(documents, option.Value);
            return null;
        }

        private void AddFooterToDocuments(List<Document> documents, string htmlTemplateName)
        {
            var errList = new System.Text.StringBuilder();
            var progressBar = new UiProgressBar();
            progressBar.ShowLoadingDialog(null, "Updating excel footers...");
            try
            {
                var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                foreach (var document2 in documents)
                {
                    // Each record is read again by ID so the footer uses the stored values; a
                    // record that is not found is skipped.
                    var document = docManager.Read_Document_Info_ByID(document2.Document_ID, null);
                    if (document == null)
                        continue;
                    // The footer is built per document because the template's placeholders are
                    // filled with that document's properties; a missing template throws out of the
                    // whole loop.
                    string content = GetTextFromHtml(document, htmlTemplateName, string.Empty);
                    string path = Path.GetTempFileName();
                    try
                    {
                        var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // path takes the location the manager returns, so the finally block
                        // deletes the file that was written and then read back.
                        path = manager.Read_Document_Data_ToDisk_AcceptsTemplates(document, path, 0, null, null);
                        // Excel errors go into errList instead of being thrown, so the write-back
                        // below runs for every file that was read.
                        AddFooterToDocumentPath(document.Original_File_Name, path, content, errList);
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
                // The loading dialog is closed whether the loop finishes or an exception leaves
                // it.
                progressBar.Close();
            }
        }

        private string GetTextFromHtml(Document document, string htmlTemplateName, string customWorkflowText)
        {
            var service = new HtmlDocumentTemplateService();
            var docTemplate = service.GetByNameWithTransaction(htmlTemplateName);
            if (docTemplate == null)
                throw new WorkflowException($"Text block: '{htmlTemplateName}' does not exist for workflow: '{Name}'");
            string content = docTemplate.Html;
            // Placeholders are filled from the session, the document, the current login name and
            // the default date-time format; customWorkflowText is empty for this action.
            content = Helper.ReplaceTextWithProperties(DesktopContextBase.CurrentSession, document, content,
                DesktopContextBase.CurrentSession.Current_User_Login_Name,
                MeltaRex.Domain.Context.SessionBase.Default_Display_DateTime_Format, customWorkflowText).ToString();
            // The filled HTML is turned into plain text before it is used as the Excel footer
            // string.
            return ConversionHelper.ConvertHtmlToText(content, false);
        }
        
        /// <summary>
        /// Opens the workbook in Excel and puts the text in the centre footer of every worksheet; a
        /// failure, such as no Excel on the machine, is listed against the file.
        /// </summary>
        private void AddFooterToDocumentPath(string originalFilename, string path, string content, System.Text.StringBuilder errorList)
        {
            dynamic excelApp = null;
            dynamic workbook = null;
            try
            {
                // A new Excel instance is started for every workbook and quit in the finally
                // block.
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                workbook = excelApp.Workbooks.Open(path);
                foreach (dynamic worksheet in workbook.Worksheets)
                    worksheet.PageSetup.CenterFooter = content;
                workbook.Save();
            }
            catch (Exception ex)
            {
                errorList.AppendLine(originalFilename + ": " + ex.Message);
            }
            finally
            {
                // Close(false) discards unsaved changes: on success the workbook was already saved
                // above, and after a failure nothing more is written.
                if (workbook != null) workbook.Close(false);
                if (excelApp != null) excelApp.Quit();
            }
        }

        private void AddCustomFooter(string htmlTemplatePath,int totalNumberOfPages)
        {
           
        }

        /// <summary>
        /// Accepts only the indexes-saved and document-saved triggers, and RunCodeBlock returns
        /// null for any other.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (trigger is AfterIndexesSavedTriggerClass || trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                return true;
            return false;
        }
    }
}
