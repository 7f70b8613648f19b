/*
 * Runs document and index-value searches by turning business-layer search criteria into data-layer
 * criteria, calling _IO_Manager, and wrapping the rows it returns in paged groups. Most entry
 * points follow the same path. If any criterion is a DATETIME, the SQL mode is switched to
 * FullTextInstalledOnSqlServer. GetCriterias then expands, cleans, copies and de-duplicates the
 * criteria. The data-layer query runs with the current user id and a user-group indicator of 1.
 * Index searches then append Defined, Undefined and blank pseudo-values and swap login or system
 * names for display names. All calls share _session (current user, connection settings, cached
 * property types, users and groups) and _IO_Manager.
 */
using ZendaRex.Helper;
using ZendaRex.Helper.List;
using ZendaRex.Helper.Sql;

using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.Docs;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserGroup;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using ikvm.extensions;

namespace MeltaRex.Domain.Managers
{
    /// <summary>
    /// This class provides the functionality for Document Manager business logic layer.
    /// </summary>
    public partial class BLDocumentManager
    {
        #region Methods

        /// <summary>
        /// Builds one criterion that stands for the saved search itself: its Property_Type_ID is
        /// the saved search id, and its category is SharedSavedSearches or MySavedSearches
        /// depending on IsShared. The saved search's SearchSortColumnId selects the property type
        /// to order by and is also passed in the sort-order argument position.
        /// </summary>
        public List<int> SelectDocumentInfoIdsBySavedSearchId(DateTime? dateTimeContext, short savedSearchId, bool isShowAllVersions, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isActiveDocs)
        {
            var criteria = new List<SearchCriteria.SearchCriteria>();
            var criteriaObj = new SearchCriteria.SearchCriteria(_session);
            var sS = new SearchService();
            NetTiers.Entities.Search se = sS.GetSearchBySearchId(savedSearchId);
            if (se.IsShared)
                criteriaObj.Property_Type_Category = PropCategory.PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches;
            else
                criteriaObj.Property_Type_Category = PropCategory.PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches;
            short orderByPropTypeId = se.SearchSortColumnId;

            criteriaObj.Property_Type_ID = savedSearchId;

            criteria.Add(criteriaObj);

            // The caller's enumSqlInstalled is overridden here. The new value is then used both
            // for building the criteria and for the query.
            if (IsSearchUsingDateTimes(criteria))
                enumSqlInstalled = SqlEnums.EnumSqlInstalled.FullTextInstalledOnSqlServer;


            var criterias = GetCriterias(criteria, enumSqlInstalled);

            // Math.Pow(2, 0) is 1.0, so the indicator passed to the data layer is 1. The same
            // value is built the same way in every query method below.
            long userGroupIndicator = Convert.ToInt64(Math.Pow(2, 0));

            var propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(orderByPropTypeId);

            return _IO_Manager.SelectDocumentInfoIdListBySearchCriteria(criterias, (int)_session.Current_User_ID, userGroupIndicator, isShowAllVersions, orderByPropTypeId /* sortOrder*/, propType.X_Property_Type, isCaseSensitive, isAsynch, enumSqlInstalled, isActiveDocs);
        }

        /// <summary>
        /// A null list is treated as empty and returns false. Otherwise this returns true as soon
        /// as any criterion has the DATETIME data type.
        /// </summary>
        private bool IsSearchUsingDateTimes(List<SearchCriteria.SearchCriteria> list)
        {
            if (list == null) list = new ZendaRexList<SearchCriteria.SearchCriteria>();
            return list.Exists(val => val.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME);
        }

