/*
 * Builds T-SQL text that lists the values of one index type that a user can see, each numbered by
 * a chosen sort column. GetIndexValuesByIndexTypeIdAndSearchCriteria is the entry point: it
 * numbers and filters the criteria, optionally emits the criteria block that feeds
 * #CriteriaTempTable, then chains two CTEs, SecurityTempTable and IndexValueTempTable, before a
 * final select that adds type, data-type and icon columns. The second CTE reads SecurityTempTable
 * by name, so its text only works placed after that CTE in the same WITH.
 * GetIndexValueAndSortingTempTableQuery2 builds a standalone variant with an optional document
 * filter and a display-name filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZendaRex.Helper.Sql;
using MeltaRex.DataInterface.Objects;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Data.MsSql.Managers.Search
{
    class IndexSearchManager
    {


        /// <summary>
        /// Numbers the values of indexTypeId by the sort column. When
        /// onlyGetIndexesWhichHaveDocuments is set, it keeps only values recorded on at least one
        /// document that userId has view access to. A non-blank valueFilter adds a substring match
        /// on the display name.
        /// </summary>
        private string GetIndexValueAndSortingTempTableQuery2
            (int indexTypeId, int userId, long securityBit, string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection
            , string valueFilter, bool onlyGetIndexesWhichHaveDocuments, bool isCaseSensitiveSearch)
        {

            string sortDirection = "ASC";
            //order by descending if needed
            if (sortOrderDirection == 1)
            {
                sortDirection = "DESC";
            }


            // Picks which table the ORDER BY column is read from: TEXT and GROUP_OWNER sort on
            // DPV, all other types on DPVDT. For example, a "DATE" sort orders by "DPVDT." plus
            // the column that SearchHelper returns for that type.
            string sortOrderTabAlias = "DPV";
            //index type is a separate table if not text, so need to get sorting on that table info
            if (sortOrderDataType != "TEXT"
                && sortOrderDataType != "GROUP_OWNER")
            {
                sortOrderTabAlias = "DPVDT";
            }


            var sortingColumn = SearchHelper.GetColumnByDataType(sortOrderDataType);



            //this is the query that has security and sorting
            var tablePropertyIndexQuery = new StringBuilder();


            tablePropertyIndexQuery.AppendLine("SELECT ");
            tablePropertyIndexQuery.AppendLine("ROW_NUMBER() OVER (ORDER BY " + sortOrderTabAlias + "." + sortingColumn
                + " " + sortDirection + ") AS RowNumber");

            tablePropertyIndexQuery.AppendLine(",DPV.Property_Value_ID");
            tablePropertyIndexQuery.AppendLine("FROM");
            tablePropertyIndexQuery.AppendLine("[Document].[Document_Property_Value] DPV");


            //filter by only documents that have documents
            if (onlyGetIndexesWhichHaveDocuments)
            {

                // The subquery groups by Property_Value_ID, so each value appears once in z and
                // the inner join cannot multiply rows when several documents share a value.
                tablePropertyIndexQuery.AppendLine("inner join");
                tablePropertyIndexQuery.AppendLine("(");

                tablePropertyIndexQuery.AppendLine("select dpr.Property_Value_ID");
                tablePropertyIndexQuery.AppendLine("from");
                tablePropertyIndexQuery.AppendLine("Document.Document_Property_Record dpr");
                tablePropertyIndexQuery.AppendLine("inner join [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                tablePropertyIndexQuery.AppendLine("ON DPR.document_id = SecurityResults.document_id " +
                    " AND SecurityResults.[User_ID] = " + userId);

                tablePropertyIndexQuery.AppendLine("group by dpr.Property_Value_ID");
                
                tablePropertyIndexQuery.AppendLine(") z");

                tablePropertyIndexQuery.AppendLine("on z.Property_Value_ID = dpv.Property_Value_ID");

            }



            // LEFT join keeps values that have no data-type row; those sort with a NULL key.
            tablePropertyIndexQuery.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            tablePropertyIndexQuery.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");


            

            tablePropertyIndexQuery.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);

            //value filter
            if (!string.IsNullOrWhiteSpace(valueFilter))
            {
                // Doubling single quotes keeps the filter inside the SQL string literal, e.g.
                // O'Brien becomes O''Brien; the % on both sides matches the text anywhere in the
                // name.
                var escapedValueFilter = valueFilter.Replace("'", "''");

                if (isCaseSensitiveSearch)
                {
                    tablePropertyIndexQuery.AppendLine("AND Property_Value_Display_Name LIKE '%" + escapedValueFilter + "%'");
                }
                else
                {
                    // The explicit case-insensitive collation applies only here; the other branch
                    // compares with whatever collation the column already has.
                    tablePropertyIndexQuery.AppendLine("AND Property_Value_Display_Name LIKE '%" + escapedValueFilter + "%' Collate Latin1_General_CI_AS");
                }

            }

            return tablePropertyIndexQuery.ToString();

        }




        /// <summary>
        /// Builds the full batch; the result ends with the final select, followed by DROP TABLE
        /// only when criteria were applied.
        /// </summary>
        internal StringBuilder GetIndexValuesByIndexTypeIdAndSearchCriteria(int indexTypeId, List<IDASearchCriteria> criteriaList, int userId
            , long securityBit, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType
            , bool isCaseSensitiveSearch, string language, string databaseName, bool getNodeIconData, SqlEnums.EnumSqlInstalled enumSqlInstalled)
        {


            // Line ids come from positions before FilterCriteria removes entries, so the criteria
            // that remain keep their original index. IndexOf returns the first match, so the same
            // criterion object listed twice gets one id.
            criteriaList.ForEach(val => val.LineId = criteriaList.IndexOf(val)); //calculate line id of each search criteria
            SearchHelper.FilterCriteria(criteriaList); //filter out any criteria that won't be used


            var query = new StringBuilder();


            // Quotes in the language name are doubled so it stays a single literal; a null
            // language becomes an empty string.
            query.AppendLine("SET language '" + (language ?? string.Empty).Replace("'", "''") + "';");
            query.AppendLine("SET NOCOUNT ON;");



            //get criteria if there are any
            var isDocumentCriteriaApplied = false;
            // The criteria block is emitted only if criteria remain after filtering; the flag then
            // drives the join in the security CTE and the DROP at the end.
            if (criteriaList != null && criteriaList.Count > 0)
            {
                query.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2(criteriaList, null, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString());
                // T-SQL requires the statement before a WITH that starts a CTE to be terminated,
                // so this semicolon must precede the WITH below.
                query.AppendLine(";");
                isDocumentCriteriaApplied = true;
            }



            query.AppendLine("WITH SecurityTempTable AS");
            query.AppendLine("(");
            query.AppendLine(GetSecurityTempTableQuery(isDocumentCriteriaApplied, userId, indexTypeId));
            query.AppendLine(")");


            // Second CTE in the same WITH, so it can select from SecurityTempTable defined just
            // above.
            query.AppendLine(", IndexValueTempTable as");
            query.AppendLine("(");
            query.AppendLine(GetIndexValueAndSortingTempTableQuery(indexTypeId, userId, securityBit, sortOrderDataType, sortOrderTypeId, sortOrderDirection));
            query.AppendLine(")");



            query.AppendLine("SELECT");
            query.AppendLine("IndexValueTempTable.Property_Value_ID");
            query.AppendLine(",Property_Value_Display_Name");
            query.AppendLine(",Property_Type_Display_Name, dpt.Property_Type_ID, Property_Type_Data_Type, Property_Type_Category_ID");
            query.AppendLine(",Property_Value_Bit, Property_Value_Int, Property_Value_BigInt, Property_Value_Double, Property_Value_Decimal, Property_Value_DateTime");
            query.AppendLine(",Property_Value_Icon_Data, Default_Node_System_Name");
            query.AppendLine("FROM IndexValueTempTable");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            query.AppendLine("ON IndexValueTempTable.Property_Value_ID = dpv.Property_Value_ID");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Type] DPT");
            query.AppendLine("ON DPT.Property_Type_ID = DPV.Property_Type_ID");
            // LEFT joins for data type and icon keep values that lack those rows, returning NULL
            // in their columns.
            query.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            query.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");


            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("Document.Document_Property_Value_Icon DPVI");
            query.AppendLine("ON DPVI.Property_Value_ID = IndexValueTempTable.Property_Value_ID");

            // RowNumber comes from IndexValueTempTable, so the sort chosen there sets the final
            // row order.
            query.AppendLine("ORDER by RowNumber");
            query.AppendLine("");




            //drop the temp table
            if (isDocumentCriteriaApplied)
            {
                // Dropped only when the criteria block was emitted above; otherwise no such temp
                // table is expected.
                query.AppendLine("DROP TABLE #CriteriaTempTable");
            }
                

            return query;

        }




        /// <summary>
        /// Returns one Property_Value_ID row per property record of indexTypeId on a document that
        /// userId can view. With criteria, documents are also limited to those in
        /// #CriteriaTempTable. A value used by several documents repeats here and is collapsed by
        /// the next CTE.
        /// </summary>
        private string GetSecurityTempTableQuery(bool hasCriteria, int userId, int indexTypeId)
        {

            var query = new StringBuilder();

            query.AppendLine("SELECT");
            query.AppendLine("DPR.Property_Value_ID");
            query.AppendLine("FROM");
            query.AppendLine("[Operation].[User_View_Access_To_Document_Info] SecurityResults");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Record] DPR");
            query.AppendLine("ON DPR.document_id = SecurityResults.document_id " +
                " AND SecurityResults.[User_ID] = " + userId);
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv ");
            query.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID ");

            if (hasCriteria)
            {
                query.AppendLine("INNER JOIN #CriteriaTempTable");
                query.AppendLine("ON #CriteriaTempTable.document_id = DPR.document_id");
            }

            query.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);


            return query.ToString();


        }



        /// <summary>
        /// Assigns each visible value of indexTypeId a RowNumber by the sort column, using the same
        /// alias and direction rules as the variant above.
        /// </summary>
        private string GetIndexValueAndSortingTempTableQuery
            (int indexTypeId, int userId, long securityBit, string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection)
        {

            // Any sortOrderDirection other than 1 gives ascending order, e.g. 0 gives "ASC" and 1
            // gives "DESC".
            string sortDirection = "ASC";
            //order by descending if needed
            if (sortOrderDirection == 1)
            {
                sortDirection = "DESC";
            }


            string sortOrderTabAlias = "DPV";
            //index type is a separate table if not text, so need to get sorting on that table info
            if (sortOrderDataType != "TEXT"
                && sortOrderDataType != "GROUP_OWNER")
            {
                sortOrderTabAlias = "DPVDT";
            }


            var sortingColumn = SearchHelper.GetColumnByDataType(sortOrderDataType);



            //this is the query that has security and sorting
            var tablePropertyIndexQuery = new StringBuilder();


            tablePropertyIndexQuery.AppendLine("SELECT DISTINCT");
            tablePropertyIndexQuery.AppendLine("ROW_NUMBER() OVER (ORDER BY " + sortOrderTabAlias + "." + sortingColumn
                + " " + sortDirection + ") AS RowNumber");

            tablePropertyIndexQuery.AppendLine(",TempTable.Property_Value_ID");
            tablePropertyIndexQuery.AppendLine("FROM");
            // DISTINCT here collapses the per-document repeats from SecurityTempTable, so each
            // value gets exactly one row number.
            tablePropertyIndexQuery.AppendLine("(SELECT DISTINCT Property_Value_ID FROM SecurityTempTable) TempTable");
            tablePropertyIndexQuery.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV");
            tablePropertyIndexQuery.AppendLine("ON TempTable.Property_Value_ID = dpv.Property_Value_ID");
            tablePropertyIndexQuery.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
            tablePropertyIndexQuery.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");
            

            // Repeats the type filter so values of other types, which the joins do not exclude,
            // cannot enter the numbering.
            tablePropertyIndexQuery.AppendLine("WHERE DPV.Property_Type_ID = " + indexTypeId);
            


            return tablePropertyIndexQuery.ToString();


        }




    }
}
