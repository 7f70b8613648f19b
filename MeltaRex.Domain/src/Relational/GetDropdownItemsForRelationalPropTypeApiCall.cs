/*
 * Runs a single paged dropdown search for the focused property type of a relational input, limited
 * by the other values already chosen in that relationship. The constructor only stores its
 * arguments, and nothing is queried until Execute is called. Execute makes a fresh
 * BLDocumentManager over the stored session and hands every stored setting to
 * SuperPagedIndexGroupSearch. The page it returns becomes Result, which stays null until Execute
 * has run.
 */
using System.Collections.Generic;
using static ZendaRex.Helper.Sql.SqlEnums;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.SearchCriteria;


namespace MeltaRex.Domain.Relational
{
    public class GetDropdownItemsForRelationalPropTypeApiCall
    {
        /// <summary>
        /// The criteria list is passed on as given. It is not copied, so later changes made by the
        /// caller will show up in the search.
        /// </summary>
        private readonly List<SearchCriteria.SearchCriteria> _criteriaList;
        /// <summary>
        /// This supplies both the focused property type being searched and the non-focused values
        /// that narrow the search.
        /// </summary>
        private readonly RelationalInputArgs _relationalIoperationData;
        private readonly int _sortOrderDirection;
        private bool _addDefinedAndUndefined;
        private bool _addDefinedAndUndefinedForEveryPage;
        private bool _addTopBlankValue;
        private EnumSqlInstalled _enumSqlInstalled;
        private bool _isAsynch;
        private bool _isCaseSensitive;
        private bool _isGetNodeIconData;
        private bool _isHideUnUsedProperties;
        private bool _isQuickFilterUsingStartsWith;
        private bool _isRelational;
        private string _quickFilter;
        private long _rowNumberEnd;
        private long _rowNumberStart;
        private SessionBase _session;
        public PagedPropValueGroup.PagedPropValueGroup Result = null;

        public GetDropdownItemsForRelationalPropTypeApiCall(SessionBase session, List<SearchCriteria.SearchCriteria> criteriaList, int sortOrderDirection, bool isCaseSensitive, bool getNodeIconData, long rowNumberStart, long rowNumberEnd, bool addDefinedAndUndefined, bool addDefinedAndUndefinedForEveryPage, string quickFilter, bool isQuickFilterUsingStartsWith, bool isHideUnUsedProperties, bool addTopBlankValue, RelationalInputArgs relationalIoperationData, EnumSqlInstalled sqlInstalled)
        {
            _session = session;
            // This is always true here, so the search always runs in relational mode, unlike the
            // plain dropdown searches.
            _isRelational = true;
            _addTopBlankValue = addTopBlankValue;
            _isHideUnUsedProperties = isHideUnUsedProperties;
            _isQuickFilterUsingStartsWith = isQuickFilterUsingStartsWith;
            _quickFilter = quickFilter;
            _addDefinedAndUndefinedForEveryPage = addDefinedAndUndefinedForEveryPage;
            _addDefinedAndUndefined = addDefinedAndUndefined;
            _rowNumberEnd = rowNumberEnd;
            _rowNumberStart = rowNumberStart;
            _enumSqlInstalled = sqlInstalled;
            // This is always false, so the search runs synchronously and Result is filled by the
            // time Execute returns.
            _isAsynch = false;
            _isGetNodeIconData = getNodeIconData;
            _isCaseSensitive = isCaseSensitive;
            _criteriaList = criteriaList;
            _sortOrderDirection = sortOrderDirection;
            _relationalIoperationData = relationalIoperationData;
        }

        public void Execute()
        {

            var blDocumentMgr = new BLDocumentManager(_session);

            // The focused prop type is passed twice, once as an object and once as its Type_ID
            // cast to int. The non-focused values go last as value ids, so only items that fit the
            // rest of the relationship are returned. The row range, quick filter and
            // defined/undefined flags are passed through unchanged.
            Result = blDocumentMgr.SuperPagedIndexGroupSearch(
                _relationalIoperationData.GetFocusedPropType(), _criteriaList, 
                (int)_relationalIoperationData.GetFocusedPropType().Type_ID, 
                _sortOrderDirection, _isCaseSensitive,
                _isGetNodeIconData, _isAsynch, 
                _enumSqlInstalled, _rowNumberStart, _rowNumberEnd, _addDefinedAndUndefined, _addDefinedAndUndefinedForEveryPage, _quickFilter, _isQuickFilterUsingStartsWith, _isHideUnUsedProperties, _addTopBlankValue, _isRelational, _relationalIoperationData.GetNonFocusedValuesAsValueIds());
        }
    }
}