        /// <summary>
        /// An empty list returns null rather than an empty list of ids. A null list throws on Count
        /// before any other work is done. Unlike the other searches, the sort property is read
        /// through Read_Document_Property_Type_ByID_WithoutParent rather than the SQL data cache.
        /// Here orderByTypeID and sortOrder are separate arguments.
        /// </summary>
        public List<int> SelectDocumentInfoIdListBySearchCriteria(List<SearchCriteria.SearchCriteria> list, bool isShowAllVersions, int orderByTypeID, int sortOrder, bool isCaseSensitive, bool isAsynch, bool isactivedocs)
        {
            SqlEnums.EnumSqlInstalled enumSqlInstalled = _session.DbConnSettings.SqlFullTextInstalled;

            if (list.Count == 0) return null;

            // The list is replaced by the result of GetSavedSearchCriteria before the date check,
            // so the check and the conversion both see that result.
            list = GetSavedSearchCriteria(list);

            if (IsSearchUsingDateTimes(list))
                enumSqlInstalled = SqlEnums.EnumSqlInstalled.FullTextInstalledOnSqlServer;

            var criterias = GetCriterias(list, enumSqlInstalled);

            long userGroupIndicator = Convert.ToInt64(Math.Pow(2, 0));

            var propType = Read_Document_Property_Type_ByID_WithoutParent(orderByTypeID);

            return _IO_Manager.SelectDocumentInfoIdListBySearchCriteria(criterias, (int)_session.Current_User_ID, userGroupIndicator, isShowAllVersions, sortOrder, propType.X_Property_Type, isCaseSensitive, isAsynch, enumSqlInstalled, isactivedocs);
        }

        /// <summary>
        /// Resolves the property type for sortOrderTypeId from the cache and passes it as the
        /// indexed property type to the overload below. That type then drives the pseudo-values and
        /// display-name matching.
        /// </summary>
        public PagedPropValueGroup.PagedPropValueGroup SuperPagedIndexGroupSearch(int propertyTypeId, List<SearchCriteria.SearchCriteria> selectedFilters, int sortOrderTypeId, int sortOrderDirection, bool isCaseSensitive, bool getNodeIconData, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, bool addDefinedAndUndefined, bool addDefinedAndUndefinedForEveryPage, string quickTextFilter, bool quickTextFilterStartsWithOnly, bool isOnlyPropetiesUsedOnDocuments, bool addTopBlankValue, bool isRelational, List<int> relationalFilterValueIds)
        {
            PropType propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(sortOrderTypeId);
            return this.SuperPagedIndexGroupSearch(propType, selectedFilters, sortOrderTypeId, sortOrderDirection, isCaseSensitive, getNodeIconData, isAsynch, enumSqlInstalled, rowNumberStart, rowNumberEnd, addDefinedAndUndefined, addDefinedAndUndefinedForEveryPage, quickTextFilter, quickTextFilterStartsWithOnly, isOnlyPropetiesUsedOnDocuments, addTopBlankValue, isRelational, relationalFilterValueIds);
        }

