/*
 * Builds T-SQL batch scripts that return one page of documents with all their property values,
 * either for a list of search criteria or for one folder. Each builder first appends a criteria
 * block that fills #CriteriaTempTable. It then wraps the rows of that table in a CTE from
 * GetSecuritySortingAndVersionQuery, which applies the security and version fragments and numbers
 * the documents in sort order. Next it joins the numbered documents to their property records,
 * values, types and typed values, keeping only the requested row-number window. The script ends by
 * dropping the temp tables it created.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using MeltaRex.Data.MsSql.Helpers;
using static ZendaRex.Helper.Sql.SqlEnums;

#endregion

namespace MeltaRex.Data.MsSql.Managers.Search
{
    internal class PagedDocumentSearchManager
    {
	    /// <summary>
	    /// Returns the script text without running it. Each result row is one property value of a
	    /// document, not one document, so callers regroup by Document_ID. The method changes
	    /// criteriaList: it sets LineId on each criterion, removes empty criteria and trims values.
	    /// </summary>
	    internal StringBuilder GetPagedDocumentsAndPropValuesQuery(
		    List<MeltaRex.DataInterface.Objects.IDASearchCriteria> criteriaList,
		    Int32 userId, Int64 securityBit,
		    Boolean isShowAlllVersions,

		    Int32 sortOrderTypeId, Int32 sortOrderDirection,
		    String sortOrderDataType,

		    Boolean isCaseSensitiveSearch,
		    Boolean isSlectDocumentIdsOnly, String language,
		    // These two might seem redundant now, but in future, we might want to instantiate other types of objects which re not related to the documents. 
		    String databaseName,
		    EnumSqlInstalled enumSqlInstalled,
		    Boolean isGetTotalNumberOfDocs,
		    List<Int32> propTypeIds,
		    Int64 rowNumberStart, Int64 rowNumberEnd,
		    Boolean isActiveDocs)
	    {
		    // Widens the window by one row number: start 1 and end 10 become BETWEEN 1 AND 11, so
		    // up to eleven documents are returned.
		    rowNumberEnd += 1;

		    // LineId is each criterion's index before FilterCriteria runs, so removed criteria
		    // leave gaps instead of renumbering. IndexOf returns the first match, so an object
		    // listed twice gets the same id for both entries.
		    criteriaList.ForEach(val => val.LineId = criteriaList.IndexOf((val)));

		    SearchHelper.FilterCriteria(criteriaList);

		    var script = new StringBuilder();
		    // Format_SQL_String doubles quotes and turns CR/LF into spaces before the value goes
		    // inside the quoted SET language literal.
		    script.AppendLine("SET language '" + SearchHelper.Format_SQL_String(@language) + "';");
		    script.AppendLine("SET NOCOUNT ON;");

		    // The CTE below reads #CriteriaTempTable and the script drops it at the end, so this
		    // block must create it. No folder id is passed here.
		    script.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2(criteriaList, null, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString()); //creates an indexed temp table
		    // In T-SQL the statement before WITH must be terminated, or the CTE fails to parse.
		    script.AppendLine(";");
		    script.AppendLine("WITH SecuritySortingAndVersionTempTable AS");
		    script.AppendLine("(");
		    script.AppendLine(
			    GetSecuritySortingAndVersionQuery(userId, securityBit, isShowAlllVersions, sortOrderDataType, sortOrderTypeId,
				    sortOrderDirection, isActiveDocs).ToString());
		    script.AppendLine(")");
		    script.AppendLine("SELECT");
		    script.AppendLine("SecuritySortingAndVersionTempTable.Document_ID");
		    script.AppendLine(",DPV.Property_Value_ID, DPV.Property_Value_Display_Name");
		    script.AppendLine(",DPT.Property_Type_Data_Type, DPT.Property_Type_Display_Name, DPT.Property_Type_ID, DPT.Property_Type_Category_ID, DPT.Property_Type_System_Name, DPT.Property_Type_Static");
		    script.AppendLine(",DVDT.Property_Value_Bit,  DVDT.Property_Value_Int,  DVDT.Property_Value_BigInt,  DVDT.Property_Value_Double, DVDT.Property_Value_Decimal,  DVDT.Property_Value_DateTime");
		    // Counts all documents that passed criteria, security and version rules, before the
		    // page window is applied. The same total repeats on every returned row.
		    script.AppendLine(",(select count(*) from SecuritySortingAndVersionTempTable) as TotalNoOfDocuments");
		    script.AppendLine("FROM SecuritySortingAndVersionTempTable ");
		    // instead of just using Document_Parent_Property_Record, use UNION with the sub properties 
		    script.AppendLine(GetDocumentPropertyRecords_WithSubProperties());
		    script.AppendLine("ON SecuritySortingAndVersionTempTable.[Document_ID] = DPR.Document_ID ");
		    script.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV ");
		    script.AppendLine("ON DPR.Property_Value_ID = DPV.Property_Value_ID ");
		    script.AppendLine("INNER JOIN [Document].[Document_Property_Type] DPT ");
		    script.AppendLine("ON DPV.Property_Type_ID = DPT.Property_Type_ID ");
		    script.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DVDT");
		    script.AppendLine("ON DPV.Property_Value_ID = DVDT.Property_Value_ID");
		    script.AppendLine("WHERE SecuritySortingAndVersionTempTable.RowNumber BETWEEN " + rowNumberStart + " AND " + rowNumberEnd);

		    // A null or empty list returns all property types. For example, {3,7} gives
		    // "dpv.Property_Type_ID IN (3,7)" once the trailing comma is removed.
		    if (propTypeIds != null && propTypeIds.Count > 0)
		    {
			    script.AppendLine("AND");
			    script.Append("dpv.Property_Type_ID IN (");
			    foreach (var id in propTypeIds) { script.Append(id + ","); }
			    script.Remove(script.Length - 1, 1);
			    script.AppendLine(")");
		    }

		    script.AppendLine("order by RowNumber");
		    script.AppendLine("");
		    script.AppendLine("DROP TABLE #CriteriaTempTable");
		    foreach (var criteria in criteriaList)
			    if (criteria.Operator == "CSV Filter")
				    script.AppendLine("DROP TABLE #CSVTemp" + criteria.LineId);
		    return script;
	    }

        /// <summary>
        /// Unions two sets of (Property_Value_ID, Document_ID): the document's own records, and
        /// detail records whose parent value belongs to the document. This makes sub-property
        /// values count as the document's values. UNION drops pairs that appear in both sets.
        /// </summary>
        private String GetDocumentPropertyRecords_WithSubProperties()
        {
            var sb = new StringBuilder();

            sb.AppendLine("INNER JOIN ");
            sb.AppendLine("( ");
            sb.AppendLine("  SELECT Property_Value_ID, Document_ID ");
            sb.AppendLine("  FROM [Document].[Document_Property_Record] DPR ");
            sb.AppendLine("  UNION ");
            sb.AppendLine("  SELECT DPTDR.Property_Value_ID,DPR.Document_ID ");
            sb.AppendLine("  FROM [Document].[Document_Property_Record] ");
            sb.AppendLine("  DPR ");
            sb.AppendLine("  INNER JOIN Document.Document_Property_Type_Detail_Record DPTDR ");
            sb.AppendLine("  ON DPR.Property_Value_ID = DPTDR.Parent_Property_Value_ID ");
            sb.AppendLine(") DPR ");

            return sb.ToString();
        }

        /// <summary>
        /// Same script shape as the criteria search, with these differences: the criteria block
        /// gets an empty list plus the folder id, the all-versions flag is fixed to false, only
        /// direct property records are joined (so no sub-property values), and no CSV tables are
        /// dropped.
        /// </summary>
        internal StringBuilder GetPagedDocumentListByFolderIdWithIndexesQuery(Int64 folderId, Int32 userId, Int64 securityBit,
            Int32 sortOrderTypeId, Int32 sortOrderDirection, String sortOrderDataType,
            Boolean isCaseSensitiveSearch
            , Boolean isSlectDocumentIdsOnly, String language
            // These two might seem redundant now, but in future, we might want to instantiate other types of objects which re not related to the documents. 
            , String databaseName
            , EnumSqlInstalled enumSqlInstalled
            , Boolean isGetTotalNumberOfDocs
            , List<Int32> indexTypeIdList
            , Int64 rowNumberStart, Int64 rowNumberEnd, Boolean isactivedocs)
        {

            rowNumberEnd += 1;

            var script = new StringBuilder();
            script.AppendLine("SET language '" + SearchHelper.Format_SQL_String(language) + "';");
            script.AppendLine("SET NOCOUNT ON;");

            script.AppendLine(SearchQueryBlocks.GetDocumentCriteriaFilterQueryV2(new ZendaRex.Helper.List.ZendaRexList<MeltaRex.DataInterface.Objects.IDASearchCriteria>(), folderId, enumSqlInstalled, databaseName, isCaseSensitiveSearch, false).ToString()); //creates an indexed temp table
            script.AppendLine(";");
            script.AppendLine("WITH SecuritySortingAndVersionTempTable AS");
            script.AppendLine("(");
            script.AppendLine(GetSecuritySortingAndVersionQuery(userId, securityBit, false, sortOrderDataType, sortOrderTypeId,
                sortOrderDirection, isactivedocs).ToString());
            script.AppendLine(")");
            script.AppendLine("SELECT");
            script.AppendLine("SecuritySortingAndVersionTempTable.Document_ID");
            script.AppendLine(",DPV.Property_Value_ID, DPV.Property_Value_Display_Name");
            script.AppendLine(",DPT.Property_Type_Data_Type, DPT.Property_Type_Display_Name, DPT.Property_Type_ID, DPT.Property_Type_Category_ID, DPT.Property_Type_System_Name, DPT.Property_Type_Static");
            script.AppendLine(",DVDT.Property_Value_Bit,  DVDT.Property_Value_Int,  DVDT.Property_Value_BigInt,  DVDT.Property_Value_Double, DVDT.Property_Value_Decimal,  DVDT.Property_Value_DateTime");
            script.AppendLine(",(select count(*) from SecuritySortingAndVersionTempTable) as TotalNoOfDocuments");
            script.AppendLine("FROM SecuritySortingAndVersionTempTable");
            script.AppendLine("INNER JOIN [Document].[Document_Property_Record] DPR");
            script.AppendLine("ON SecuritySortingAndVersionTempTable.[Document_ID] = DPR.Document_ID ");
            script.AppendLine("INNER JOIN [Document].[Document_Property_Value] DPV ");
            script.AppendLine("ON DPR.Property_Value_ID = DPV.Property_Value_ID ");
            script.AppendLine("INNER JOIN [Document].[Document_Property_Type] DPT ");
            script.AppendLine("ON DPV.Property_Type_ID = DPT.Property_Type_ID ");
            script.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DVDT");
            script.AppendLine("ON DPV.Property_Value_ID = DVDT.Property_Value_ID");
            script.AppendLine("WHERE SecuritySortingAndVersionTempTable.RowNumber BETWEEN " + rowNumberStart + " AND " + rowNumberEnd);

            if (indexTypeIdList != null && indexTypeIdList.Count > 0)
            {
                script.AppendLine("AND");
                script.Append("dpv.Property_Type_ID IN (");
                foreach (int ptID in indexTypeIdList)
                {
                    script.Append(ptID + ",");
                }
                script.Remove(script.Length - 1, 1);
                script.AppendLine(")");
            }
            script.AppendLine("order by RowNumber");
            script.AppendLine("");
            script.AppendLine("DROP TABLE #CriteriaTempTable");
            return script;
        }

        /// <summary>
        /// Returns the StringBuilder typed as object, and callers only call ToString() on it. The
        /// text is the CTE body: every document in #CriteriaTempTable with a RowNumber in sort
        /// order.
        /// </summary>
        private object GetSecuritySortingAndVersionQuery(int userId, long securityBit, bool isShowAlllVersions, string sortOrderDataType, int sortOrderTypeId, int sortOrderDirection, bool isActiveDocs)
        {
            var orderDir = "ASC";
            // Any value other than Descending, including unknown numbers, sorts ascending.
            if (sortOrderDirection == (int)SortingOrder.Descending) orderDir = "DESC";

            var orderVal = SearchHelper.GetOrderingColumnByDataType(sortOrderDataType);
            var scriptSecuritySortTemp = new StringBuilder();

            scriptSecuritySortTemp.AppendLine("SELECT");
            // Document_ID breaks ties in the same direction. Documents with equal or missing sort
            // values therefore keep a fixed order, and consecutive pages neither repeat nor skip
            // them.
            scriptSecuritySortTemp.AppendLine("ROW_NUMBER() OVER (ORDER BY ordering." + orderVal + " " + orderDir + ", TempTable.Document_ID " + orderDir + ") AS RowNumber");
            scriptSecuritySortTemp.AppendLine(",TempTable.Document_ID");
            scriptSecuritySortTemp.AppendLine("FROM");
            scriptSecuritySortTemp.AppendLine("#CriteriaTempTable TempTable");

            //IF Security and Version queries is to be left out, otherwise fragments are added
            var isVanilla = (((securityBit == 1) && !isShowAlllVersions)) & isActiveDocs;

            scriptSecuritySortTemp.AppendLine(SearchQueryBlocks.GetSecurityText(isVanilla, userId, securityBit, isActiveDocs));
            if (!isVanilla) scriptSecuritySortTemp.AppendLine(SearchQueryBlocks.GetVersionText(isShowAlllVersions));

            // LEFT OUTER keeps documents that have no value for the sort property; their sort
            // column is NULL, which SQL Server orders first ascending and last descending.
            scriptSecuritySortTemp.AppendLine("LEFT OUTER JOIN");
            scriptSecuritySortTemp.AppendLine("(");
            //be careful of the orderVal == Property_Value_Bit expression
            String hack_OrderVal = string.Empty;
            // SQL Server's MAX rejects bit operands, so adding 0 converts the bit to int. The
            // alias stays Property_Value_Bit, so the ORDER BY above still matches. MAX picks one
            // value when a document has several values of the sort type.
            if (orderVal == "Property_Value_Bit") hack_OrderVal = "+0";

            scriptSecuritySortTemp.AppendLine("SELECT dpr.Document_ID, max(" + orderVal + hack_OrderVal + ") as " +orderVal );
            scriptSecuritySortTemp.AppendLine("FROM [Document].[Document_Property_Record] dpr");
            scriptSecuritySortTemp.AppendLine("INNER JOIN [Document].[Document_Property_Value] dpv");
            scriptSecuritySortTemp.AppendLine("ON dpr.Property_Value_ID = dpv.Property_Value_ID");

            // TEXT and GROUP_OWNER sort on Property_Value_Display_Name in dpv, so they skip the
            // typed-value table. For other types, values without a typed row drop out here, and
            // their documents sort as NULL.
            if (sortOrderDataType != "TEXT" && sortOrderDataType != "GROUP_OWNER")
            {
                scriptSecuritySortTemp.AppendLine("INNER JOIN [Document].[Document_Property_Value_Data_Type] dpvdt");
                scriptSecuritySortTemp.AppendLine("ON dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }

            scriptSecuritySortTemp.AppendLine("WHERE  dpv.Property_Type_ID = " + sortOrderTypeId + "");
            scriptSecuritySortTemp.AppendLine("GROUP BY (dpr.Document_ID)");

            scriptSecuritySortTemp.AppendLine(") ordering");
            scriptSecuritySortTemp.AppendLine("ON ordering.Document_ID = TempTable.Document_ID");
            
            return scriptSecuritySortTemp;
        }    
    }
}
