/*
 * Builds the text of one T-SQL statement for a paged document search. It sets the session
 * language, chains three common table expressions and selects index-value columns from the last
 * one. CriteriaFilterTempTable holds the rows matching the criteria.
 * SecuritySortingAndVersionTempTable reads those rows, adds the security and version text and
 * numbers each distinct document by the chosen sort property. IndexValueTempTable comes from
 * SearchQueryBlocks with the requested row range. The CTE names are plain text that other blocks
 * read, so renaming one means changing every block that refers to it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using ZendaRex.Helper.Sql;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Data.MsSql.Managers.Search.Attic {
    internal class AtticPagedDocumentSearchManagerV1 {

        #region CTE Select Query

        /// <summary>
        /// Get select query for paged document search
        /// </summary>
        /// <param name="criteriaList"></param>
        /// <param name="userId"></param>
        /// <param name="securityBit"></param>
        /// <param name="isShowAlllVersions"></param>
        /// <param name="sortOrderTypeId"></param>
        /// <param name="sortOrderDirection"></param>
        /// <param name="isCaseSensitiveSearch"></param>
        /// <param name="isSlectDocumentIdsOnly"></param>
        /// <param name="language"></param>
        /// <param name="databaseName"></param>
        /// <param name="rowNumberStart"></param>
        /// <param name="rowNumberEnd"></param>
        /// <returns></returns>
        internal string GetPagedDocumentListWithIndexesQuery(List<IDASearchCriteria> criteriaList, int userId, long securityBit,
                          bool isShowAlllVersions, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType,
                          bool isCaseSensitiveSearch, bool isSlectDocumentIdsOnly, string language,
                          string databaseName, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isGetTotalNumberOfDocs,
                          List<int> indexTypeIdList, long rowNumberStart, long rowNumberEnd, bool isactivedocs)
        {
            SearchHelper.FilterCriteria(criteriaList);

            StringBuilder mainsb = new StringBuilder();

            // Single quotes are doubled so the value stays inside the string literal: a language
            // of O'x is written as 'O''x'.
            string safeLanguage = language == null ? null : language.Replace("'", "''");
            // T-SQL requires the statement before WITH to end with a semicolon, which is why this
            // line carries one; SET LANGUAGE also governs how the session reads date strings and
            // month names.
            mainsb.AppendLine("SET language '" + safeLanguage + "';");

            //----------------------
            // Build the query
            //----------------------
            mainsb.AppendLine("WITH CriteriaFilterTempTable as");
            mainsb.AppendLine("(");
            mainsb.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2(criteriaList, null, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString());
            mainsb.AppendLine(")");

            // Later CTEs in this comma-separated chain may refer to earlier ones; the sorting
            // block reads CriteriaFilterTempTable by name.
            mainsb.AppendLine(",SecuritySortingAndVersionTempTable AS");
            mainsb.AppendLine("(");
            mainsb.AppendLine(GetSecuritySortingAndVersionQuery(userId, securityBit, isShowAlllVersions, sortOrderDataType, sortOrderTypeId, sortOrderDirection, isactivedocs).ToString());
            mainsb.AppendLine(")");

            mainsb.AppendLine(",IndexValueTempTable AS");
            mainsb.AppendLine("(");
            mainsb.AppendLine(SearchQueryBlocks.GetIndexValueQuery(indexTypeIdList, rowNumberStart, rowNumberEnd).ToString());
            mainsb.AppendLine(")");

            // Only IndexValueTempTable is selected, so every column listed here must be produced
            // by the GetIndexValueQuery block.
            mainsb.AppendLine("SELECT");
            mainsb.AppendLine("Document_ID");
            mainsb.AppendLine(",Property_Value_ID, Property_Value_Display_Name");
            mainsb.AppendLine(",Property_Type_Data_Type, Property_Type_Display_Name, Property_Type_ID, Property_Type_Category_ID, Property_Type_System_Name, Property_Type_Static");
            mainsb.AppendLine(",Property_Value_Bit, Property_Value_Int, Property_Value_BigInt, Property_Value_Double, Property_Value_Decimal, Property_Value_DateTime");
            mainsb.AppendLine(",TotalNoOfDocuments");
            mainsb.AppendLine("FROM IndexValueTempTable");

            return mainsb.ToString();
        }

        #endregion     

        #region Sorting and Security Query

        /// <summary>
        /// Get the top level query for doing sorting and version control etc.
        /// </summary>
        private object GetSecuritySortingAndVersionQuery(int userId, long securityBit, bool isShowAlllVersions,
                   string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection, bool isActive)
        {
            // Only a direction of 1 sorts descending; 0, 2 or any other value sorts ascending.
            string sortDirection = "ASC";
            if (sortOrderDirection == 1)
                sortDirection = "DESC";

            //Different columns for different sort data types
            string orderByColumn = SearchHelper.GetColumnByDataType(sortOrderDataType);

            var ssb = new StringBuilder();
            ssb.AppendLine("SELECT");
            // Numbers each document by its sort value; the ordering alias is the derived table
            // joined at the end of this query.
            ssb.AppendLine("ROW_NUMBER() OVER (ORDER BY ordering." + orderByColumn + " " + sortDirection + ") AS RowNumber");
            ssb.AppendLine(",TempTable.Document_ID");
            ssb.AppendLine("FROM");
            // The criteria rows carry a Property_Type_ID, so one document can appear several
            // times; DISTINCT keeps it to one row and one row number.
            ssb.AppendLine("(SELECT DISTINCT Document_ID FROM CriteriaFilterTempTable) TempTable");

            // Example: securityBit 1 with isShowAlllVersions false gives true and the version text
            // is skipped; securityBit 2, or showing all versions, gives false and GetVersionText
            // is appended.
            bool isStandardDocTypeSearch = ((securityBit == 1) && !isShowAlllVersions);

            ssb.AppendLine(SearchQueryBlocks.GetSecurityText(isStandardDocTypeSearch, userId, securityBit, isActive));

            if (!isStandardDocTypeSearch)
            {
                ssb.AppendLine(SearchQueryBlocks.GetVersionText(isShowAlllVersions));
            }

            // LEFT OUTER keeps documents that have no value for the sort property; their sort
            // value is NULL, which SQL Server places first in ascending and last in descending
            // order.
            ssb.AppendLine("LEFT OUTER JOIN");
            ssb.AppendLine("(");

            string correctedBit = String.Empty; //put a plus at the end to force implicit casting
            // SQL Server rejects MAX on a bit column, so +0 turns it into an int expression,
            // giving max(Property_Value_Bit+0).
            if (orderByColumn == "Property_Value_Bit")
                correctedBit = "+0";

            ssb.AppendLine("SELECT dpr.Document_ID, max(" + orderByColumn + correctedBit + ") as " + orderByColumn);
            ssb.AppendLine("FROM [Document].[Document_Property_Record] dpr");
            ssb.AppendLine("INNER JOIN CriteriaFilterTempTable b");
            ssb.AppendLine("on b.Document_ID = dpr.Document_ID");
            ssb.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv");
            ssb.AppendLine("ON dpr.Property_Value_ID = dpv.Property_Value_ID");


            // Only types other than TEXT and GROUP_OWNER join the data-type table, so for those
            // two types the sort column has to resolve against dpr or dpv.
            if ((sortOrderDataType != "TEXT") && (sortOrderDataType != "GROUP_OWNER"))
            {
                ssb.AppendLine("INNER JOIN [Document].[Document_Property_Value_Data_Type] dpvdt");
                ssb.AppendLine("ON dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }
            // Both filters use the int sortOrderTypeId, so only rows of the sort property feed the
            // MAX; the value is concatenated as a number and needs no quoting.
            ssb.AppendLine("WHERE  dpv.Property_Type_ID = " + sortOrderTypeId);
            ssb.AppendLine("AND b.Property_Type_ID = " + sortOrderTypeId);
            
            // One row per document keeps the join from duplicating documents; a document holding
            // values 3 and 7 for the sort property sorts as 7.
            ssb.AppendLine("GROUP BY (dpr.Document_ID)");
            ssb.AppendLine(") ordering");
            ssb.AppendLine("ON ordering.Document_ID = TempTable.Document_ID");

            // The StringBuilder is returned as object, and the caller appends its ToString text.
            return ssb;
        }


        #endregion      

    }

}
