/*
 * Bundles node, paging, sort, column and flag settings with Documents and TotalRows on one object
 * that DoWork and completion handlers can both reach through the worker. The overrides keep it
 * registered with BackgroundWorkerManager from the start of DoWork until just before the
 * completion handlers and the base error handling run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker 
{
    internal class GetDocumentsByNodeBackgroundWorker : BaseBackgroundWorker
    {
        /// <summary>
        /// Public field that defaults to 200 until a caller assigns it. RowNumberStart has no
        /// initializer and starts at 0.
        /// </summary>
        public int RowNumberEnd = 200;
        public GetDocumentsByNodeBackgroundWorker()
        {
            Name = "GetDocumentsByNodeBackgroundWorker";
        }
        public List<int> List { get; set; }
        public List<DocNode> Nodes { get; set; }
        public DocNode Node { get; set; }
        public bool IsAsynch { get; set; }
        public bool SelectAllAfterLoad { get; set; }
        public int TotalRows { get; set; }
        public int StartIndex { get; set; }
        public List<Doc> Documents { get; set; }
        public int RowNumberStart { get; set; }
        public int SortedColumnPropTypeId { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public List<int> ColumnPropTypeIds { get; set; }
        public bool IsResetCache { get; set; }
        public bool IsActiveDocs { get; set; }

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
