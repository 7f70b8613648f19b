/*
 * Holds the input files, node id, sender kind, property values and two UcAddDocView callbacks for
 * one background run, with ListOut for results. Callers fill the properties, attach DoWork and
 * RunWorkerCompleted handlers and call RunWorkerAsync. OnDoWork registers the worker with
 * BackgroundWorkerManager on the pool thread before any DoWork handler runs. OnRunWorkerCompleted
 * unregisters it before BaseBackgroundWorker's error handling and the completion handlers run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class AddFilePathsToNodeBackgroundWorker : BaseBackgroundWorker
    {
        public AddFilePathsToNodeBackgroundWorker()
        {
            Name = "AddFilePathsToNodeBackgroundWorker";
        }

        public FileInfo[] List { get; set; }
        /// <summary>
        /// Null until a caller assigns a list; nothing here creates it.
        /// </summary>
        public List<Doc> ListOut { get; set; }
        public int NodeId { get; set; }
        public ComDocumentIn.Enum_Document_Sender EnumDocumentSender { get; set; }
        public UcAddDocView.AddDocumentsCompletedDelegate AddDocumentsCompletedDelegate { get; set; }
        public UcAddDocView.AddDocumentsUpdateUIDelegate AddDocumentsUpdateUiDelegate { get; set; }
        public List<PropValueAndType> ValueListToAdd { get; set; }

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
