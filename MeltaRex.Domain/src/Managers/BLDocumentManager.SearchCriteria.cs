/*
 * Prepares document-search criteria and runs several document operations for the document manager.
 * CleanCriteria rewrites one criterion in place: date keywords become concrete start and end
 * strings, and operator words become SQL comparison operators for the detected SQL Server mode.
 * GetSavedSearchCriteria and GetLinkedSearchCriteria expand a criteria list before it is used.
 * Saved-search entries are replaced by the criteria stored in that search's XML. LINKED entries
 * gain OR-joined criteria for every value linked to them. The remaining methods delete,
 * soft-delete or copy documents and nodes through the IO manager, and each writes a user-log entry
 * after its change succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Sql;
using MeltaRex.DataInterface;
using MeltaRex.DataInterface.Managers;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.InvalidValue;
using static MeltaRex.Domain.PropCategory.PropCategoryEnums;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.DateTimeHelper;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using log4net;

namespace MeltaRex.Domain.Managers
{
    using SearchCriteria = MeltaRex.Domain.SearchCriteria.SearchCriteria;

    public partial class BLDocumentManager
    {
        #region MarkedForDeletion
       
        /// <summary>
        /// Mutates the criterion in four ordered stages: date keywords, empty-value handling,
        /// SIMILAR trimming, then operator translation. The order matters. A date case that sets
        /// "&gt;=" or "&lt;" is already final when translation runs. A CONTAINS operator turns into
        /// LIKE before the wildcard step, so its value gets wrapped.
        /// </summary>
        private void CleanCriteria(DateTime? dateTimeContext, SearchCriteria criteria, SqlEnums.EnumSqlInstalled enumSqlInstalled)
        {
            // Only DATETIME properties have their keyword operators expanded; any other data type
            // skips straight to the generic steps below.
            if (criteria.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                switch (criteria.Operator)
                {
                    // Period keywords keep their operator and store the range as two strings:
                    // Value is the start of the period and TextDateSearchEndValue is its end, both
                    // computed against dateTimeContext.
                    case "TODAY":
                        criteria.Value = DateTimeHelper.GetTodayStartDateString(dateTimeContext);
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetTodayEndDateString(dateTimeContext);
                        break;

                    case "THIS WEEK":
                        criteria.Value = DateTimeHelper.GetThisWeekStartDateString(dateTimeContext);
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetThisWeekEndDateString(dateTimeContext);
                        break;

                    case "THIS MONTH":
                        criteria.Value = DateTimeHelper.GetThisMonthStartDateString(dateTimeContext);
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetThisMonthEndDateString(dateTimeContext);
                        break;

                    case "THIS YEAR":
                        criteria.Value = DateTimeHelper.GetThisYearStartDateString(dateTimeContext);
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetThisYearEndDateString(dateTimeContext);
                        break;
                    // LAST and FIRST keep Value as the amount entered. They switch the search mode
                    // to a count-based one and set the end bound to the end of the current year.
                    case "LAST":
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetThisYearEndDateString(dateTimeContext);
                        criteria.ValueSearchByType=ValueSearchByTypeEnum.LastAmount;
                         
                        break;
                    case "FIRST":
                        criteria.TextDateSearchEndValue = DateTimeHelper.GetThisYearEndDateString(dateTimeContext);
                        criteria.ValueSearchByType =  ValueSearchByTypeEnum.FirstAmount;
                        break;
                    case "EXPIRING ON":
                        {
                            // The criterion's Value holds a formula; the parsed result carries
                            // both the reference date (AdditionalDateText) and the offset that
                            // GetExpiryDate applies to it.
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var startDateTime = Converter.GetExpiryDate(d.AdditionalDateText, d);
                            // The end bound is the expiry computed for the day after the reference
                            // date, so the range spans exactly one reference day.
                            var endDateTime = Converter.GetExpiryDate(d.AdditionalDateText.AddDays(1), d);

                            var lstCriteria = Converter.GetSearchCriteria(_session, criteria.Property_Type_Data_Type,
                                                                          criteria.Property_Type_Category, startDateTime,
                                                                          endDateTime);

                            // GetSearchCriteria returns a two-element list whose first item
                            // carries the formatted start value and second the end value; both
                            // indexes are read, so a shorter list would throw here.
                            criteria.Value = lstCriteria[0].Value;
                            criteria.TextDateSearchEndValue = lstCriteria[1].Value;
                        }
                        break;
                    case "EXPIRING AFTER":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var startDateTime = Converter.GetExpiryDate(d.AdditionalDateText, d);

                            // A single bound is enough for AFTER, so the operator becomes a direct
                            // ">=" against the ISO 8601 date-only string of the expiry date. It is
                            // already final and translation below leaves it as is.
                            criteria.Operator = ">=";
                            criteria.Value = startDateTime.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;
                    case "EXPIRING BEFORE":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var endDateTime = Converter.GetExpiryDate(d.AdditionalDateText, d);

                            // EXPIRING BEFORE compares with a strict "<" against the expiry date
                            // computed from the reference date, so that day itself is excluded.
                            criteria.Operator = "<";
                            criteria.Value = endDateTime.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;

                    case "EXPIRING TODAY":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            // The range is today's start and end, each pushed through the
                            // formula's expiry offset, then formatted by GetSearchCriteria as in
                            // EXPIRING ON.
                            var startDateTime = Converter.GetExpiryDate(
                                DateTimeHelper.GetTodayStartDate(dateTimeContext), d);
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetTodayEndDate(dateTimeContext), d);

                            var lstCriteria = Converter.GetSearchCriteria(_session, criteria.Property_Type_Data_Type,
                                                                          criteria.Property_Type_Category, startDateTime,
                                                                          endDateTime);

                            criteria.Value = lstCriteria[0].Value;
                            criteria.TextDateSearchEndValue = lstCriteria[1].Value;
                        }
                        break;
                    case "EXPIRING THIS WEEK":
                        {
                            // Same pattern as EXPIRING TODAY but with the current week's start and
                            // end from dateTimeContext.
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var startDateTime = Converter.GetExpiryDate(
                                DateTimeHelper.GetThisWeekStartDate(dateTimeContext), d);
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisWeekEndDate(dateTimeContext),
                                                                      d);

                            var lstCriteria = Converter.GetSearchCriteria(_session, criteria.Property_Type_Data_Type,
                                                                          criteria.Property_Type_Category, startDateTime,
                                                                          endDateTime);

                            criteria.Value = lstCriteria[0].Value;
                            criteria.TextDateSearchEndValue = lstCriteria[1].Value;
                        }
                        break;
                    case "EXPIRING THIS MONTH":
                        {
                            // Same pattern with the current month's first and last moments as the
                            // range to map through the expiry formula.
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var startDateTime = Converter.GetExpiryDate(
                                DateTimeHelper.GetThisMonthStartDate(dateTimeContext), d);
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisMonthEndDate(dateTimeContext),
                                                                      d);

                            var lstCriteria = Converter.GetSearchCriteria(_session, criteria.Property_Type_Data_Type,
                                                                          criteria.Property_Type_Category, startDateTime,
                                                                          endDateTime);

                            criteria.Value = lstCriteria[0].Value;
                            criteria.TextDateSearchEndValue = lstCriteria[1].Value;
                        }
                        break;
                    case "EXPIRING THIS YEAR":
                        {
                            // Same pattern with the current year's bounds.
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            var startDateTime = Converter.GetExpiryDate(
                                DateTimeHelper.GetThisYearStartDate(dateTimeContext), d);
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisYearEndDate(dateTimeContext),
                                                                      d);

                            var lstCriteria = Converter.GetSearchCriteria(_session, criteria.Property_Type_Data_Type,
                                                                          criteria.Property_Type_Category, startDateTime,
                                                                          endDateTime);

                            criteria.Value = lstCriteria[0].Value;
                            criteria.TextDateSearchEndValue = lstCriteria[1].Value;
                        }
                        break;
                    case "ALL EXPIRED ON":
                        break;
                    case "ALL EXPIRED AFTER":
                        break;
                    case "ALL EXPIRED BEFORE":
                        break;

                    case "ALL EXPIRED TODAY":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            // Only the end of today is mapped through the expiry formula. No lower
                            // bound is built.
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetTodayEndDate(dateTimeContext),
                                                                      d);

                            // ALL EXPIRED operators keep only an exclusive upper bound at the day
                            // after the period ends. Every earlier expiry matches as well.
                            criteria.Operator = "<";
                            // For example, if the mapped end falls on 2 March, the value becomes
                            // the date-only string for 3 March with "<", so anything expiring on
                            // or before 2 March matches.
                            criteria.Value = endDateTime.AddDays(1).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;
                    case "ALL EXPIRED THIS WEEK":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            // Week variant of the open-ended bound: the end of this week, mapped
                            // through the formula, plus one day, with "<".
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisWeekEndDate(dateTimeContext), d);

                            criteria.Operator = "<";
                            criteria.Value = endDateTime.AddDays(1).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;
                    case "ALL EXPIRED THIS MONTH":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            // Month variant: the mapped end of this month plus one day becomes the
                            // exclusive upper bound.
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisMonthEndDate(dateTimeContext),
                                                                      d);

                            criteria.Operator = "<";
                            criteria.Value = endDateTime.AddDays(1).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;

                    case "ALL EXPIRED THIS YEAR":
                        {
                            var d = Converter.DateOnPropertyFromFormula(criteria.Value);

                            // Year variant: the mapped end of this year plus one day becomes the
                            // exclusive upper bound.
                            var endDateTime = Converter.GetExpiryDate(DateTimeHelper.GetThisYearEndDate(dateTimeContext),
                                                                      d);

                            criteria.Operator = "<";
                            criteria.Value = endDateTime.AddDays(1).ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
                        }
                        break;
                }
            }


            // A by-value criterion with an empty value is turned into a LIKE on an empty string.
            // The wildcard step below skips blank values, so it stays LIKE '' rather than "%%".
            if (criteria.ValueSearchByType == ValueSearchByTypeEnum.ByValue && criteria.Value == string.Empty)
            {
                criteria.Operator = "LIKE";
                criteria.Value = "";               
            }

            if (criteria.Operator == "SIMILAR")
            {
                // Split always returns at least one element, so SIMILAR keeps only the first
                // space-separated word, e.g. "annual report" becomes "annual".
                var parts = criteria.Value.Split(new[] { ' ' });
                if (parts.Any()) criteria.Value = parts[0];
            }

            // All four SQL Server 2005/2008 modes, with or without full-text search, share this
            // mapping. Any other mode falls to the else branch.
            if (enumSqlInstalled == SqlEnums.EnumSqlInstalled.SqlServer2008FTSInstalled
                || enumSqlInstalled == SqlEnums.EnumSqlInstalled.SqlServer2005FTSInstalled
                || enumSqlInstalled == SqlEnums.EnumSqlInstalled.SqlServer2005FTSNotInstalled
                || enumSqlInstalled == SqlEnums.EnumSqlInstalled.SqlServer2008FTSNotInstalled)
            {
                if (criteria.Operator == "EXACT")
                    criteria.Operator = "=";

                if (criteria.Operator == "CONTAINS")
                    criteria.Operator = "LIKE";

                // LIKE values, including those that came from CONTAINS, get wildcards on both
                // sides, e.g. "invoice" becomes "%invoice%".
                if (criteria.Operator == "LIKE")
                {
                    if (!string.IsNullOrWhiteSpace(criteria.Value))
                        criteria.Value = "%" + criteria.Value + "%";
                }
                // SQL is mapped to LIKE only after the wrapping step, so its value is passed on
                // without added wildcards.
                if (criteria.Operator == "SQL")
                    criteria.Operator = "LIKE";

                if (criteria.Operator == "AFTER")
                    criteria.Operator = ">";

                if (criteria.Operator == "BEFORE")
                    criteria.Operator = "<";
            }
            else
            {
                // The other modes use the same keyword mapping but add no wildcards to LIKE
                // values. In these modes SIMILAR becomes FORMS OF, while the SQL Server branch
                // above leaves SIMILAR unchanged.
                if (criteria.Operator == "EXACT")
                    criteria.Operator = "=";

                if (criteria.Operator == "CONTAINS")
                    criteria.Operator = "LIKE";
                if (criteria.Operator == "SQL")
                    criteria.Operator = "LIKE";

                if (criteria.Operator == "AFTER")
                    criteria.Operator = ">";

                if (criteria.Operator == "BEFORE")
                    criteria.Operator = "<";

                if (criteria.Operator == "SIMILAR")
                    criteria.Operator = "FORMS OF";
            }
        }


        /// <summary>
        /// Builds a new list in input order. Each LINKED criterion is changed in place to "=" and
        /// followed directly by the criteria for its linked values. Criteria with any other
        /// operator are copied across unchanged.
        /// </summary>
        private List<SearchCriteria> GetLinkedSearchCriteria(List<SearchCriteria> lstCriteria)
        {
            List<SearchCriteria> ret = new List<SearchCriteria>();
            foreach (SearchCriteria c in lstCriteria)
            {
                ret.Add(c);
                if (c.Operator == "LINKED")
                {
                    c.Operator = "=";
                    ret.AddRange(GeLinkedCriteriaToAdd(c));
                }
            }
            return ret;
        }

        /// <summary>
        /// Expands saved-search references. A criterion in the My or Shared saved-search category
        /// is replaced by the criteria parsed from that search's stored XML. All other criteria
        /// pass through in order.
        /// </summary>
        private List<SearchCriteria> GetSavedSearchCriteria(List<SearchCriteria> list)
        {
            List<SearchCriteria> result = new List<SearchCriteria>();
            foreach (SearchCriteria c in list)
            {
                if (c.Property_Type_Category == PropCategory.PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches
                    || c.Property_Type_Category ==
                    PropCategory.PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches)
                {

                    // A saved-search entry whose ID is the invalid marker is dropped entirely
                    // instead of being expanded.
                    if (c.Property_Type_ID == InvalidValueConsts.InvalidValueInt16)
                    {
                        continue;
                    }

                    // Each saved-search entry loads its search by ID through a fresh service and
                    // inserts all of that search's criteria at this position.
                    var ss = new SearchService();
                    var search = ss.GetSearchBySearchId(c.Property_Type_ID);

                    result.AddRange(Search.Search.Get_Search_Criteria_From_XML(_session, search.SearchDataXmlText));
                }
                else
                {
                    result.Add(c);
                }

            }
            return result;
        }

        /// <summary>
        /// Returns one OR-joined equality criterion for each property value that shares a link
        /// group with the value named in the criterion. The result is empty when that display name
        /// does not resolve to a stored property value.
        /// </summary>
        private IEnumerable<SearchCriteria> GeLinkedCriteriaToAdd(SearchCriteria criteria)
        {
            var toret = new List<SearchCriteria>();
            // The criterion's Value is a display name here; it is resolved to a stored property
            // value for the criterion's property type.
            PropValue propertyValue = Read_Document_Property_Value_ByDisplayName(criteria.Property_Type_ID, criteria.Value, false);
            if (propertyValue != null)
            {
                var docGroupLinkService = new DocumentPropertyValueLinkGroupXdocumentPropertyValueService();
                // Finds every link group the source value belongs to; the deep load fills each
                // group's child entities before the loop walks them.
                var linkedGroups = docGroupLinkService.GetByDocumentPropertyValueId(propertyValue.Value_ID);
                docGroupLinkService.DeepLoad(linkedGroups
                    ,
                                             true
                    , MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren
                    ,
                                             typeof (DocumentPropertyValueLinkGroup),
                                             typeof (
                                                 TList
                                                     <
                                                     DocumentPropertyValueLinkGroupXdocumentPropertyValue
                                                     >));

                foreach (var linkGroup in linkedGroups)
                {
                    // Each group's full membership is read again by group ID so that all linked
                    // values, not just the source, are visited.
                    TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> linkList =
                        docGroupLinkService.GetByDocumentPropertyValueLinkGroupId(
                            linkGroup.DocumentPropertyValueLinkGroupId);

                    foreach (DocumentPropertyValueLinkGroupXdocumentPropertyValue linkedGroupItem in linkList)
                    {
                        // The source value is itself a member of the group and must not produce a
                        // criterion for itself.
                        if (linkedGroupItem.DocumentPropertyValueId == propertyValue.Value_ID) continue;

                        DocumentPropertyValue docPropValue = new DocumentPropertyValue();

                        // The linked value is read and deep-loaded with its property type and
                        // category inside one transaction, committed once both reads finish. The
                        // category and data type needed below come from that loaded type.
                        using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
                        {
                            transaction.BeginTransaction();
                            docPropValue =
                                DataRepository.Provider.DocumentPropertyValueProvider.GetByPropertyValueId(transaction,
                                                                                                           linkedGroupItem
                                                                                                               .
                                                                                                               DocumentPropertyValueId);

                            DataRepository.Provider.DocumentPropertyValueProvider.DeepLoad(
                                transaction,
                                docPropValue,
                                true
                                , MeltaRex.NetTiers.Data.DeepLoadType.IncludeChildren,
                                typeof (DocumentPropertyTypeCategory), typeof (DocumentPropertyType));
                            transaction.Commit();
                        }

                        if (toret.Exists(val => propertyValue.Value_ID == linkedGroupItem.DocumentPropertyValueId))
                            continue;

                        {
                            // Each generated criterion is enabled, joined with OR and compares by
                            // exact value, so a match on any linked value also satisfies the
                            // search.
                            var newCriteria = new SearchCriteria(_session);
                            newCriteria.Enabled = true;
                            newCriteria.JoinOperation = SearchCriteria.EnumJoinOperation.OR;
                            newCriteria.Operator = "=";
                            newCriteria.ValueSearchByType = ValueSearchByTypeEnum.ByValue;

                            // The category enum is taken straight from the numeric category ID, so
                            // the enum values must line up with the stored IDs.
                            newCriteria.Property_Type_Category =
                                (EnumSearchPropertyCategory)
                                (int) docPropValue.PropertyTypeIdSource.PropertyTypeCategoryId.Value;

                            // The data type is stored as a name and parsed into the enum;
                            // Enum.Parse throws if the stored name has no matching member.
                            newCriteria.Property_Type_Data_Type =
                                (PropType.PropertyDataTypeEnum)
                                Enum.Parse(typeof (PropType.PropertyDataTypeEnum),
                                           docPropValue.PropertyTypeIdSource.PropertyTypeDataType);

                            // The match uses the linked value's display name and property type,
                            // mirroring how the source criterion was expressed.
                            newCriteria.Value = docPropValue.PropertyValueDisplayName;
                            newCriteria.Property_Type_ID = docPropValue.PropertyTypeId;
                            newCriteria.Property_Type_System_Name = docPropValue.PropertyTypeIdSource.PropertyTypeSystemName;

                            toret.Add(newCriteria);
                        }
                    }
                }
            }
            return toret;
        }


        /// <summary>
        /// Delegates the free-text search to the IO manager for the current user. It passes a fixed
        /// group ID and sends the sort data type as its enum name.
        /// </summary>
        public List<int> Select_Document_Info_Ids_BySearchAnywhere(string searchValue, int? maxResults,
                                                                   bool isShowAllVersions, int orderByTypeID,
                                                                   int sortOrder, PropType.PropertyDataTypeEnum orderByDataType,
                                                                   bool caseSensitiveSearch, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isAsynch, bool searchAnywhereSearchesAllWordsSeperately, string dateTimeFormat)
        {
            // 2 raised to the power 0 gives a group ID of 1.
            var groupId = (long)Math.Pow (2, 0);

            //Note the search anywhere method will fall back to a 2000/2005 search if a ' is found
            if (searchValue.Contains("'")) enumSqlInstalled = SqlEnums.EnumSqlInstalled.SqlServer2000;

            // enumSqlInstalled may already have been lowered to SqlServer2000 above, which changes
            // the search path taken by the IO manager.
            return _IO_Manager.Select_Document_Info_Ids_BySearchAnywhere(searchValue, _session.Current_User_ID, groupId, maxResults, isShowAllVersions,
                                                orderByTypeID, sortOrder, orderByDataType.ToString(), caseSensitiveSearch, enumSqlInstalled, isAsynch,
                                                searchAnywhereSearchesAllWordsSeperately, dateTimeFormat);
        }
 
        /// <summary>
        /// Removes a document for good. It returns false without any action for an invalid ID and
        /// throws if either delete step fails.
        /// </summary>
        public bool Delete_Document_Permanently(int docId)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(docId)) return false;

            // The document info is read before deletion so that its ID is still on hand for the
            // log entry written afterwards.
            Doc docInfo = Read_Document_Info_ByID(docId, null);

            // The info row is deleted first, then the data. A failure in the data step throws
            // after the info row is already gone, and the exception message names the failing
            // step.
            if (!_IO_Manager.Delete_Document_Info (docId))
                throw new Exception("Delete_Document_Info");
            if (!_IO_Manager.Delete_Document_Data (docId))
                throw new Exception("Delete_Document_Data");

            // The permanent delete is logged against the document for the current user only after
            // both deletes succeed.
            var userLogInserter = new MeltaRex.Domain.UserLog.UserLogInserter(this._session, docInfo.Document_ID, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.PermanentDelete, this._session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return true;
        }


        /// <summary>
        /// Deletion has two stages chosen by the document's active flag. An active document is
        /// soft-deleted into the recycler node. A document already inactive is detached from its
        /// group nodes. Failures return false with a formatted message in errorMessage.
        /// </summary>
        public bool Delete_Document(Doc docInfo, int recyclerNodeID, out string errorMessage, List<KeyValuePair<short, short>> displayFileNames)
        {
            errorMessage = string.Empty;
            BLSecurityManager blsm = new BLSecurityManager(this._session);
            // The Delete access bit for the current user is checked first; without it nothing is
            // changed.
            if (!blsm.User_Has_Access_To_Document(this._session.Current_User_ID, docInfo.Document_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskDocument.Delete))
            {
                errorMessage = string.Format(MessageStrings.Message_Access_Denied_Cannot_Delete_Document, docInfo.Document_ID);
                return false;
            }

            if (!docInfo.Document_Active)
            {
                // Reads the document's group node again after each removal and stops once none
                // remain, so every node link is removed one at a time.
                for (DocNode node = this.Read_Document_Group_Node_ByDocumentID(docInfo.Document_ID); node != null; node = this.Read_Document_Group_Node_ByDocumentID(docInfo.Document_ID))
                {
                    this.Delete_Document_Group_Node_Document_Record(docInfo.Document_ID, node.Node_ID, true);
                }

                return true;
            }
            else
            {
                // The inactive flag is saved with the document's properties before the view access
                // is recalculated, so the refresh sees the document as inactive.
                docInfo.Document_Active = false;
                DocPropsAndInfoSaver saver = new DocPropsAndInfoSaver(this._session, docInfo, true, false, displayFileNames);
                saver.Execute();

                BLSecurityManager securityMgr = new BLSecurityManager(this._session);
                securityMgr.Update_User_View_Access_To_Document_Info_ByDocumentID(docInfo.Document_ID);

                // The soft-deleted document is then linked to the recycler node; if that insert
                // fails, the flag change above is already saved.
                if (!this.Insert_Document_Group_Node_Document_Record(recyclerNodeID, docInfo.Document_ID,""))                {
                    errorMessage = string.Format(MessageStrings.Message_Error_Cannot_Add_Document_To_Recycler, docInfo.Document_ID);
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Copies one document into a node as a new, independent document with its own version
        /// chain, and returns the saved info of the copy.
        /// </summary>
        internal MeltaRex.Domain.Docs.Entities.Doc CopySingleVersion(int documentId, int nodeID, bool replaceSecurity, ref string errorMessage, bool isCopyData, string groupNameNew, List<KeyValuePair<short, short>> displayFileNames)
        {
            //first copy the physical doc but with new id
            int docIdNew = _IO_Manager.CopyDocumentToNode(documentId, nodeID, replaceSecurity, isCopyData);

            // read back the new document info
            var docInfoNew = this.Read_Document_Info_ByID(docIdNew, null);


            // The copy's info is reset so it reads as newly archived by the current user. Download
            // and last-write details are cleared, and Legacy_ID is set to the new document's own
            // ID.
            var docId=docIdNew;
            docInfoNew.Document_ID = docId;
            docInfoNew.User_ID_Creator = this._session.Current_User_ID;
            docInfoNew.User_Login_Name_Creator = this._session.Current_User_Login_Name;
            docInfoNew.Date_Archived = DateTime.Now;
            docInfoNew.Date_Last_Write_Time = null;
            docInfoNew.Date_Last_Downloaded = null;
            docInfoNew.User_ID_Last_Downloaded = null;
                        docInfoNew.Special_Group_Owner = groupNameNew;
            docInfoNew.Legacy_ID = docId;

            var isCopied = false;
             

            // The reset info is saved with isCopied set to false.
            DocPropsAndInfoSaver saver = new DocPropsAndInfoSaver(this._session, docInfoNew, false, isCopied, displayFileNames);
            saver.Execute();



            //now copy version
            DocVersion docVersionInfo= ReadDocumentVersionRelationshipByID(documentId);


            // The version type and number are taken from the source, but Initial and Parent both
            // point to the new ID, so the copy begins its own version chain and is not added to
            // the source's chain.
            var docVersionRelationshipNew = new DocVersion(this._session);
            docVersionRelationshipNew.Document_ID = docId;
            docVersionRelationshipNew.Document_Type = docVersionInfo.Document_Type;
            docVersionRelationshipNew.Document_Version = docVersionInfo.Document_Version;
            docVersionRelationshipNew.Initial_Document_ID = docId;
            docVersionRelationshipNew.Parent_Document_ID = docId;

            var versionSaver = new DocVersionRelationshipInserter(this._session, docVersionRelationshipNew);
            versionSaver.Execute();

           

            // View access is recalculated for the new document after its info and version rows
            // exist.
            BLSecurityManager securityMgr = new BLSecurityManager(this._session);
            securityMgr.Update_User_View_Access_To_Document_Info_ByDocumentID(docId);

            //log details of copy
            var userLogInserter = new MeltaRex.Domain.UserLog.UserLogInserter
                    (this._session, docVersionRelationshipNew.Document_ID, UserLogObjectTypeEnumList.Document, UserLogOperationTypeEnumList.Copy, "New document Id: " + docId,this._session.Current_User_ID, documentId.ToString(), docId.ToString());
            userLogInserter.Execute();
 
            return docInfoNew;
        }
   

        /// <summary>
        /// Copies a node into another node through the IO manager without any documents. It returns
        /// the new node's ID and logs the source and new IDs for the current user.
        /// </summary>
        public int CopyNodeToNodeWithNoDocs(short userID, int fromNodeId, int toNodeId, bool replaceSecurity)
        {
            int newGroupID = _IO_Manager.Copy_Node_To_Node(fromNodeId, toNodeId, replaceSecurity);
            var userLogInserter = new MeltaRex.Domain.UserLog.UserLogInserter(this._session, newGroupID, UserLogObjectTypeEnumList.Node, UserLogOperationTypeEnumList.Copy, "From node: " + 
                fromNodeId.ToString() + " -> node:" + newGroupID.ToString(), this._session.Current_User_ID, fromNodeId.ToString(), newGroupID.ToString());
            userLogInserter.Execute();
            return (newGroupID);
        }

        #endregion

    }
}