        /// <summary>
        /// Runs a paged search for distinct index values, restricted by criteriaList and
        /// quickFilter. It then adds pseudo-values and display names in a fixed order:
        /// Defined/Undefined, then the blank value, then name matching. Name matching therefore
        /// also sees the appended entries.
        /// </summary>
        public PagedPropValueGroup.PagedPropValueGroup SuperPagedIndexGroupSearch(PropType propertyType, List<SearchCriteria.SearchCriteria> criteriaList, int sortOrderTypeId, int sortOrderDirection, bool isCaseSensitive, bool getNodeIconData, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, bool addDefinedAndUndefined, bool addDefinedAndUndefinedForEveryPage, string quickFilter, bool isFilterStartsWithOnly, bool onlyGetIndexesWhichHaveDocuments, bool addTopBlankValue, bool isRelational, List<int> relationalFiltersValueIds)
        {
            if (IsSearchUsingDateTimes(criteriaList))
                enumSqlInstalled = SqlEnums.EnumSqlInstalled.FullTextInstalledOnSqlServer;

            var criterias = GetCriterias(criteriaList, enumSqlInstalled);

            long userGroupIndicator = Convert.ToInt64(Math.Pow(2, 0));

            // The type passed to the data layer is looked up from sortOrderTypeId, not from
            // propertyType.
            var propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(sortOrderTypeId);
            var propertyValueGroup = _IO_Manager.SelectPagedIndexGroupWithAdditionalSearchCriteria(criterias, (int)_session.Current_User_ID, userGroupIndicator, propType.X_Property_Type, sortOrderDirection, isCaseSensitive, getNodeIconData, isAsynch, enumSqlInstalled, rowNumberStart, rowNumberEnd, quickFilter, isFilterStartsWithOnly, onlyGetIndexesWhichHaveDocuments, isRelational, relationalFiltersValueIds);

            PagedPropValueGroup.PagedPropValueGroup blPagedIndexGroup = new PagedPropValueGroup.PagedPropValueGroup();
            // Starts from the data layer's total. The steps below may raise it by 1 or 2 for
            // pseudo-values, and by 1 more for the blank value.
            blPagedIndexGroup.TotalNoOfIndexes = propertyValueGroup.TotalNoOfIndexes;
            blPagedIndexGroup.IndexValueList = new List<PropValueAndType>();

            foreach (var indexValue in propertyValueGroup.IndexList)
            {
                blPagedIndexGroup.IndexValueList.Add(new PropValueAndType(indexValue));
            }

            this.AddDefinedAndUndefined(rowNumberStart, rowNumberEnd, addDefinedAndUndefined, addDefinedAndUndefinedForEveryPage, blPagedIndexGroup, propertyType);

            if (addTopBlankValue)
            {
                // The blank value is appended after any Defined/Undefined entries and counted in
                // the total.
                blPagedIndexGroup.IndexValueList.Add(PropValueAndType.GetBlankValue(_session, propertyType));
                blPagedIndexGroup.TotalNoOfIndexes++;
            }

            // Only one of these two calls can change anything, because each returns early unless
            // the property type is USER_LIST or GROUP_LIST respectively.
            MatchUserDisplayNames(propertyType, blPagedIndexGroup.IndexValueList);
            MatchUserGroupDisplayNames(propertyType, blPagedIndexGroup.IndexValueList);

            return blPagedIndexGroup;
        }

        /// <summary>
        /// For GROUP_LIST properties, each value whose display name equals a cached group's system
        /// name takes that group's display name. Values with no match keep their text. The cached
        /// group list is fetched again for every value.
        /// </summary>
        private void MatchUserGroupDisplayNames(PropType propertyType, List<PropValueAndType> propValues)
        {
            if (propertyType.Type_Data_Type != PropType.PropertyDataTypeEnum.GROUP_LIST) return;
            foreach (var propValue in propValues)
            {
                var match = _session.DbConnSettings.SqlDataCache.GetGroups().Find(val => val.Group_System_Name == propValue.Value_Display_Name);
                if (match == null) continue;
                propValue.Value_Display_Name = match.Group_Display_Name;
            }
        }

        /// <summary>
        /// For USER_LIST properties, each value whose display name equals a cached user's login
        /// name takes that user's display name. Values with no match are left as they are.
        /// </summary>
        private void MatchUserDisplayNames(PropType propertyType, List<PropValueAndType> propValues)
        {
            if (propertyType.Type_Data_Type != PropType.PropertyDataTypeEnum.USER_LIST) return;
            foreach (var propValue in propValues)
            {
                var match = _session.DbConnSettings.SqlDataCache.GetUserInfos().Find(val => val.User_Login_Name == propValue.Value_Display_Name);
                if (match == null) continue;
                propValue.Value_Display_Name = match.Display_Name;
            }
        }

        /// <summary>
        /// Two criteria count as the same when their join operation, operator, end operator, end
        /// value, value, property type id and search-by type all match. Enabled, data type, system
        /// name and category are not compared. The search-by type is compared through its
        /// toString() text.
        /// </summary>
        private bool CriteriaExistsInList(SearchCriteria.SearchCriteria criteriaToCheck, List<IDASearchCriteria> lstIDACriteria)
        {
            return lstIDACriteria.Exists(val =>
                val.JoinOperation == (int)criteriaToCheck.JoinOperation &&
                val.Operator == criteriaToCheck.Operator &&
                val.TextDateSearchEndOperator == criteriaToCheck.TextDateSearchEndOperator &&
                val.TextDateSearchEndValue == criteriaToCheck.TextDateSearchEndValue &&
                val.Value == criteriaToCheck.Value &&
                val.Property_Type_ID == criteriaToCheck.Property_Type_ID &&
                val.ValueSearchBy == criteriaToCheck.ValueSearchByType.toString());
        }

