/*
 * Adds text built from an HTML template to the page headers of Word documents that a workflow
 * trigger has just saved. RunCodeBlock accepts only the after-saving trigger. It needs a
 * Text_Block option whose value names the template, and it keeps only documents whose original
 * file name ends in .doc or .docx. For each document, GetHtmlTemplatePath fills the template with
 * that document's properties and writes it to a temp file. The stored content is read to a second
 * temp file, AddHeaderToDocumentPath edits that copy in a hidden Word instance, and the edited
 * file is written back through the document manager. Both temp files are deleted after each
 * document, and the progress dialog is closed whatever happens.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Docs.Entities;
using Microsoft.Office.Interop.Word;
using System.IO;
using MeltaRex.Domain.Managers.Office;
using ZendaRex.Helper.Files;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.FilesAndFolders;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    /// <summary>
    /// PelsaRio class AddHeaderToWordDocument
    /// This action adds a page header to a Word document using templated text.
    /// </summary>
    class AddHeaderToWordDocument : ActionClass
    {
        //-------------------------------------------------------
        //Constructors
        //-------------------------------------------------------
        internal AddHeaderToWordDocument() 
        {
            //controller must be a built-in type which is defined here
            WorkflowActionEnumData = NetTiers.Entities.WorkflowActionEnumList.Add_header_to_word_document;
            Name = "Add Header To Word Document";
        }

        /// <summary>
        /// Set at the start of every RunCodeBlock call. AddHeaderToDocuments reaches the session's
        /// UI logger through it, so that method must run only after RunCodeBlock has stored the
        /// trigger.
        /// </summary>
        TriggerClass _trigger;

        //-------------------------------------------------------
        //Methods
        //-------------------------------------------------------
        public override object RunCodeBlock(TriggerClass trigger)
        {
            _trigger = trigger;

            // A trigger of any other kind makes the action return null quietly rather than throw.
            if (!CheckTriggersAreCompatible(trigger))
                return null;

            // Two separate checks throw WorkflowException. This one covers an empty option list.
            // The check below covers a list whose Text_Block option is missing or has a blank
            // value.
            if (base.ActionOptionList.Count == 0)
                throw new WorkflowException("Html template option does not exist for workflow action");
            // Find returns the first Text_Block option, so any later ones are ignored.
            ActionOptionClass htmlTemplateActionOption = base.ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == NetTiers.Entities.WorkflowActionOptionEnumList.Text_Block);
            if (htmlTemplateActionOption == null || String.IsNullOrWhiteSpace(htmlTemplateActionOption.Value))
                throw new WorkflowException("Html template name does not exist for workflow action");

            List<Doc> documents = new List<Doc>();
            // Only the after-saving trigger's single DocumentInfoAdded is collected, so the list
            // holds at most one document.
            if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);

            if (documents == null)
                return null;

            // The extension is upper-cased before comparing, so "Report.Docx" and "OLD.doc" pass
            // while ".docm" or ".rtf" are dropped. Path.GetExtension takes the text from the last
            // dot, so "a.b.docx" gives ".docx".
            documents = documents.FindAll(val =>
                Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOCX"
                ||
                Path.GetExtension(val.Original_File_Name).ToUpper() == ".DOC"
            );

            // With no Word document left, no progress dialog is shown and no template is looked
            // up.
            if (documents.Count == 0)
                return null;

            AddHeaderToDocuments(documents, htmlTemplateActionOption.Value);

            //all action classes function have to return something
            return null;
        }

        /// <summary>
        /// AddHeaderToDocuments
        /// </summary>
        /// <param name="documents">documents list of docs which are .doc or .docx</param>
        /// <param name="htmlTemplateName">htmlTemplateName identifies which htmlTemplate is to be viewed</param>
        void AddHeaderToDocuments(List<Doc> documents, string htmlTemplateName)
        {
            // The dialog is shown once for the whole batch. The outer finally closes it on success
            // and on failure.
            UiProgressBar progressBar = new UiProgressBar();
            progressBar.ShowLoadingDialog(null, "Updating footers...");
            try
            {
                //Get Temp Html
                foreach (var doc in documents)
                {
                    // The template is filled once per document because the placeholders take that
                    // document's values. This runs before the inner try, so a missing template
                    // throws before any temp docx exists and goes straight to the outer catch.
                    string tempHtmlPath = GetHtmlTemplatePath(doc, htmlTemplateName);
                    // GetTempFileName creates an empty file and returns its path. The path
                    // returned by the read below replaces this value, and the finally deletes
                    // whichever path the variable holds at that point.
                    string tempDocxPath = Path.GetTempFileName();
                    try
                    {
                        try
                        {
                            var bldoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
                            // Writes the document's stored content to disk. The file at the
                            // returned path is the one edited and then uploaded.
                            tempDocxPath = bldoc.Read_Document_Data_ToDisk_AcceptsTemplates(doc
                                , tempDocxPath
                                , 0
                                , null
                                , null
                                );

                            _trigger._session.UiController?.Log("Using temp docx path: " + tempDocxPath, ConsoleTypeEnum.Workflow);
                            _trigger._session.UiController?.Log("Begin header to temp docx path: " + tempDocxPath, ConsoleTypeEnum.Workflow);
                            // Errors inside AddHeaderToDocumentPath are caught and shown there
                            // rather than thrown. The save below then still runs on whatever the
                            // temp file holds.
                            AddHeaderToDocumentPath(doc.Original_File_Name, tempDocxPath, tempHtmlPath);
                            _trigger._session.UiController?.Log("Ended header to temp docx path: " + tempDocxPath, ConsoleTypeEnum.Workflow);

                            _trigger._session.UiController?.Log("Begin Updating doc in io: " + tempDocxPath, ConsoleTypeEnum.Workflow);
                            // Stores the edited temp file as the document's content, together with
                            // the session's file description property types.
                            bldoc.UpdateDocumentDataFromDisk(null
                                    , doc
                                    , tempDocxPath
                                    , 0
                                    , false
                                    , false
                                    , DesktopContextBase.CurrentSession.File_Description_PropTypes
                                );
                            _trigger._session.UiController?.Log("Committing Updating doc in io: " + tempDocxPath, ConsoleTypeEnum.Workflow);
                            _trigger._session.UiController?.Log("Ended Updating doc in io: " + tempDocxPath, ConsoleTypeEnum.Workflow);

                           
                        }
                        catch (Exception ex)
                        {
                            // The message is shown and the exception is rethrown, so the finally
                            // below still deletes both temp files. The outer catch then ends the
                            // loop, and the remaining documents are not processed.
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                            throw ex;
                        }
                    }
                    finally
                    {
                        _trigger._session.UiController?.Log("Deleting temp docx path: " + tempDocxPath, ConsoleTypeEnum.Workflow);
                        // Both deletions are attempted whether the edit and upload succeeded or
                        // failed.
                        FilesUtility.TryDeleteFileOnDisk(tempDocxPath);

                        _trigger._session.UiController?.Log("Deleting temp html path: " + tempHtmlPath, ConsoleTypeEnum.Workflow);
                        FilesUtility.TryDeleteFileOnDisk(tempHtmlPath);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // Rethrown after the message, so the workflow engine sees the failure. The finally
                // below still closes the dialog.
                throw ex;
            }
            finally
            {
                progressBar.Close();
            }
        }


        /// <summary>
        /// Looks up the template by name and throws WorkflowException naming both the template and
        /// this action when none exists. It then replaces placeholders with the document's
        /// properties, the current user's login name and the default display date-time format. It
        /// returns the path of a new temp file, which the caller must delete.
        /// </summary>
        string GetHtmlTemplatePath(Doc document, string htmlTemplateName)
        {
            var service = new HtmlDocumentTemplateService();
            var template = service.GetByNameWithTransaction(htmlTemplateName);
            if (template == null)
                throw new WorkflowException(String.Format("Text block: '{0}' does not exist for workflow: '{1}'", htmlTemplateName, Name));

            var html = template.Html;
            html = Helper.ReplaceTextWithProperties(DesktopContextBase.CurrentSession
                    , document
                    , html
                    , DesktopContextBase.CurrentSession.Current_User_Login_Name
                    , SessionBase.Default_Display_DateTime_Format
                    , null
                    ).ToString();

            string tempHtmlPath = Path.GetTempFileName();
            // WriteAllText overwrites the empty file that GetTempFileName created.
            File.WriteAllText(tempHtmlPath, html);
            return tempHtmlPath;
        }

        /// <summary>
        /// AddHeaderToDocumentPath
        /// </summary>
        /// <param name="path">path of the document to add the header to</param>
        void AddHeaderToDocumentPath(string originalFilename, string path, string htmlTemplatePath)
        {
            // Missing.Value is passed by ref for every optional COM argument, so Word uses its own
            // default for each.
            object Nothing = System.Reflection.Missing.Value;
            _Application WordApp = null;
            _Document WordDoc = null;
            try
            {
                // A new hidden Word instance is started for each document and is not reused
                // between documents.
                WordApp = new Application() { Visible = false };
                // Only the temp copy is opened, never the stored document directly.
                WordDoc = WordApp.Documents.Open(path);
                foreach (Section section in WordDoc.Sections)
                {
                    // The primary and first-page headers are both filled so the text also shows on
                    // a section with a different first page. InsertFile adds to the existing
                    // header text and does not replace it. A header linked to the previous
                    // section's is that same header, so it is filled only once.
                    if (!section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious) section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.InsertFile(htmlTemplatePath);
                    if (!section.Headers[WdHeaderFooterIndex.wdHeaderFooterFirstPage].LinkToPrevious) section.Headers[WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.InsertFile(htmlTemplatePath);
                }
                // Saves over the same temp path, with every format and option argument left at
                // Word's default.
                WordDoc.SaveAs(path
                    , ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                    ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                    ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                    ref Nothing);
            }
            catch (Exception ex)
            {
                // The failure is reported to the user but not rethrown. The caller then carries on
                // and uploads the file as it stands on disk.
                MessageManager.Show_Information(String.Format("Cannot add header to {0}. The .docx maybe too old, locked or you may not have word installed.  Exception: {1}"
                    , originalFilename
                    , ex.Message)
                    );
            }
            finally
            {
                // Either object is still null if starting Word or opening the file failed. The
                // document is closed and released before Word quits, so the Word process is not
                // held open by a live document reference.
                if (WordDoc != null)
                {
                    WordDoc.Close(ref Nothing, ref Nothing, ref Nothing);
                    OfficeHelper.ReleaseObject(WordDoc);
                }
                if (WordApp != null)
                {
                    WordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
                    OfficeHelper.ReleaseObject(WordApp);
                        
                }
            }
        }


        /// <summary>
        /// Only the after-saving trigger passes; the main method depends on this to cast it safely.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger
                )
                )
                return false;
            return true;
        }
    }
}
