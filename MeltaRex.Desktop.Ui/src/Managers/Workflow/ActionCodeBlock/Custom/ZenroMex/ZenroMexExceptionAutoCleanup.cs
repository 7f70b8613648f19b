/*
 * Runs the exception report in its auto-cleanup mode. It creates a fresh ZenroMexExceptionReport,
 * switches its cleanup flag on and runs it with the same trigger. Documents whose surname or first
 * name is missing or differs from the CSV master file get the CSV value saved onto them, while a
 * file number that is absent from the CSV is still logged. The report object does all of the CSV
 * loading, dialogs, logging and saving; this class only supplies its own action identity and name.
 */
using System;
using MeltaRex.Domain.Docs.Entities;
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
    internal class ZenroMexExceptionAutoCleanup : ActionClass
    {
        internal ZenroMexExceptionAutoCleanup()
        {
            // This action registers under its own enum value and name, separate from the plain
            // report's, so the workflow engine can offer the two actions separately.
            base.WorkflowActionEnumData = WorkflowActionEnumList.ZenroMex_Exception_Auto_Cleanup;
            base.Name = "Zenromex exception auto cleanup";
        }

        #region Public Methods
        /// <summary>
        /// Delegates all work to ZenroMexExceptionReport with auto-cleanup switched on, so both
        /// actions share one comparison pass. Always returns null.
        /// </summary>
        public override object RunCodeBlock(TriggerClass trigger)
        {
            // A new report instance is made on every run, so the cleanup flag never carries over
            // to a plain report run.
            var exceptionReport = new ZenroMexExceptionReport();

            // This must come before RunCodeBlock, because the report reads the flag inside its
            // comparison loop to choose between saving a fix and writing a log line.
            exceptionReport.SetAutoCleanupOn();
            // The report's return value is ignored. A cancelled file dialog, a missing file or a
            // user cancel on the progress dialog each just end the report early, and a
            // WorkflowException from a missing property type passes up to the caller.
            exceptionReport.RunCodeBlock(trigger);

            return null;
        }
        #endregion Public Methods

        #region Private Methods

        private void LogStartOfFile(StreamWriter logFile)
        {
            string headerLine = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", "Issue", "Document Id", "File Number in IO", "File Number in NH", "Surname in IO", "Surname in NH", "First Name in IO", "First Name in NH");
            logFile.WriteLine(headerLine);
        }

        private void LogIssue(StreamWriter logFile, string issue, int documentId, string fileNumberInIO, string fileNumberInNH, string surnameInIO, string surnameInNH, string firstNameInIO, string firstNameInNH)
        {
            string lineToLog = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", issue, documentId, fileNumberInIO, fileNumberInNH, surnameInIO, surnameInNH, firstNameInIO, firstNameInNH);
            logFile.WriteLine(lineToLog);
        }

        private DataTable GetMasterCsvFileData()
        {
            string masterFilePath = GetCsvFilePath();
            if (masterFilePath == null)
                return null;
            var csvMgr = new CsvImportManager();
            DataTable dt = csvMgr.ReadCsvFileToDataTable(masterFilePath, true);
            dt.PrimaryKey = new[] { dt.Columns["File Number"] };
            return dt;
        }

        private string GetCsvFilePath()
        {
            var csvDialog = new OpenFileDialog();
            if (csvDialog.ShowDialog() != DialogResult.OK)
                return null;
            if (!DoesFileExist(csvDialog.FileName))
                return null;

            return csvDialog.FileName;
        }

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
    }
}