        /// <summary>
        /// Treats Defined and Undefined as virtual rows numbered Total+1 and Total+2 after the real
        /// rows. For example, with Total 10, a page ending at row 11 gets Defined only and the
        /// total becomes 11. A page that is exactly row 12 gets Undefined only, also giving 11. A
        /// page 1–20 gets both and the total becomes 12. A page 1–5 gets neither unless
        /// addDefinedAndUndefinedForEveryPage is set, yet the total still becomes 12.
        /// </summary>
        private void AddDefinedAndUndefined(long rowNumberStart, long rowNumberEnd, bool addDefinedAndUndefined, bool addDefinedAndUndefinedForEveryPage, PagedPropValueGroup.PagedPropValueGroup blPagedIndexGroup, PropType type)
        {
            if (addDefinedAndUndefined)
            {
                if (rowNumberEnd == blPagedIndexGroup.TotalNoOfIndexes + 1)
                {
                    //This is a special case when the number of rows won't divide into the page size exactly ALWAYS GENERATED LAST
                    PropValueAndType definedPropValue = PropValueAndType.GetDefined(_session, type);
                    blPagedIndexGroup.IndexValueList.Add(definedPropValue);
                    blPagedIndexGroup.TotalNoOfIndexes++;
                }
                else if (rowNumberStart == blPagedIndexGroup.TotalNoOfIndexes + 2 && rowNumberEnd == blPagedIndexGroup.TotalNoOfIndexes + 2)
                {
                    //This is a special case when the number of rows is a multiple of the page size
                    PropValueAndType undefinedPropValue = PropValueAndType.GetUnDefined(_session, type);
                    blPagedIndexGroup.IndexValueList.Add(undefinedPropValue);
                    blPagedIndexGroup.TotalNoOfIndexes++;
                }
                else
                {
                    //We are in the situation where we have extra rows to the exact page size.
                    if (addDefinedAndUndefinedForEveryPage || rowNumberEnd >= blPagedIndexGroup.TotalNoOfIndexes + 2)
                    {
                        PropValueAndType defPropValue = PropValueAndType.GetDefined(_session, type);
                        blPagedIndexGroup.IndexValueList.Add(defPropValue);
                        PropValueAndType undefPropValue = PropValueAndType.GetUnDefined(_session, type);
                        blPagedIndexGroup.IndexValueList.Add(undefPropValue);
                    }
                    // The total is raised by 2 in this branch whether or not the two entries were
                    // added, so it counts both virtual rows on every page.
                    blPagedIndexGroup.TotalNoOfIndexes += 2;
                }
            }
        }


        /// <summary>
        /// Wraps a single criterion and uses fixed defaults: current versions only, order by
        /// property type 1, sort order 1, case-insensitive, synchronous, and the session's
        /// full-text setting. There is no property-type restriction, and rows run from 0 to
        /// int.MaxValue, which covers every row.
        /// </summary>
        public PagedDocGroup.PagedDocGroup SelectPagedDocumentGroupBySearchCriteria(SearchCriteria.SearchCriteria criteria, bool isActiveDocs)
        {
            var criterias = new List<SearchCriteria.SearchCriteria> { criteria };

            return SelectPagedDocumentGroupBySearchCriterias(criterias, false, 1, 1, false, false, _session.DbConnSettings.SqlFullTextInstalled, null, 0, int.MaxValue, isActiveDocs);
        }

