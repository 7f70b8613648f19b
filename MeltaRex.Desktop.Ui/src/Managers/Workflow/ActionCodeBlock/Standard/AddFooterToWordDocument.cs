/*
 * Stamps a footer onto Word documents when a save or index-save workflow trigger fires.
 * RunCodeBlock checks the trigger and reads the required Text_Block option, which names an HTML
 * template. It then gathers the trigger's documents and keeps only the .doc and .docx files. For
 * each document, AddFooterToDocuments fills the template with that document's properties into a
 * temp HTML file and downloads the document to a second temp file. A hidden Word instance inserts
 * the HTML and a "Page X of Y" line into every unlinked footer, the file is uploaded back and both
 * temp files are deleted. Word failures for individual documents are collected and shown together
 * at the end, and a loading dialog stays open for the whole run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using ZendaRex.Helper.Files;
using MeltaRex.DataInterface;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Managers.Office;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    class AddFooterToWordDocument : ActionClass
    {
        internal AddFooterToWordDocument()
        {
            WorkflowActionEnumData = WorkflowActionEnumList.Add_footer_to_word_document;
            Name = "Add Footer To Word Document";
        }

        /// <summary>
        /// Returns null on every path, because the work is done on the stored documents. An
        /// unsupported trigger or no matching Word files ends quietly, while a missing or blank
        /// Text_Block option throws a WorkflowException.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            DesktopContextBase.CurrentSession.UiController.Log(Name, ConsoleTypeEnum.Detail);

            if (!CheckTriggersAreCompatible(trigger)) return null;

            //get the HTML match text block to use when footer found
            if (ActionOptionList.Count == 0) throw new WorkflowException("Text block option does not exist for workflow action");
            // Only the first option of type Text_Block is used, and its value is the template's
            // name rather than its HTML.
            ActionOptionClass action = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.Text_Block);
            if (action == null || string.IsNullOrWhiteSpace(action.Value)) throw new WorkflowException("Text block name does not exist for workflow action");

            List<Doc> documents = new List<Doc>();

            // CheckTriggersAreCompatible has already limited the trigger to these two types, so
            // one branch always runs: a single saved document, or the index trigger's filtered
            // set.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
            {
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            }
            else if (trigger is AfterIndexesSavedTriggerClass)
            {
                documents = ((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments();
            }

            //sanity check if null
            if (documents == null) return null;

            //filter on documents with extensions .doc ot .docx
            documents = documents.FindAll(val => Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOCX" || Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOC");

            // The extension is upper-cased before the test, so "Report.DOCX" and "memo.doc" pass
            // while "sheet.xlsx" is dropped. If nothing is left, no dialog or Word instance is
            // started.
            if (documents.Count == 0) return null;

            AddFooterToDocuments(documents, action.Value);

            return null;
        }

        /// <summary>
        /// Runs one download, edit and upload cycle per document under a single loading dialog. A
        /// missing template thrown by GetHtmlTemplatePath is outside the inner try, so it ends the
        /// loop for the remaining documents, but the outer finally still closes the dialog.
        /// </summary>
        private void AddFooterToDocuments(List<Doc> documents, string htmlTemplateName)
        {
            StringBuilder errorList = new StringBuilder();

            UiProgressBar progressBar = new UiProgressBar();
            progressBar.ShowLoadingDialog(null, "Updating word footers...");
            try
            {
                BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                foreach (Doc document in documents)
                {
                    // The document is read again by id instead of using the trigger's instance. A
                    // document that can no longer be found is skipped without an error entry.
                    Doc docInfo = manager.Read_Document_Info_ByID(document.Document_ID);
                    if (docInfo == null) continue;
                    //retrieve the HTML temp image path
                    string htmlTemplatePath = GetHtmlTemplatePath(docInfo, htmlTemplateName, string.Empty);

                    //create temp path to save
                    string tempPath = Path.GetTempFileName();

                    // The finally hands both temp paths to TryDeleteFileOnDisk even when the
                    // download, the Word edit or the upload throws.
                    try
                    {
                        //save to temp location
                        BLDocumentManager manager2 = new BLDocumentManager(DesktopContextBase.CurrentSession);
                        // The returned path replaces the one from GetTempFileName, and that
                        // returned path is the one edited, uploaded and deleted.
                        tempPath = manager2.Read_Document_Data_ToDisk_AcceptsTemplates(docInfo, tempPath, 0, null, null);

                        // Word errors are caught inside AddFooterToDocumentPath and only recorded
                        // in errorList, so the upload below still runs with the file as it stands.
                        AddFooterToDocumentPath(docInfo.Original_File_Name, tempPath, htmlTemplatePath, errorList);

                        manager2.UpdateDocumentDataFromDisk(null, docInfo, tempPath, 0, false, false, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    }
                    finally
                    {
                        tempPath.TryDeleteFileOnDisk();
                        htmlTemplatePath.TryDeleteFileOnDisk();
                    }
                }

                // All failures are shown in one message after the loop, one line per file in the
                // form "name message".
                if (errorList.Length > 0) MessageManager.Show_Information(errorList.ToString());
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
        /// Fetches the named template on every call and replaces its placeholders with this
        /// document's property values, so each document gets its own HTML file. The caller owns the
        /// returned temp file and deletes it. AddFooterToDocuments passes an empty
        /// customWorkflowText.
        /// </summary>
        private string GetHtmlTemplatePath(Doc document, string htmlTemplateName, string customWorkflowText)
        {
            HtmlDocumentTemplateService service = new HtmlDocumentTemplateService();

            HtmlDocumentTemplate template = service.GetByNameWithTransaction(htmlTemplateName);
            if (template == null) throw new WorkflowException(string.Format("Text block: '{0}' does not exist for workflow: '{1}'", htmlTemplateName, Name));

            string htmlText = template.Html;

            //Replace the Dates Numbers 
            htmlText = MeltaRex.Domain.FilesAndFolders.Helper.ReplaceTextWithProperties(DesktopContextBase.CurrentSession, document, htmlText, DesktopContextBase.CurrentSession.Current_User_Login_Name, SessionBase.Default_Display_DateTime_Format, customWorkflowText).ToString();

            // GetTempFileName creates an empty file, and WriteAllText then overwrites it with the
            // filled HTML.
            string htmlTemplatePath = Path.GetTempFileName();

            File.WriteAllText(htmlTemplatePath, htmlText);

            return htmlTemplatePath;
        }

        /// <summary>
        /// Opens the file in a new hidden Word instance, edits the footers and saves over the same
        /// path. Any exception, including the non-Windows check, is logged and appended to
        /// errorList instead of being thrown. The finally closes the document and quits Word
        /// whatever happened, releasing each COM object through OfficeHelper.
        /// </summary>
        private void AddFooterToDocumentPath(string originalFilename, string path, string htmlTemplatePath, StringBuilder errorList)
        {
            object oMissing = Missing.Value;

            Word._Application wordApp = null;
            Word._Document newDoc = null;
            try
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) throw new COMException("Word can't be started off Windows.");
                // A COM object is created from the class id and cast to Word's application
                // interface. Each call starts its own instance, which is quit in the finally.
                wordApp = (Word._Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));

                wordApp.Visible = false;

                newDoc = wordApp.Documents.Open(path, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value);

                // The primary, first-page and even-page footers of every section are all filled,
                // so the block appears whichever footer a page uses. A footer linked to the
                // previous section's is that same footer, so it is filled only once.
                foreach (Word.Section wordSection in newDoc.Sections)
                {
                    //Working copy of section
                    Word.Range footerRange1 = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;

                    if (!wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious) AddCustomFooter(newDoc, footerRange1, htmlTemplatePath);

                    Word.Range footerRange2 = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;

                    if (!wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].LinkToPrevious) AddCustomFooter(newDoc, footerRange2, htmlTemplatePath);

                    Word.Range footerRange3 = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range;

                    if (!wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].LinkToPrevious) AddCustomFooter(newDoc, footerRange3, htmlTemplatePath);
                }
                newDoc.SaveAs(path, oMissing, oMissing,
                                           oMissing, oMissing, oMissing, oMissing,
                                           oMissing, oMissing, oMissing, oMissing,
                                           oMissing, oMissing, oMissing, oMissing,
                                           oMissing);

                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                MessageManager.Write_Error(ex);
                System.Threading.Thread.Sleep(1000);
                errorList.AppendLine(originalFilename + " " + ex.Message);
            }
            finally
            {
                //Close and Release the Office Objects
                if (newDoc != null)
                {
                    //Close the Document
                    newDoc.Close(Missing.Value, Missing.Value, Missing.Value);
                    OfficeHelper.ReleaseObject(newDoc);
                }

                if (wordApp != null)
                {
                    //Close the Word Application
                    wordApp.Quit(Missing.Value, Missing.Value, Missing.Value);
                    OfficeHelper.ReleaseObject(wordApp);
                }
            }
        }

        /// <summary>
        /// Inserts each piece at the start of the range and collapses back to the start, so the
        /// pieces appear in the reverse of code order. Trace: the template goes in first, then " "
        /// before it, NUMPAGES before that, then " of ", PAGE and "Page ". On page 3 of a ten-page
        /// document this reads "Page 3 of 10 " followed by the template.
        /// </summary>
        private void AddCustomFooter(Word._Document oDoc, Word.Range footerRange, string htmlTemplatePath)
        {
            footerRange.InsertFile(htmlTemplatePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);


            footerRange.InsertAfter(string.Format(" "));
            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);

            //Get Field Type for the total number of pages
            object fieldType = Word.WdFieldType.wdFieldNumPages;

            //Add the Field to the range
            oDoc.ActiveWindow.Selection.Fields.Add(footerRange, ref fieldType, Missing.Value);

            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);

            //Add Some White Spaces
            footerRange.InsertAfter(string.Format(" of "));
            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);

            //Add Page Numbering
            Word.Fields oFields = footerRange.Fields;

            // PAGE is added through the range's own Fields, whereas NUMPAGES went through the
            // active window's Selection.Fields; both take footerRange as their location.
            oFields.Add(footerRange, Word.WdFieldType.wdFieldPage, Missing.Value, Missing.Value);

            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);

            //Add Page No Text
            footerRange.InsertAfter(string.Format("Page "));
            //Collapse to the start of the range
            footerRange.Collapse(Missing.Value);
        }

        /// <summary>
        /// Accepts only the two trigger types from which RunCodeBlock knows how to read documents.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is AfterIndexesSavedTriggerClass) && !(trigger is AfterSavingADocumentIntoPelsaRioTrigger)) return false;
                return true;
        }
    }
}
