/*
 * Bundles search criteria, paging, sorting, column and selection settings with the Documents and
 * TotalNoOfDocuments values on one object that DoWork and completion handlers can both reach.
 * OnDoWork registers the worker with BackgroundWorkerManager on the pool thread before DoWork
 * handlers run. OnRunWorkerCompleted unregisters it before BaseBackgroundWorker's error handling
 * and the completion handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class GetDocumentsBySearchCriteriaBackgroundWorker : BaseBackgroundWorker
    {
        public int RowNumberEnd = 200;
        public bool IsResetCache;
        /// <summary>
        /// Starts as an empty list, so callers can add ids without a null check. The list
        /// properties below stay null until assigned.
        /// </summary>
        public List<int> SelectedDocumentIdList = new List<int>();
        public GetDocumentsBySearchCriteriaBackgroundWorker()
        {
            Name = "GetDocumentsBySearchCriteriaBackgroundWorker";
        }
        public int SortedColumnPropTypeId { get; set; }
        public List<int> List { get; set; }
        public List<SearchCriteria> Criterias { get; set; }
        public bool IsShowAllVersions { get; set; }
        public bool SelectAllAfterLoad { get; set; }
        public List<int> LviIdsToSelect { get; set; }
        public int TotalNoOfDocuments { get; set; }
        public List<Doc> Documents { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public List<int> ColumnPropTypeIds { get; set; }
        public int RowNumberStart { get; set; }
        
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
