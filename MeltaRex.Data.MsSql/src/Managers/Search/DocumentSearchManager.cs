using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZendaRex.Helper.Security;
using ZendaRex.Helper.Sql;
using MeltaRex.DataInterface.Objects;
using System.Data.SqlClient;

namespace MeltaRex.Data.MsSql.Managers.Search
{
    /// <summary>
    /// Builds the SQL that returns the matching document ids the user may see, in sort order, with
    /// the total count on each row.
    /// </summary>
    class DocumentSearchManager
    {

        

        /// <summary>
        /// Gets only the Document ID's of the identified matching documents
        /// </summary>
        /// <param name="criteriaList">the criteria for the search (can be null if not required)</param>
        /// <param name="userId">the user id of the user performing the search</param>
        /// <param name="securityBit">01 = Browse, 02 = Change, 04 = Delete, 08 = Share</param>
        /// <param name="isShowAlllVersions">show all document versions</param>
        /// <param name="sortOrderTypeId">id of the property index type that we will be sorting by (ie Index Type ID, Document Type, Custom Index)</param>
        /// <param name="sortOrderDirection">
        /// //0 will be ascending, 
        /// //1 will be descending
        /// </param>
        /// <param name="sortOrderDataType">Text, Date, Integer, Bit, etc</param>
        /// <param name="isCaseSensitiveSearch">documents will be searched either through case sensitive or 
        /// case insensitive way (Recommended: true)</param>
        internal StringBuilder GetDocumentIdListQuery(List<IDASearchCriteria> criteriaList, int userId
            , long securityBit, bool isShowAlllVersions, int sortOrderTypeId, int sortOrderDirection, string sortOrderDataType
            , bool isCaseSensitiveSearch, string language, string databaseName, SqlEnums.EnumSqlInstalled enumSqlInstalled
            , bool isActiveDocs)
        {


            // A null criteriaList counts as an empty one, as the doc comment allows null.
            if (criteriaList == null) criteriaList = new List<IDASearchCriteria>();

            // The line ids are set before filtering, so each criterion keeps its position from the
            // full list.
            criteriaList.ForEach(val => val.LineId = criteriaList.IndexOf(val)); //calculate line id of each search criteria
            SearchHelper.FilterCriteria(criteriaList); //filter out any criteria that won't be used


            var query = new StringBuilder();


            query.AppendLine("SET language '" + (language ?? string.Empty).Replace("'", "''") + "';");
            query.AppendLine("SET NOCOUNT ON;");


            // Unlike the index search, the criteria block is always emitted here. The rest of the
            // query and the final DROP depend on #CriteriaTempTable existing.
            query.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2
                (criteriaList, null, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString());
            query.AppendLine(";");



            query.AppendLine("WITH SecuritySortingAndVersionTempTable AS");
            query.AppendLine("(");
            query.AppendLine(this.GetSecuritySortingAndVersionQuery(userId, securityBit, isShowAlllVersions
                , sortOrderDataType, sortOrderTypeId, sortOrderDirection, isActiveDocs).ToString());
            query.AppendLine(")");



            query.AppendLine("SELECT");
            query.AppendLine("Document_ID");
            // The count is repeated on every row, so a caller can read the total without running a
            // second query.
            query.AppendLine(",(select count(*) from SecuritySortingAndVersionTempTable) as TotalNoOfDocuments");

            query.AppendLine("FROM SecuritySortingAndVersionTempTable");
            query.AppendLine("order by RowNumber");


            query.AppendLine("");

            //drop the temp table
            query.AppendLine("DROP TABLE #CriteriaTempTable");

            return query;

        }


        /// <summary>
        /// Gets the query that excludes documents that the user doesnt have browse permission to
        /// and sorts the documents that the user has permission to browse
        /// </summary>
        private object GetSecuritySortingAndVersionQuery(int userId, long securityBit, bool isShowAlllVersions
            , string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection, bool isactivedocs)
        {

            var query = new StringBuilder();

            string sortDirection = "ASC";
            //order by descending if needed
            if (sortOrderDirection == 1)
            {
                sortDirection = "DESC";
            }


            var sortingColumn = SearchHelper.GetColumnByDataType(sortOrderDataType);



            query.AppendLine("SELECT");
            // The sort reads from the "ordering" subquery. Documents with no value for the sort
            // index get NULL there, and SQL Server puts NULLs first in ASC order and last in DESC
            // order.
            query.AppendLine("ROW_NUMBER() OVER (ORDER BY ordering." + sortingColumn
                + " " + sortDirection + ") AS RowNumber");

            
            query.AppendLine(",TempTable.Document_ID");
            query.AppendLine("FROM");
            query.AppendLine("#CriteriaTempTable TempTable");

            //security logic
            var isSecurity = (securityBit == 1 && !isShowAlllVersions);
            query.AppendLine(SearchQueryBlocks.GetSecurityText(isSecurity, userId, securityBit, isactivedocs));

            //show all versions logic
            if (!isSecurity)
            {
                query.AppendLine(SearchQueryBlocks.GetVersionText(isShowAlllVersions));
            }



            //get the documents that have the sorting values
            query.AppendLine("LEFT OUTER JOIN");
            query.AppendLine("(");

            var extraSortColumn = string.Empty;
            //for some reason sql server has a problem with sorting in descending order with bit type
            //so we add +0 to resolve that issue
            if (sortingColumn == "Property_Value_Bit")
                extraSortColumn = "+0";

            // MAX reduces a document with several values of the sort index to one value, so the
            // join keeps one row per document.
            query.AppendLine("SELECT dpr.Document_ID, max(" + sortingColumn + extraSortColumn + ") as "
                + sortingColumn );
            query.AppendLine("FROM [Document].[Document_Property_Record] dpr");
            query.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv");
            query.AppendLine("ON dpr.Property_Value_ID = dpv.Property_Value_ID");

            //the index is not TEXT index so we need extract the sorting value from another table
            if (sortOrderDataType != "TEXT"
                && sortOrderDataType != "GROUP_OWNER")
            {
                // Values other than TEXT and GROUP_OWNER keep their typed column in the data type
                // table. The inner join drops values that have no row there.
                query.AppendLine("INNER JOIN [Document].[Document_Property_Value_Data_Type] dpvdt");
                query.AppendLine("ON dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }

            query.AppendLine("WHERE  dpv.Property_Type_ID = " + sortOrderTypeId);
            query.AppendLine("GROUP BY (dpr.Document_ID)");
            query.AppendLine(") ordering");
            query.AppendLine("ON ordering.Document_ID = TempTable.Document_ID");


            return query;
        }

        
        

        }
}