        /// <summary>
        /// Uses the same defaults as the single-criterion search, but takes a criteria list and
        /// lets the caller choose whether all versions are returned.
        /// </summary>
        public PagedDocGroup.PagedDocGroup SelectDocsBySearchCriterias(List<SearchCriteria.SearchCriteria> criterias, bool isActiveDocs, bool isAllVersions)
        {
            return SelectPagedDocumentGroupBySearchCriterias(criterias, isAllVersions, 1, 1, false, false, _session.DbConnSettings.SqlFullTextInstalled, null, 0, int.MaxValue, isActiveDocs);
        }


        /// <summary>
        /// Forwards with no property-type restriction, so only the system property type ids (if
        /// any) shape which properties are requested.
        /// </summary>
        public PagedDocGroup.PagedDocGroup SelectPagedDocumentGroupBySearchCriterias(List<SearchCriteria.SearchCriteria> criterias, bool isShowAllVersions, int orderByPropTypeId, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, bool isactivedocs)
        {
            return SelectPagedDocumentGroupBySearchCriterias(criterias, isShowAllVersions, orderByPropTypeId, sortOrder, isCaseSensitive, isAsynch, enumSqlInstalled, null, rowNumberStart, rowNumberEnd, isactivedocs);
        }


        /// <summary>
        /// An orderByPropTypeId below 1, including 0 or negatives, falls back to property type 1.
        /// </summary>
        public PagedDocGroup.PagedDocGroup SelectPagedDocumentGroupBySearchCriterias(List<SearchCriteria.SearchCriteria> criterias, bool isShowAllVersions, int orderByPropTypeId, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, List<int> getOnlyPropTypeIds, long rowNumberStart, long rowNumberEnd, bool isactivedocs)
        {
            if (orderByPropTypeId < 1)
                orderByPropTypeId = 1;
            var iDACritieras = new List<IDASearchCriteria>();

            if (IsSearchUsingDateTimes(criterias))
                enumSqlInstalled = SqlEnums.EnumSqlInstalled.FullTextInstalledOnSqlServer;
            iDACritieras = GetCriterias(criterias, enumSqlInstalled);

            long userGroupIndicator = Convert.ToInt64(Math.Pow(2, 0));
            // The system ids are appended into the caller's getOnlyPropTypeIds list in place. When
            // that list is null, it stays null for the data-layer call, because the helper only
            // replaces its own local reference.
            AppendSystemPropTypeIds(_session, getOnlyPropTypeIds);
            PropType propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(orderByPropTypeId);
            var pagedDocumentGroup = _IO_Manager.SelectPagedDocumentGroupBySearchCriteria(iDACritieras, (int)_session.Current_User_ID, userGroupIndicator, isShowAllVersions, propType.X_Property_Type,
                                       sortOrder, isCaseSensitive, isAsynch, enumSqlInstalled, getOnlyPropTypeIds, rowNumberStart, rowNumberEnd, isactivedocs);

            PagedDocGroup.PagedDocGroup blPagedDocGroup = new PagedDocGroup.PagedDocGroup();

            blPagedDocGroup.TotalNoOfDocuments = pagedDocumentGroup.TotalNoOfDocuments;
            blPagedDocGroup.Documents = new List<Doc>();

            foreach (IDADocumentInfo doc in pagedDocumentGroup.X_Documents)
            {
                // Each data-layer document is converted through Doc.CreateDocFromDataLayer in the
                // order the data layer returned it. TotalNoOfDocuments is the data layer's total,
                // not the count of this page.
                blPagedDocGroup.Documents.Add(Doc.CreateDocFromDataLayer(_session, doc));
            }

            return blPagedDocGroup;
        }

