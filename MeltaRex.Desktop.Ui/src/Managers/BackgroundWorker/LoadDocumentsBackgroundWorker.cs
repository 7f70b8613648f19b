/*
 * Holds file path strings, a node id, a UcAddDocView update callback and two flags for one
 * background run. It registers with BackgroundWorkerManager while DoWork runs and unregisters
 * before the base error handling and the completion handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class LoadDocumentsBackgroundWorker : BaseBackgroundWorker
    {
        /// <summary>
        /// Starts empty, while List and DocumentToAdd stay null until assigned.
        /// </summary>
        public List<Doc> DocumentToAddList = new List<Doc>();
        public LoadDocumentsBackgroundWorker()
        {
            Name = "LoadDocumentsBackgroundWorker";
        }
        public string[] List { get; set; }
        public Doc DocumentToAdd { get; set; }
        public long NodeId { get; set; }
        public Views.AddDoc.UcAddDocView.LoadDocumentToListUpdateUIDelegate LoadDocumentToListUpdateUIDelegate { get; set; }
        public bool WithIoXmlFile { get; set; }
        public bool IsEFormMaster { get; set; }
        protected override void OnDoWork(DoWorkEventArgs e)
        {            
            BackgroundWorkerManager.AddRunningWorker(this);
            base.OnDoWork(e);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {            
            BackgroundWorkerManager.RemoveRunningWorker(this);
            base.OnRunWorkerCompleted(e);
        }
    }
}
