/*
 * Treats the trigger option's Value as the id of a saved search. It loads that search's stored XML
 * criteria and runs them through the document manager, returning the matching document info ids.
 * An empty, blank, non-numeric or unknown id gives an empty list.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Search;

namespace MeltaRex.Domain.Workflow
{
    public class SavedSearchId : TriggerOptionClass
    {
        private SessionBase _session;
        public SavedSearchId(SessionBase session)
        {
            _session = session;
        }
        public List<int> GetSavedSearchResults()
        {
            var list = new List<int>();

            if (string.IsNullOrWhiteSpace(Value)) return list;
            short searchId = 0;
            // The id must fit a short. For example, "40000" fails TryParse and yields an empty
            // list.
            if (!short.TryParse(Value, out searchId)) return list;

            var searchService = new SearchService();
            MeltaRex.NetTiers.Entities.Search searchDbObj = searchService.GetSearchBySearchId(searchId);
            if (searchDbObj == null) return list;

            List<SearchCriteria.SearchCriteria> lstSearchCriteria =
                Search.Search.Get_Search_Criteria_From_XML(_session, searchDbObj.SearchDataXmlText);

            // The search always runs case-insensitive and without all versions, with sort type 1
            // and sort order 1.
            return SearchWithCriteria(lstSearchCriteria, false, false, 1, 1);
        }

        private List<int> SearchWithCriteria(List<SearchCriteria.SearchCriteria> list,
            bool isCaseSensitive,
            bool isShowAllVersions,
            int sortTypeId,
            int sortOrder)
        {
            var managerDocument = new BLDocumentManager(_session);
            // The argument order differs from this method's parameters: isCaseSensitive is passed
            // after sortOrder, followed by the fixed flags false and true.
            return managerDocument.SelectDocumentInfoIdListBySearchCriteria(
                list,
                isShowAllVersions,
                sortTypeId,
                sortOrder,
                isCaseSensitive,
                false,
                true);
        }
    }
}