        /// <summary>
        /// A null list becomes empty, and the result is then an empty list. Linked criteria are
        /// expanded before conversion. Each criterion is cleaned, and its values are copied into
        /// its own X_Search_Criteria object, which mutates the caller's criteria. That object is
        /// added unless an equal one was already added. Order of first occurrence is kept.
        /// </summary>
        private List<IDASearchCriteria> GetCriterias(List<SearchCriteria.SearchCriteria> criterias, SqlEnums.EnumSqlInstalled enumSqlInstalled)
        {
            if (criterias == null)
                criterias = new ZendaRexList<SearchCriteria.SearchCriteria>();

            List<IDASearchCriteria> iDACriterias = new ZendaRexList<IDASearchCriteria>();

            criterias = GetLinkedSearchCriteria(criterias);

            foreach (SearchCriteria.SearchCriteria criteria in criterias)
            {
                // Cleaning must happen before the copy, so the data-layer object receives the
                // cleaned operator and value.
                CleanCriteria(null, criteria, enumSqlInstalled);
                criteria.X_Search_Criteria.Enabled = criteria.Enabled;
                criteria.X_Search_Criteria.Operator = criteria.Operator;
                criteria.X_Search_Criteria.Property_Data_Type = criteria.Property_Type_Data_Type.ToString();
                criteria.X_Search_Criteria.Property_Type_ID = criteria.Property_Type_ID;
                criteria.X_Search_Criteria.Value = criteria.Value;
                criteria.X_Search_Criteria.Property_System_Name = criteria.Property_Type_System_Name;
                // The category enum is narrowed to a byte for the data-layer Type_Category_ID.
                criteria.X_Search_Criteria.Type_Category_ID = (byte)criteria.Property_Type_Category;

                // The duplicate test reads the join operation, end operator, end value and
                // search-by type from the data-layer objects as they already stand, since this
                // loop does not copy those fields.
                if (CriteriaExistsInList(criteria, iDACriterias))
                    continue;

                iDACriterias.Add(criteria.X_Search_Criteria);
            }

            return iDACriterias;
        }


        /// <summary>
        /// Adds every system property type id that is not yet in propTypeIds, appending to the
        /// caller's list in place. Duplicates already in the list are left as they are. For a null
        /// list the ids go into a new local list that the caller never sees.
        /// </summary>
        private static void AppendSystemPropTypeIds(SessionBase session, List<int> propTypeIds)
        {
            if (propTypeIds == null)
                propTypeIds = new ZendaRexList<int>();

            List<int> systemTypeList = Doc.GetSystemPropTypeIds(session);


            foreach (var id in systemTypeList)
            {
                if (propTypeIds.Exists(val => val == id)) continue;
                propTypeIds.Add(id);
            }
        }


        /// <summary>
        /// Lists the documents in one folder. Unlike the criteria searches, it does no DATETIME
        /// check and passes enumSqlInstalled through unchanged. The system property type ids are
        /// appended to propTypeIds first.
        /// </summary>
        public PagedDocGroup.PagedDocGroup SelectPagedDocumentGroupByFolderId(long folderId, int sortedByPropTypeId, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, List<int> propTypeIds, long rowNumberStart, long rowNumberEnd, bool isactivedocs)
        {
            AppendSystemPropTypeIds(_session, propTypeIds);

            // Only 0 falls back to property type 1; a negative id is passed to the cache lookup as
            // it is.
            if (sortedByPropTypeId == 0)
                sortedByPropTypeId = 1;

            long userGroupIndicator = Convert.ToInt64(Math.Pow(2, 0));

            PropType propType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(sortedByPropTypeId);
            var pagedDocumentGroup = _IO_Manager.SelectPagedDocumentGroupByFolderId(folderId, (int)_session.Current_User_ID, userGroupIndicator, propType.X_Property_Type, sortOrder, isCaseSensitive, isAsynch, enumSqlInstalled, propTypeIds, rowNumberStart, rowNumberEnd, isactivedocs);

            PagedDocGroup.PagedDocGroup blPagedDocGroup = new PagedDocGroup.PagedDocGroup();

            blPagedDocGroup.TotalNoOfDocuments = pagedDocumentGroup.TotalNoOfDocuments;
            blPagedDocGroup.Documents = new List<Doc>();

            foreach (IDADocumentInfo doc in pagedDocumentGroup.X_Documents)
            {
                blPagedDocGroup.Documents.Add(Doc.CreateDocFromDataLayer(_session, doc));
            }

            return blPagedDocGroup;
        }
        #endregion Methods
    }
}
