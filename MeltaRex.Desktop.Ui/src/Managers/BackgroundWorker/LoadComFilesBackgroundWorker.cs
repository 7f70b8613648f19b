/*
 * Bundles ComDocumentIn entries, a node id, security access entries, property values and two flags
 * with DocumentLoaded and the two document lists on one object that DoWork and completion handlers
 * can both reach. OnDoWork registers it with BackgroundWorkerManager before DoWork handlers run.
 * OnRunWorkerCompleted unregisters it before the base error handling.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class LoadComFilesBackgroundWorker : BaseBackgroundWorker
    {
        /// <summary>
        /// DocumentsAdded and DocumentsToAdd start empty, so they can be appended to at once. The
        /// other list properties stay null until assigned.
        /// </summary>
        public List<Doc> DocumentsAdded = new List<Doc>();
        public List<ComDocumentIn> ComDocuments { get; set; }
        public List<Doc> DocumentsToAdd = new List<Doc>();
        public int NodeId { get; set; }
        public LoadComFilesBackgroundWorker()
        {
            Name = "LoadComFilesBackgroundWorker";
        }
        public Doc DocumentLoaded { get; set; }
        public List<SecurityAccess> SecurityAccessListToAdd { get; set; }
        public List<PropValueAndType> IndexValueListToAdd { get; set; }
        public bool AllowIndexPopulatingFromIndexFolders { get; set; }
        public bool IsPaperDocument { get; set; }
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
