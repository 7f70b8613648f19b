/*
 * Bundles a search value, criteria, result limits, paging and version flags with ResultList,
 * Documents and TotalNoOfDocuments on one object shared by DoWork and completion handlers. It is
 * registered with BackgroundWorkerManager from the start of DoWork and unregistered just before
 * BaseBackgroundWorker's completion handling runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    internal class SearchCriteriaBackgroundWorker : BaseBackgroundWorker
    {
        public SearchCriteriaBackgroundWorker()
        {
            Name = "SearchCriteriaBackgroundWorker";
        }

        public int MaxSearchResults { get; set; }
        public string SearchValue { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public List<int> ResultList { get; set; }
        public List<SearchCriteria> Criterias { get; set; }
        public bool OpenIfSingleResult { get; set; }
        public List<Doc> Documents { get; set; }
        public int TotalNoOfDocuments { get; set; }
        public int StartIndex { get; set; }
        public List<int> ColumnPropTypeIds { get; set; }
        public int RowNumberStart { get; set; }
        /// <summary>
        /// No default, so it is 0 until assigned, unlike the 200 default in the GetDocuments
        /// workers.
        /// </summary>
        public int RowNumberEnd { get; set; }
        public bool IsResetCache { get; set; }
        public bool IsActiveDocs { get; set; }
        public bool IsAllVersions { get; set; }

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
