/*
 * Compares every document in the database against a CSV master file that the user picks. The CSV
 * is loaded into a DataTable keyed on its "File Number" column. RunCodeBlock resolves three
 * user-defined property types by system name, then reads each document's properties, finds its CSV
 * row by file number, and compares the surname and then the first name, ignoring case. The
 * _doAutoCleanup flag, set only through SetAutoCleanupOn before the run, decides whether a
 * mismatch is written to a tab-separated log file or fixed by saving the CSV value onto the
 * document.
 */
using System;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;
using ZendaRex.Helper.Csv;
using System.Data;
using System.IO;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.ZenroMex
{
    internal class ZenroMexExceptionReport : ActionClass
    {
        /// <summary>
        /// Starts false, and SetAutoCleanupOn is the only way to change it, so a report run alone
        /// only logs.
        /// </summary>
        private bool _doAutoCleanup = false;

        internal ZenroMexExceptionReport()
        {
            base.WorkflowActionEnumData = WorkflowActionEnumList.ZenroMex_Exception_Report;
            base.Name = "Zenromex exception report";
        }

        #region Public Methods
        public override object RunCodeBlock(TriggerClass trigger)
        {
            // Returns null when the user cancels the dialog or the chosen file does not exist,
            // before any progress dialog or log file is opened.
            var csvData = GetMasterCsvFileData();
            if (csvData == null)
                return null;

            var docInfoService = new DocumentInfoService();
            // Loads every document info row, so the comparison covers the whole database; the
            // trigger argument is not read anywhere in this method.
            TList<DocumentInfo> documentInfoList = docInfoService.GetAll();

            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PropType fileNumberType;
            PropType surnameType;
            PropType firstnameType;
            var uiProgressBar = new UiProgressBar();
            uiProgressBar.ShowLoadingDialog(null, "Comparing csv against db data...");
            string logsFolder = FolderPathsConsts.MeltaRexLogsFolder;
            // Opened in append mode, so each run adds a fresh header and its rows below those of
            // earlier runs in the same file.
            var logFile = new StreamWriter(logsFolder + @"\ZenroMexExceptionReport.txt", true);
            logFile.AutoFlush = true; // For debugging.
            // Writes the header row on every run, so a file used several times holds several
            // header lines.
            LogStartOfFile(logFile);

            // Each of the three property types must exist as a non-static, user-defined type, or a
            // WorkflowException stops the run before the loop starts.
            fileNumberType = docManager.Read_Document_Property_Type_BySystemName_FromCache("File Number", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.UserDefined);
            if (fileNumberType == null)
                throw new WorkflowException("File Number type does not exist in database");
            surnameType = docManager.Read_Document_Property_Type_BySystemName_FromCache("Surname", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.UserDefined);
            if (surnameType == null)
                throw new WorkflowException("Surname type does not exist in database");
            firstnameType = docManager.Read_Document_Property_Type_BySystemName_FromCache("First Name", PropType.Static_Type_Enum.NON_STATIC, PropType.EnumPropertyCategory.UserDefined);
            if (firstnameType == null)
                throw new WorkflowException("First Name type does not exist in database");

            try
            {
                // First loop through exceptions, i.e. documentInfoList.
                for (int i = 0; i < documentInfoList.Count; i++)
                {
                    DocumentInfo docInfo = documentInfoList[i];
                    // Cancellation is checked once per document; returning from inside the try
                    // still runs the finally block, which closes the dialog and the log.
                    if (uiProgressBar.Cancelled)
                        return null;
                    Doc docWithProperties = docManager.Read_Document_Info_ByID(docInfo.DocumentId, null);
                    // Documents that cannot be read, or that have no File Number value, are
                    // skipped without a log line.
                    if (docWithProperties == null)
                        continue;

                    PropValueAndType filenumberProperty = docWithProperties.PropValueAndTypeUserDefined.Find(val => val.Property_Type_ID == fileNumberType.Type_ID);
                    if (filenumberProperty == null)
                        continue;
                    // With the filenumber look it up in the csv data.
                    DataRow csvRow = csvData.Rows.Find(filenumberProperty.Value_Display_Name);
                    if (csvRow == null)
                    {
                        // Only the document side is filled in here, because there is no CSV row to
                        // report.
                        LogIssue(logFile, "File Number does not exist", docInfo.DocumentId, filenumberProperty.Value_Display_Name.ToUpper(), String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
                        continue;
                    }
                    // Now check surname matches.
                    PropValueAndType surname = docWithProperties.PropValueAndTypeUserDefined.Find(val => val.Property_Type_ID == surnameType.Type_ID);
                    if (surname == null)
                    {
                        if (_doAutoCleanup)
                        {
                            AddSurnamePropertyToDocument(docWithProperties, csvRow["Surname"].ToString(), surnameType.Type_ID);
                            // After saving the surname, the same index is run again so the
                            // document is re-read with its new surname. That pass takes the
                            // matching branch and goes on to check the first name.
                            ProcessSameDocumentInfoAgain(ref i);
                        }
                    }
                    else if (csvRow["Surname"].ToString().ToUpper() != surname.Value_Display_Name.ToUpper())
                    {
                        if (_doAutoCleanup)
                        {
                            AddSurnamePropertyToDocument(docWithProperties, csvRow["Surname"].ToString(), surnameType.Type_ID);
                            ProcessSameDocumentInfoAgain(ref i);
                        }
                        else
                        {
                            // The document's values go in the IO columns and the CSV's values in
                            // the NH columns, all upper-cased; the first-name columns stay empty.
                            LogIssue(logFile,
                                     "Surname does not match",
                                     docInfo.DocumentId,
                                     filenumberProperty.Value_Display_Name.ToUpper(),
                                     csvRow["File Number"].ToString().ToUpper(),
                                     surname.Value_Display_Name.ToUpper(),
                                     csvRow["Surname"].ToString().ToUpper(),
                                     String.Empty,
                                     String.Empty);
                            // Skips the first-name check for this document, since the surname
                            // already failed.
                            continue;
                        }
                    }
                    else
                    {
                        // Surnames are the same, so now check the firstname.
                        PropValueAndType firstname = docWithProperties.PropValueAndTypeUserDefined.Find(val => val.Property_Type_ID == firstnameType.Type_ID);
                        if (firstname == null)
                        {
                            if (_doAutoCleanup)
                                AddFirstnamePropertyToDocument(docWithProperties, csvRow["First Name"].ToString(), firstnameType.Type_ID);
                        }
                        else if (csvRow["First Name"].ToString().ToUpper() != firstname.Value_Display_Name.ToUpper())
                        {
                            if (_doAutoCleanup)
                                AddFirstnamePropertyToDocument(docWithProperties, csvRow["First Name"].ToString(), firstnameType.Type_ID);
                            else
                                LogIssue(logFile,
                                         "First Name does not match",
                                         docInfo.DocumentId,
                                         filenumberProperty.Value_Display_Name.ToUpper(),
                                         csvRow["File Number"].ToString().ToUpper(),
                                         surname.Value_Display_Name.ToUpper(),
                                         csvRow["Surname"].ToString().ToUpper(),
                                         firstname.Value_Display_Name.ToUpper(),
                                         csvRow["First Name"].ToString().ToUpper());
                        }
                    }
                }
            }
            finally
            {
                // Runs on normal completion, on cancel and on an exception inside the loop.
                uiProgressBar.Close();
                logFile.Close();
            }

            return null;
        }

        /// <summary>
        /// Passes straight through to AddPropertyToDocument.
        /// </summary>
        private void AddSurnamePropertyToDocument(Doc docInfoWithProperties, string value, short typeId)
        {
            AddPropertyToDocument(docInfoWithProperties, value, typeId);
        }

        /// <summary>
        /// Passes straight through to AddPropertyToDocument.
        /// </summary>
        private void AddFirstnamePropertyToDocument(Doc docInfoWithProperties, string value, short typeId)
        {
            AddPropertyToDocument(docInfoWithProperties, value, typeId);

        }

        /// <summary>
        /// Adds the value under the given type to the document in memory, then saves the document's
        /// user-defined property values right away, so each fix is its own save rather than one
        /// batch at the end of the run.
        /// </summary>
        private void AddPropertyToDocument(Doc doc, string value, short typeId)
        {
            doc.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, value, typeId, true, false);
            var docManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            docManager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

        }

        /// <summary>
        /// Steps the loop index back by one so the loop's own increment lands on the same document
        /// again. For example, at i = 5 this sets 4, and the next iteration uses 5 once more.
        /// </summary>
        private void ProcessSameDocumentInfoAgain(ref Int32 j)
        {
            j = j - 1;
        }

        /// <summary>
        /// Column headings line up with the eight tab-separated fields that LogIssue writes.
        /// </summary>
        private void LogStartOfFile(StreamWriter logFile)
        {
            string headerLine = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", "Issue", "Document Id", "File Number in IO", "File Number in NH", "Surname in IO", "Surname in NH", "First Name in IO", "First Name in NH");
            logFile.WriteLine(headerLine);
        }

        /// <summary>
        /// Writes one tab-separated line per issue in the same column order as the header;
        /// AutoFlush makes each line reach the file as it is written.
        /// </summary>
        private void LogIssue(StreamWriter logFile, string issue, int documentId, string fileNumberInIO, string fileNumberInNH, string surnameInIO, string surnameInNH, string firstNameInIO, string firstNameInNH)
        {
            string lineToLog = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", issue, documentId, fileNumberInIO, fileNumberInNH, surnameInIO, surnameInNH, firstNameInIO, firstNameInNH);
            logFile.WriteLine(lineToLog);
        }

        /// <summary>
        /// Returns null when no usable file was chosen; otherwise the first CSV row is read as
        /// column names.
        /// </summary>
        private DataTable GetMasterCsvFileData()
        {
            string masterFilePath = GetCsvFilePath();
            if (masterFilePath == null)
                return null;
            var csvMgr = new CsvImportManager();
            DataTable dt = csvMgr.ReadCsvFileToDataTable(masterFilePath, true);
            // Setting the primary key requires unique values in the "File Number" column; a
            // DataTable throws when the column holds duplicates.
            dt.PrimaryKey = new[] { dt.Columns["File Number"] };
            return dt;
        }

        /// <summary>
        /// Returns null on a cancelled dialog or a path that does not exist, and callers treat both
        /// cases the same way.
        /// </summary>
        private string GetCsvFilePath()
        {
            var csvDialog = new OpenFileDialog();
            if (csvDialog.ShowDialog() != DialogResult.OK)
                return null;
            if (!DoesFileExist(csvDialog.FileName))
                return null;

            return csvDialog.FileName;
        }

        /// <summary>
        /// Tells the user when the path is missing, so a null result from GetCsvFilePath has
        /// already been explained on screen.
        /// </summary>
        private bool DoesFileExist(string filePath)
        {
            if (!File.Exists(filePath))
            {
                MessageManager.Show_Information(filePath + " file does not exist.");
                return false;
            }
            else
                return true;
        }

        private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
        {
            var triggerQueueItem = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
            return triggerQueueItem.DocumentInfoAdded;
        }

        private Boolean CheckTriggerIsCorrectClass(TriggerClass trigger)
        {
            if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
                return false;
            return true;
        }

        private void DeleteTempFolderAndFiles(string tempFilePath)
        {
            try
            {
                var fi = new FileInfo(tempFilePath);
                fi.Directory.Delete(true);
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Must be called before RunCodeBlock; there is no matching call to switch cleanup off
        /// again.
        /// </summary>
        internal void SetAutoCleanupOn()
        {
            _doAutoCleanup = true;
        }
    }
}
