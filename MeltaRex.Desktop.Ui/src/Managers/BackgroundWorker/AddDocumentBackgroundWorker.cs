/*
 * A background worker for adding documents that carries its inputs, progress text, results and UI
 * callbacks as properties that other code sets and reads. Like the other workers here, it joins
 * BackgroundWorkerManager's running workers before DoWork handlers run and leaves before
 * completion handlers run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.AddEmailInfo;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    public class AddDocumentBackgroundWorker : BaseBackgroundWorker
    {
        public AddDocumentBackgroundWorker(EnableUiControlsOnErrorDelegate enableUiControlsOnErrorDelegate)
        {
            Name = "AddDocumentBackgroundWorker";
            // Keeps the caller's delegate in _enableUiControlsOnErrorDelegate for later use.
            _enableUiControlsOnErrorDelegate = enableUiControlsOnErrorDelegate;
        }

        /// <summary>
        /// Compares counts only: with three documents in List and three in
        /// documentsSuccessfullyAdded it is true, whichever documents those are; both lists must be
        /// assigned before it is read.
        /// </summary>
        public bool IsFinished => documentsSuccessfullyAdded.Count == this.List.Count;

        public List<Doc> List { get; set; }
        public int NodeId { get; set; }
        public bool SendToSelectedNodeIndexQueue { get; set; }
        public string ProgressBarCaption { get; set; }
        public string Error { get; set; }
        public List<string> WarningList { get; set; }
        public List<Doc> Errors { get; set; }
        public List<Doc> documentsSuccessfullyAdded { get; set; }
        public List<Doc> ListRemoveFromAddFileList { get; set; }
        public UcAddDocView.AddDocumentsCompletedDelegate AddDocumentsCompletedDelegate { get; set; }
        public Doc DocumentAdded { get; set; }
        public UcAddDocView.AddDocumentsUpdateUIDelegate AddDocumentsUpdateUiDelegate { get; set; }
        public List<int> SelectedListBoxIndexes { get; set; }
        public bool RunWorkflowTriggers { get; set; }
        public AddEmailsInfo AddEmailInfo { get; set; }
        public bool IsUseTransaction { get; set; }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            BackgroundWorkerManager.AddRunningWorker(this);
            base.OnDoWork(e);
        }

        /// <summary>
        /// Removal happens even when DoWork threw, since completion is raised in that case too.
        /// </summary>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            BackgroundWorkerManager.RemoveRunningWorker(this);
            base.OnRunWorkerCompleted(e);
        }
    }
}
