/*
 * Builds, without running it, a T-SQL batch that returns one page of the values of an index
 * property type, with each value's typed columns, icon data and sub-properties, plus a total count
 * and a per-value count of the documents the user may view. The entry method numbers and filters
 * the caller's criteria, turns a "Defined" LIKE or EXACT criterion on the index type itself into
 * the documents-only flag, and then picks one of two builders. One builder works from the value
 * table alone when no criteria remain; the other first narrows documents by the criteria. Both
 * fill a #Results temp table of row numbers and value IDs, copy the requested page with its joins
 * into #Results2, and emit the same three result sets in the same order, so the code that reads
 * the batch can rely on that order. The helpers supply the ranking subqueries, the security
 * subquery and the per-value document count, and Compare lets criteria be deduplicated by their
 * search fields.
 */
using MeltaRex.DataInterface.Objects;
using MeltaRex.Data.MsSql.Helpers;
using static ZendaRex.Helper.Sql.SqlEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MeltaRex.Data.MsSql.Managers.Search
{
    /// <summary>
    /// Holds no per-call state apart from the TextTypes list, so one instance can build any number
    /// of batches; each call returns a new StringBuilder that the caller must run as one batch,
    /// because the temp tables it creates are used and dropped within it.
    /// </summary>
    internal class PagedIndexSearchManager
    {
        #region Static values
        /// <summary>
        /// Sort data types listed here are ranked by a column of the value table DPV; every other
        /// data type is ranked by a column of the typed-value table DPVDT, which the ranking
        /// queries then have to join.
        /// </summary>
        public List<String> TextTypes = new List<String>() { "TEXT", "GROUP_OWNER", "USER_LIST", "GROUP_LIST" };
        #endregion Static values

        #region GetPagedIndexValuesByIndexTypeIdAndAdditionalSearchCriteria
        /// <summary>
        /// Queries all the indexes for the given index Type
        /// </summary>
        /// <param name="indexType"></param>
        /// <param name="criteriaList"></param>
        /// <param name="userId"></param>
        /// <param name="securityBit"></param>
        /// <param name="sortOrderTypeId"></param>
        /// <param name="sortOrderDirection"></param>
        /// <param name="isCaseSensitiveSearch"></param>
        /// <param name="language"></param>
        /// <param name="databaseName"></param>
        /// <param name="enumSqlInstalled"></param>
        /// <param name="rowNumberStart"></param>
        /// <param name="rowNumberEnd"></param>
        /// <param name="indexTypeValueFilter"></param>
        /// <param name="indexTypeValueFilterStartsWithOnly"></param>
        /// <param name="onlyGetIndexesWhichHaveDocuments"></param>
        /// <returns></returns>
        internal StringBuilder GetPagedIndexValuesByIndexTypeIdAndAdditionalSearchCriteria(IDADocumentPropertyType indexType, System.Collections.Generic.List<IDASearchCriteria> criteriaList, int userId, long securityBit, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType, bool isCaseSensitiveSearch, string language, String databaseName, bool getNodeIconData, EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, string indexTypeValueFilter, bool indexTypeValueFilterStartsWithOnly, bool onlyGetIndexesWhichHaveDocuments, bool isRelational = false, List<int> relationalFiltersValueIds = null)
        {
            // BETWEEN in the page query is inclusive at both ends, so after this step the page
            // holds one row past the requested end: a request for rows 1 to 10 is emitted as
            // BETWEEN 1 AND 11.
            rowNumberEnd = rowNumberEnd + 1;

            //Set line ids
            criteriaList.ForEach(val => val.LineId = criteriaList.IndexOf(val));

            // The LineId numbers are assigned before SearchHelper.FilterCriteria runs, so they
            // reflect each criterion's position in the list as the caller passed it.
            SearchHelper.FilterCriteria(criteriaList);

            //Remove any search properties that have document / have no document operators from the query
            if (ContainIndexesWhichHaveDocumentsCrtieria(criteriaList, indexType))
            {
                // Only the first matching LIKE criterion and the first matching EXACT criterion
                // are removed. Their effect is carried instead by the flag set on the next line,
                // so the builders never see them as ordinary criteria.
                RemoveIndexesWhichHaveDocumentsCrtieria(criteriaList, indexType);
                onlyGetIndexesWhichHaveDocuments = true;
            }

            // An empty list here means nothing narrows the documents. The batch can then rank
            // values straight from the value table, without building #CriteriaTempTable; only this
            // path honours the relational filter arguments.
            if (criteriaList.Count == 0)
            {
                return GetPagedIndexValuesByIndexTypeIdAndValueFilterV3(indexType, userId, securityBit, sortOrderTypeId, sortOrderDirection, sortOrderDataType, isCaseSensitiveSearch, language, databaseName, getNodeIconData, enumSqlInstalled, rowNumberStart, rowNumberEnd, indexTypeValueFilter, indexTypeValueFilterStartsWithOnly, onlyGetIndexesWhichHaveDocuments, isRelational, relationalFiltersValueIds);
            }
            else
            {
                // When criteria remain, this path may still append its own criteria to
                // criteriaList, so the caller's list can come back longer than it went in.
                return GetPagedIndexValuesByIndexTypeIdAndAddtionalSearchCriteria(indexType, criteriaList, userId, securityBit, sortOrderTypeId, sortOrderDirection, sortOrderDataType, isCaseSensitiveSearch, language, databaseName, getNodeIconData, enumSqlInstalled, rowNumberStart, rowNumberEnd, indexTypeValueFilter, indexTypeValueFilterStartsWithOnly, onlyGetIndexesWhichHaveDocuments);
            }
        }

        /// <summary>
        /// Emits the batch for the case with no extra criteria. The value filter, the
        /// documents-only restriction and the relational filter are all applied inside the ranking
        /// subquery, so #Results already holds the final ranked set and its row count is the total.
        /// </summary>
        private StringBuilder GetPagedIndexValuesByIndexTypeIdAndValueFilterV3(IDADocumentPropertyType indexType, int userId, long securityBit, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType, bool isCaseSensitiveSearch, string language, string databaseName, bool getNodeIconData, ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, string valueFilter, bool isStartsWith, bool onlyGetIndexesWhichHaveDocuments, bool isRelational = false, List<int> relationalFiltersValueIds = null)
        {

            StringBuilder query = new StringBuilder();

            // Single quotes in the language name are doubled, so the name stays inside its quoted
            // literal.
            query.AppendLine("SET language '" + EscapeSqlLiteral(language) + "';");
            query.AppendLine("SET NOCOUNT ON;");
            query.AppendLine();

            query.AppendLine("CREATE TABLE #Results");
            query.AppendLine("(");
            query.AppendLine("RowNumber bigint");
            // The primary key means the ranking subquery must yield each value ID only once; a
            // duplicate ID makes the INSERT fail and stops the batch.
            query.AppendLine(",Property_Value_Id int PRIMARY KEY");
            query.AppendLine(")");

            query.AppendLine("INSERT INTO #Results");
            query.AppendLine(GetIndexValueAndSortingTempTableQueryV2(indexType.Type_ID, userId, sortOrderDataType, sortOrderDirection, valueFilter, onlyGetIndexesWhichHaveDocuments, isCaseSensitiveSearch, isStartsWith, isRelational, relationalFiltersValueIds));

            query.AppendLine();
            query.AppendLine("-- FIRST RETURN VALUE");
            query.AppendLine("SELECT");
            query.AppendLine("#Results.Property_Value_ID  as Property_Value_ID");
            query.AppendLine(", DPV.Property_Value_Display_Name");
            query.AppendLine(", DPT.Property_Type_Display_Name");
            query.AppendLine(", DPT.Property_Type_System_Name");
            query.AppendLine(", DPT.Property_Type_ID");
            query.AppendLine(", DPT.Property_Type_Data_Type");
            query.AppendLine(", DPT.Property_Type_Category_ID");
            query.AppendLine(", DPVDT.Property_Value_Bit");
            query.AppendLine(", DPVDT.Property_Value_Int");
            query.AppendLine(", DPVDT.Property_Value_BigInt");
            query.AppendLine(", DPVDT.Property_Value_Double");
            query.AppendLine(", DPVDT.Property_Value_Decimal");
            query.AppendLine(", DPVDT.Property_Value_DateTime");
            query.AppendLine(", DPVI.Property_Value_Icon_Data");
            query.AppendLine(", DPVI.Default_Node_System_Name");
            query.AppendLine("-- SUB PROPERTIES");
            query.AppendLine(", DPV2.Property_Value_ID as Sub_Property_Value_ID");
            query.AppendLine(", DPV2.Property_Value_Display_Name as Sub_Property_Value_Display_Name");
            query.AppendLine(", DPT2.Property_Type_Display_Name as Sub_Property_Type_Display_Name");
            query.AppendLine(", DPT2.Property_Type_System_Name as Sub_Property_Type_System_Name");
            query.AppendLine(", DPT2.Property_Type_ID as Sub_Property_Type_ID");
            query.AppendLine(", DPT2.Property_Type_Data_Type as Sub_Property_Type_Data_Type");
            query.AppendLine(", DPT2.Property_Type_Category_ID as Sub_Property_Type_Category_ID");
            query.AppendLine("INTO #Results2 ");
            query.AppendLine("FROM #Results");
            // The INNER JOINs keep only values whose value and type rows exist. The LEFT JOINs
            // keep values that lack typed data, an icon or sub-properties, leaving those columns
            // NULL.
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            query.AppendLine("ON #Results.Property_Value_ID = dpv.Property_Value_ID");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Type] DPT");
            query.AppendLine("ON DPT.Property_Type_ID = DPV.Property_Type_ID");
            query.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            query.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("Document.Document_Property_Value_Icon DPVI");
            query.AppendLine("ON DPVI.Property_Value_ID = #Results.Property_Value_ID");
            query.AppendLine("--SUB PROPERTIES");
            // A value with several detail records produces one row per sub-property, so #Results2
            // can hold more rows than the page size, while each row number still appears for only
            // one value.
            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("Document.Document_Property_Type_Detail_Record DPTDR");
            query.AppendLine("ON DPV.Property_Value_ID = DPTDR.Parent_Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN[Document].[Document_Property_Value] DPV2");
            query.AppendLine("ON DPV2.Property_Value_ID = DPTDR.Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN[Document].[Document_Property_Type] DPT2");
            query.AppendLine("ON DPT2.Property_Type_ID = DPV2.Property_Type_ID");

            // Filtering by row number after ranking is what pages the result; for example, a start
            // of 21 and a requested end of 30 arrive here as BETWEEN 21 AND 31.
            query.AppendLine("WHERE RowNumber BETWEEN " + rowNumberStart + " AND " + rowNumberEnd);
            query.AppendLine("ORDER by RowNumber");
            query.AppendLine();

            query.AppendLine("SELECT * FROM #Results2");
            query.AppendLine();

            query.AppendLine("-- SECOND RETURN VALUE");
            query.AppendLine("SELECT");
            // The count is taken over #Results rather than #Results2, so it is the number of
            // matching values across all pages and is not raised by sub-property rows.
            query.AppendLine("COUNT(RowNumber) AS TotalNoOfIndexes");
            query.AppendLine("FROM #Results");
            query.AppendLine();
            // Adds the third result set and must come before the drops below, because it reads
            // #Results2.
            SelectDocsPerProperty(userId, query);
            query.AppendLine();

            query.AppendLine("DROP TABLE #Results");
            query.AppendLine("DROP TABLE #Results2");

            return query;
        }
        #endregion GetPagedIndexValuesByIndexTypeIdAndAdditionalSearchCriteria

        #region Helpers
        /// <summary>
        /// Doubles every single quote so the value can sit between single quotes in the emitted
        /// SQL; for example O'Brien becomes O''Brien, and a null value stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds and removes the criteria that ContainIndexesWhichHaveDocumentsCrtieria detects,
        /// using the same three conditions: a criterion on the index type whose operator is LIKE or
        /// EXACT and whose ValueSearchBy is the name of ValueSearchByTypeEnum.Defined.
        /// </summary>
        private void RemoveIndexesWhichHaveDocumentsCrtieria(List<IDASearchCriteria> criteriaList, IDADocumentPropertyType indexType)
        {
            IDASearchCriteria criteria = criteriaList.Find(value => value.Property_Type_ID == indexType.Type_ID && value.Operator == "LIKE" && value.ValueSearchBy == ValueSearchByTypeEnum.Defined.ToString());
            IDASearchCriteria criteria2 = criteriaList.Find(value => value.Property_Type_ID == indexType.Type_ID && value.Operator == "EXACT" && value.ValueSearchBy == ValueSearchByTypeEnum.Defined.ToString());
            if (criteria != null)
            {
                criteriaList.Remove(criteria);
            }
            if (criteria2 != null)
            {
                criteriaList.Remove(criteria2);
            }
        }

        /// <summary>
        /// Returns true when any criterion targets the index type with operator LIKE or EXACT and
        /// ValueSearchBy equal to the Defined name. Operators are compared as exact strings, so a
        /// lowercase "like" does not count.
        /// </summary>
        private bool ContainIndexesWhichHaveDocumentsCrtieria(List<IDASearchCriteria> criteriaList, IDADocumentPropertyType indexType)
        {
            if (criteriaList.Exists(value => value.Property_Type_ID == indexType.Type_ID && value.Operator == "LIKE" && value.ValueSearchBy == ValueSearchByTypeEnum.Defined.ToString()))
            {
                return true;
            }

            if (criteriaList.Exists(value => value.Property_Type_ID == indexType.Type_ID && value.Operator == "EXACT" && value.ValueSearchBy == ValueSearchByTypeEnum.Defined.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Emits the batch used when criteria remain. It first turns the documents-only flag and
        /// the value filter into extra criteria, deduplicates the list, lets SearchQueryBlocks
        /// narrow documents into #CriteriaTempTable, and then ranks only those values of the index
        /// type that occur on documents which both pass the criteria and are visible to the user.
        /// </summary>
        private StringBuilder GetPagedIndexValuesByIndexTypeIdAndAddtionalSearchCriteria(IDADocumentPropertyType indexType, List<IDASearchCriteria> criteriaList, int userId, long securityBit, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType, bool isCaseSensitiveSearch, string language, String databaseName, bool getNodeIconData, EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd, string valueFilter, bool isStartsWith, bool onlyGetIndexesWhichHaveDocuments)
        {
            StringBuilder query;
            Boolean hasCriteria;
            Boolean isSubPropType;

            //if the index type has a property that contains documents add that to the criteria
            if (onlyGetIndexesWhichHaveDocuments)
            {
                // Because the entry method strips the caller's own Defined criterion before
                // setting the flag, this puts back exactly one such criterion on the index type,
                // with an empty value.
                DASearchCriteria daCriteria = new DASearchCriteria();
                daCriteria.Enabled = true;
                daCriteria.Property_Type_ID = indexType.Type_ID;
                daCriteria.Property_Data_Type = indexType.Type_Data_Type;
                daCriteria.Property_System_Name = indexType.Type_System_Name;
                daCriteria.Type_Category_ID = indexType.Type_Category_ID;
                daCriteria.JoinOperation = 1;
                daCriteria.Operator = "LIKE";
                daCriteria.Enabled = true;
                daCriteria.Value = string.Empty;
                daCriteria.ValueSearchBy = ValueSearchByTypeEnum.Defined.ToString();
                daCriteria.TextDateSearchEndOperator = string.Empty;
                daCriteria.TextDateSearchEndValue = string.Empty;

                criteriaList.Add(daCriteria);
            }

            // valueFilter must not be null here, since Trim is called on it directly; a filter
            // that is only whitespace trims to empty and adds no criterion.
            valueFilter = valueFilter.Trim();
            if (valueFilter.Length > 0)
            {
                //Filter Value by acutal given value + ' % ' wildcard 
                if (isStartsWith)
                {
                    // A starts-with filter gets only a trailing wildcard: "abc" becomes "abc%",
                    // which matches values beginning with abc.
                    valueFilter = valueFilter + "%";
                }
                else
                {
                    // Otherwise the filter matches anywhere in the value: "abc" becomes "%abc%".
                    valueFilter = "%" + valueFilter + "%";
                }

                DASearchCriteria daCriteria = new DASearchCriteria();
                daCriteria.Enabled = true;
                daCriteria.Property_Type_ID = indexType.Type_ID;
                daCriteria.Property_Data_Type = indexType.Type_Data_Type;
                daCriteria.Property_System_Name = indexType.Type_System_Name;
                daCriteria.Type_Category_ID = indexType.Type_Category_ID;
                daCriteria.JoinOperation = 1;
                daCriteria.Operator = "LIKE";
                daCriteria.Enabled = true;
                daCriteria.Value = valueFilter;
                daCriteria.ValueSearchBy = ValueSearchByTypeEnum.ByValue.ToString();
                daCriteria.TextDateSearchEndOperator = string.Empty;
                daCriteria.TextDateSearchEndValue = string.Empty;

                // The filter travels as a ByValue LIKE criterion on the index type, so the
                // criteria block applies it to documents rather than the ranking query applying it
                // to values.
                criteriaList.Add(daCriteria);
            }

            // remove any duplicates
            criteriaList = RemoveDuplicateCriteria(criteriaList);

            query = new StringBuilder();

            //Create query
            query.AppendLine("SET language '" + EscapeSqlLiteral(language) + "';");
            query.AppendLine("SET NOCOUNT ON;");
            query.AppendLine();

            query.AppendLine("CREATE TABLE #Results");
            query.AppendLine("(");
            query.AppendLine("RowNumber bigint");
            query.AppendLine(",Property_Value_Id int PRIMARY KEY");
            query.AppendLine(")");

            // always will has criteria, since join
            hasCriteria = true;


            //Get temp table with documents that qualify for the selected document criteria
            query.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2(criteriaList, null, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString());
            // T-SQL requires the statement before a WITH common table expression to end in a
            // semicolon; without it the WITH below would be parsed as part of the criteria block.
            query.AppendLine(";");

            //Get all results for selected index that qualifys for the criteria result
            hasCriteria = true;
            // For a sub-property index type, the security subquery reaches values through the
            // detail-record table from the parent value instead of joining the value directly.
            isSubPropType = indexType.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty;
            query.AppendLine("WITH SecurityTempTable AS");
            query.AppendLine("(");
            // hasCriteria is always true on this path, so the security subquery always joins
            // #CriteriaTempTable.
            query.AppendLine(GetSecurityTempTableQuery(hasCriteria, userId, indexType.Type_ID, isSubPropType));
            query.AppendLine(")");

            //Get results and sort them
            query.AppendLine(", IndexValueTempTable as");
            query.AppendLine("(");
            // The ranking expression reads SecurityTempTable by name, so it has to sit in the same
            // WITH clause, after that expression.
            query.AppendLine(GetIndexValueAndSortingTempTableQuery(indexType.Type_ID, userId, securityBit, sortOrderDataType, sortOrderTypeId, sortOrderDirection, isSubPropType));
            query.AppendLine(")");

            query.AppendLine("INSERT INTO #Results");
            query.AppendLine("SELECT RowNumber, Property_Value_ID");
            // A common table expression lives only for the one statement that follows it, so the
            // ranked rows are copied into #Results here for the page and count queries below.
            query.AppendLine("FROM IndexValueTempTable");

            //Return page
            query.AppendLine("-- FIRST RETURN VALUE");
            query.AppendLine("SELECT");
            query.AppendLine("#Results.Property_Value_ID as Property_Value_ID");
            query.AppendLine(", DPV.Property_Value_Display_Name");
            query.AppendLine(", DPT.Property_Type_Display_Name");
            query.AppendLine(", DPT.Property_Type_System_Name");
            query.AppendLine(", DPT.Property_Type_ID");
            query.AppendLine(", DPT.Property_Type_Data_Type");
            query.AppendLine(", DPT.Property_Type_Category_ID");
            query.AppendLine(", DPVDT.Property_Value_Bit");
            query.AppendLine(", DPVDT.Property_Value_Int");
            query.AppendLine(", DPVDT.Property_Value_BigInt");
            query.AppendLine(", DPVDT.Property_Value_Double");
            query.AppendLine(", DPVDT.Property_Value_Decimal");
            query.AppendLine(", DPVDT.Property_Value_DateTime");
            query.AppendLine(", DPVI.Property_Value_Icon_Data");
            query.AppendLine(", DPVI.Default_Node_System_Name");
            query.AppendLine("-- SUB PROPERTIES");
            query.AppendLine(", DPV2.Property_Value_ID as Sub_Property_Value_ID");
            query.AppendLine(", DPV2.Property_Value_Display_Name as Sub_Property_Value_Display_Name");
            query.AppendLine(", DPT2.Property_Type_Display_Name as Sub_Property_Type_Display_Name");
            query.AppendLine(", DPT2.Property_Type_System_Name as Sub_Property_Type_System_Name");
            query.AppendLine(", DPT2.Property_Type_ID as Sub_Property_Type_ID");
            query.AppendLine(", DPT2.Property_Type_Data_Type as Sub_Property_Type_Data_Type");
            query.AppendLine(", DPT2.Property_Type_Category_ID as Sub_Property_Type_Category_ID");
            query.AppendLine("INTO #Results2");
            query.AppendLine("FROM #Results");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            query.AppendLine("ON #Results.Property_Value_ID = dpv.Property_Value_ID");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Type] DPT");
            query.AppendLine("ON DPT.Property_Type_ID = DPV.Property_Type_ID");
            query.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            query.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("Document.Document_Property_Value_Icon DPVI");
            query.AppendLine("ON DPVI.Property_Value_ID = #Results.Property_Value_ID");
            query.AppendLine("--SUB PROPERTIES");
            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("Document.Document_Property_Type_Detail_Record DPTDR");
            query.AppendLine("ON DPV.Property_Value_ID = DPTDR.Parent_Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN[Document].[Document_Property_Value] DPV2");
            query.AppendLine("ON DPV2.Property_Value_ID = DPTDR.Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN[Document].[Document_Property_Type] DPT2");
            query.AppendLine("ON DPT2.Property_Type_ID = DPV2.Property_Type_ID");
            
            // Same inclusive paging as in the no-criteria builder: the requested end has already
            // been raised by one.
            query.AppendLine("WHERE RowNumber BETWEEN " + rowNumberStart + " AND " + rowNumberEnd);
            query.AppendLine("ORDER by RowNumber");
            query.AppendLine();

            query.AppendLine("SELECT * FROM #Results2");
            query.AppendLine();

            //Return count of indexes that match critera
            query.AppendLine("-- SECOND RETURN VALUE");
            query.AppendLine("SELECT");
            query.AppendLine("COUNT(RowNumber) AS TotalNoOfIndexes");
            // Counts every ranked value, not just the page, so the caller can work out the number
            // of pages.
            query.AppendLine("FROM #Results");
            query.AppendLine();
            SelectDocsPerProperty(userId, query);
            query.AppendLine();

            query.AppendLine("DROP TABLE #Results");
            // This batch also drops #CriteriaTempTable, which the criteria block is relied on to
            // have created, since the security subquery joins it.
            query.AppendLine("DROP TABLE #CriteriaTempTable");
            query.AppendLine("DROP TABLE #Results2");

            return query;
        }

        /// <summary>
        /// Appends the third result set: for each value in #Results2, the number of its document
        /// records whose document the user may view. Both joins are inner, so a value with no
        /// visible documents has no row in this set rather than a zero count.
        /// </summary>
        private static void SelectDocsPerProperty(int userId, StringBuilder query)
        {
            query.AppendLine(" SELECT");
            query.AppendLine(" #Results2.Property_Value_ID, COUNT(DPR.Document_ID) as DocCount");
            query.AppendLine(" FROM");
            query.AppendLine(" #Results2");
            query.AppendLine(" INNER JOIN[Document].[Document_Property_Record]");
            query.AppendLine(" DPR");
            query.AppendLine(" ON DPR.Property_Value_ID = #Results2.Property_Value_ID");
            query.AppendLine(" INNER JOIN");
            query.AppendLine(" [Operation].[User_View_Access_To_Document_Info]");
            query.AppendLine(" SecurityResults");
            // The user ID is an int, so it is written into the SQL as a plain number with no
            // quoting.
            query.AppendLine(" ON DPR.document_id = SecurityResults.document_id AND SecurityResults.[User_ID] = " + userId);
            query.AppendLine(" GROUP BY #Results2.Property_Value_ID");
        }

        /// <summary>
        /// Deduplicates by the fields Compare checks and returns a new list, leaving the list
        /// passed in unchanged.
        /// </summary>
        private List<IDASearchCriteria> RemoveDuplicateCriteria(List<IDASearchCriteria> criteriaList)
        {
            return criteriaList.Distinct(new Compare()).ToList<IDASearchCriteria>();
        }

        /// <summary>
        /// Builds the ranking subquery for the no-criteria batch. It numbers the values of one
        /// property type in sort order and optionally restricts them to values that have documents
        /// the user can view, to values that share a relationship group with the given filter
        /// values, and to display names that match the filter.
        /// </summary>
        private String GetIndexValueAndSortingTempTableQueryV2(int propTypeId, int userId, string sortOrderDataType, int sortOrderDirection, string valueFilter, bool onlyGetIndexesWhichHaveDocuments, bool isCaseSensitiveSearch, bool isStartsWith, bool isRelational, List<int> relationalFiltersValueIds)
        {
            // The filter goes through SearchHelper.Format_SQL_String before it is placed between
            // single quotes further down.
            valueFilter = SearchHelper.Format_SQL_String(valueFilter);

            //Get value filter sorting
            string valueFilterSorting = "ASC";
            // Only 1 means descending; 0 and every other value sort ascending.
            if (sortOrderDirection == 1)
            {
                valueFilterSorting = "DESC";
            }

            //Sort value tables
            string valueSortTable = "DPV";
            if (!TextTypes.Contains(sortOrderDataType))
            {
                valueSortTable = "DPVDT";
            }

            //Get sort by column
            string valueColumnToSortBy = SearchHelper.GetOrderingColumnByDataType(sortOrderDataType);

            StringBuilder query = new StringBuilder();

            //Select all results for the index type from the securitytemptable
            query.AppendLine("SELECT");
            // The value ID is the tie-breaker, in the same direction as the main key, so values
            // with equal sort keys still get a fixed row order from one page to the next.
            query.AppendLine("ROW_NUMBER() OVER (ORDER BY " + valueSortTable + "." + valueColumnToSortBy + " " + valueFilterSorting + ", DPV.Property_Value_ID " + valueFilterSorting + ") AS RowNumber");
            query.AppendLine(",DPV.Property_Value_ID");
            query.AppendLine("FROM");
            query.AppendLine("[Document].[Document_Property_Value] DPV");

            // The grouped subquery yields one row per value ID that has at least one document the
            // user may view, so this inner join filters values without repeating them.
            if (onlyGetIndexesWhichHaveDocuments)
            {
                query.AppendLine("inner join");
                query.AppendLine("(");
                query.AppendLine("select dpr.Property_Value_ID");
                query.AppendLine("from");
                query.AppendLine("Document.Document_Property_Record dpr");
                query.AppendLine("inner join [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                query.AppendLine("ON DPR.document_id = SecurityResults.document_id" + "  AND SecurityResults.[User_ID] = " + userId);
                query.AppendLine("group by dpr.Property_Value_ID");
                query.AppendLine(") z");
                query.AppendLine("on z.Property_Value_ID = dpv.Property_Value_ID");
            }

            // DPVDT is joined only when the ORDER BY above refers to it; text sort types rank by a
            // DPV column and need no join.
            if (valueSortTable == "DPVDT")
            {
                query.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
                query.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");
            }

            // relationalFiltersValueIds must not be null when isRelational is true, since its
            // Count is read unconditionally. The type filter then comes from the relationship
            // table instead of a WHERE clause on DPV.
            if (isRelational)
            {
                //Get document ids from relational filter search criteria

                query.AppendLine("INNER JOIN");
                query.AppendLine("  (");
                query.AppendLine("  SELECT distinct(dist.ValueId)");
                query.AppendLine("  FROM[Document].[Document_Property_Type_RelationshipXDocument_Property_Value] dist");
                
                //get document relations
                query.AppendLine("  INNER JOIN");
                query.AppendLine("      ("); //inner query start
                query.AppendLine("      SELECT [GroupId]--, ValueId, TypeId FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
                query.AppendLine("      FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value]");
                query.AppendLine("      WHERE");
                if (relationalFiltersValueIds.Count > 0)
                {
                    string propertiesString = string.Empty;
                    // Joins the IDs with commas: a list of 3 and 8 builds "3,8," and the trim
                    // below turns it into "3,8".
                    relationalFiltersValueIds.ForEach(val => { propertiesString = propertiesString + val + ","; });
                    propertiesString = propertiesString.Trim(',');
                    query.AppendLine("      [ValueId] in (" + propertiesString + ") OR");
                }
                query.AppendLine("      TypeId = " + propTypeId);
                query.AppendLine("      group by[GroupId]--, ValueId, TypeId");
                // A group qualifies when the count of its distinct matching values equals the
                // number of filter IDs plus one. For example, with filters 3 and 8 and property
                // type 5, a group holding values 3, 8 and one value of type 5 has a count of 3 and
                // passes.
                query.AppendLine("      having count(distinct[ValueId]) = " + (relationalFiltersValueIds.Count + 1) + "");
                query.AppendLine("  )" + "grp");
                query.AppendLine("  ON" );
                query.AppendLine("  dist.GroupId = grp.GroupId");
                // From each qualifying group, only the values of the requested property type are
                // kept, and DISTINCT lists each of them once for the join.
                query.AppendLine("  WHERE dist.typeid = " + propTypeId + "");
                query.AppendLine(")" + "g");

                query.AppendLine("ON g.ValueId = dpv.Property_Value_ID");
            }
            else
            {
                // This WHERE is emitted only in the non-relational branch, so in the relational
                // branch the AND added below extends the join's ON condition instead.
                query.AppendLine("WHERE DPV.Property_Type_ID = " + propTypeId);
            }

            //Apply optional value filter
            if (!String.IsNullOrWhiteSpace(valueFilter))
            {
                string caseSensitveCollate = string.Empty;
                if (!isCaseSensitiveSearch)
                {
                    // Without case sensitivity the comparison uses a case-insensitive collation,
                    // so "ABC" and "abc" match each other.
                    caseSensitveCollate = " Collate Latin1_General_CI_AS";
                }
                string startsWithWildCard = string.Empty;
                if (!isStartsWith)
                {
                    startsWithWildCard = "%";
                }

                // The filter always gets a trailing wildcard, and a leading one unless it is
                // starts-with: "abc" gives LIKE 'abc%' for starts-with and LIKE '%abc%' otherwise.
                query.AppendLine("AND Property_Value_Display_Name LIKE '" + startsWithWildCard + valueFilter + "%'" + caseSensitveCollate);
            }

            return query.ToString();
        }

        /// <summary>
        /// Gets security temp table query
        /// </summary>
        /// <param name="hasCriteria"></param>
        /// <param name="userId"></param>
        /// <param name="indexTypeId"></param>
        /// <param name="isSubPropType"></param>
        /// <returns></returns>
        private string GetSecurityTempTableQuery(bool hasCriteria, int userId, int indexTypeId, bool isSubPropType)
        {
            // Builds the body of the SecurityTempTable expression: the value IDs of the given
            // property type that occur on documents the user may view, limited to documents in
            // #CriteriaTempTable when hasCriteria is true. A value on several documents appears
            // once per document, so the ranking query removes the repeats.
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT");
            query.AppendLine("DPR.Property_Value_ID");
            query.AppendLine("FROM");
            query.AppendLine("[Operation].[User_View_Access_To_Document_Info] SecurityResults");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Record] DPR");
            query.AppendLine("ON DPR.document_id = SecurityResults.document_id" + "  AND SecurityResults.[User_ID] = " + userId);

            if (hasCriteria)
            {
                query.AppendLine("INNER JOIN #CriteriaTempTable");
                query.AppendLine("ON #CriteriaTempTable.document_id = DPR.document_id");
            }

            // For a sub-property type, the type check at the end is made against the sub-property
            // value reached through the detail record, while the ID returned is still the value on
            // the document record.
            if (isSubPropType)
            {
                query.AppendLine("INNER JOIN");
                query.AppendLine("Document.Document_Property_Type_Detail_Record DPTDR");
                query.AppendLine("ON DPR.Property_Value_ID = DPTDR.Parent_Property_Value_ID");
                query.AppendLine("INNER JOIN[Document].[Document_Property_Value]");
                query.AppendLine("DPV");
                query.AppendLine("ON DPV.Property_Value_ID = DPTDR.Property_Value_ID");
            }
            else
            {
                query.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv ");
                query.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID ");
            }

            query.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);
            return query.ToString();
        }

        private string GetSecurityTempTableQueryV4(bool hasCriteria, int userId, int indexTypeId)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT");
            query.AppendLine("DPR.Property_Value_ID");
            query.AppendLine("FROM");
            query.AppendLine("[Operation].[User_View_Access_To_Document_Info] SecurityResults");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Record] DPR");
            query.AppendLine("ON DPR.document_id = SecurityResults.document_id" + "  AND SecurityResults.[User_ID] = " + userId);
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv ");
            query.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID ");

            if (hasCriteria)
            {
                query.AppendLine("INNER JOIN CriteriaTempTable");
                query.AppendLine("ON CriteriaTempTable.document_id = DPR.document_id");
            }

            query.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);
            return query.ToString();
        }

        /// <summary>
        /// Gets index value and sorting temp table query
        /// </summary>
        /// <param name="indexTypeId"></param>
        /// <param name="userId"></param>
        /// <param name="securityBit"></param>
        /// <param name="sortOrderDataType"></param>
        /// <param name="sortOrderTypeId"></param>
        /// <param name="sortOrderDirection"></param>
        /// <param name="isSubPropType"></param>
        /// <returns></returns>
        private string GetIndexValueAndSortingTempTableQuery(int indexTypeId, int userId, long securityBit, string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection, bool isSubPropType)
        {
            //Get value filter sorting
            string valueFilterSorting = "ASC";
            if (sortOrderDirection == 1)
            {
                valueFilterSorting = "DESC";
            }

            //Sort value tables
            string valueSortTable = "DPV";
            if (!TextTypes.Contains(sortOrderDataType))
            {
                valueSortTable = "DPVDT";
            }

            //Get sort by column
            string valueColumnToSortBy = SearchHelper.GetOrderingColumnByDataType(sortOrderDataType);

            // Builds the body of the IndexValueTempTable expression: the security IDs are made
            // distinct, joined to their values and typed data, limited to the index type and
            // numbered in sort order. Direction and sort column follow the same rules as in
            // GetIndexValueAndSortingTempTableQueryV2, including the value-ID tie-breaker.
            StringBuilder query = new StringBuilder();

            //Select all results for the index type from the securitytemptable
            query.AppendLine("SELECT DISTINCT");
            query.AppendLine("ROW_NUMBER() OVER (ORDER BY " + valueSortTable + "." + valueColumnToSortBy + " " + valueFilterSorting + ", DPV.Property_Value_ID " + valueFilterSorting + ") AS RowNumber");
            query.AppendLine(",TempTable.Property_Value_ID");
            query.AppendLine("FROM");
            // The inner DISTINCT gives each value one row before ROW_NUMBER runs, so row numbers
            // have no gaps and #Results gets no duplicate key.
            query.AppendLine("(SELECT DISTINCT Property_Value_ID FROM SecurityTempTable) TempTable");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            query.AppendLine("ON TempTable.Property_Value_ID = dpv.Property_Value_ID");
            query.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            query.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");

            query.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);

            return query.ToString();
        }
        #endregion Helpers
    }

    /// <summary>
    /// Treats two criteria as equal when their join operation, operator, end operator, end value,
    /// value, property type ID and ValueSearchBy all match; other fields, such as LineId and
    /// Enabled, are ignored. GetHashCode returns the same number for every criterion, so Distinct
    /// puts them all in one bucket and decides by Equals alone, which keeps the hash consistent
    /// with Equals.
    /// </summary>
    class Compare : IEqualityComparer<IDASearchCriteria>
    {
        public bool Equals(IDASearchCriteria x, IDASearchCriteria y)
        {
            if (
                (x.JoinOperation == y.JoinOperation) &&
                (x.Operator == y.Operator) &&
                (x.TextDateSearchEndOperator == y.TextDateSearchEndOperator) &&
                (x.TextDateSearchEndValue == y.TextDateSearchEndValue) &&
                (x.Value == y.Value) &&
                (x.Property_Type_ID == y.Property_Type_ID) &&
                (x.ValueSearchBy == y.ValueSearchBy)
               )
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(IDASearchCriteria obj)
        {
            return 0;
        }
    }
}
