/*
 * Builds T-SQL search text by joining fixed SQL fragments with values taken from IDASearchCriteria
 * objects. The V2 and V4 entry points sort the criteria by JoinOperation into AND/AND_NOT, OR and
 * MINUS groups. They then combine the group blocks with intersect-by-count, UNION and EXCEPT.
 * GetCriteriaSearchBlock turns each criterion into a Document_ID SELECT, choosing by
 * Type_Category_ID and operator among helpers for property values, sub-properties, notes, file
 * contents, full-text date terms, duplicates and undefined values. Date comparisons never embed
 * literals; they reference @Date{LineId} and @DateEnd{LineId}, so the caller must bind those for
 * every line. Security, version and paging fragments are built separately and expect aliases such
 * as TempTable and SecurityResults in the surrounding statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Data.MsSql.Helpers;
using ZendaRex.Helper.Sql;

namespace MeltaRex.Data.MsSql.Managers.Search
{
    /// <summary>
    /// Generates sql search queries based on the criterias being used. 
    /// </summary>
    internal class SearchQueryBlocks
    {

        /// <summary>
        /// Returns the non-text property SELECT header in a new builder. The text ends in a bare
        /// WHERE, so the caller must append a predicate directly after it, with no leading AND.
        /// </summary>
        internal static StringBuilder GetCriteriaQuery(IDASearchCriteria searchCriteria, bool isIncludeAllIndexType)
        {
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery(searchCriteria));
            return queryBuilder;
        }
        /// <summary>
        /// Emits SELECT DISTINCT DPR.Document_ID over property records joined to their values. The
        /// values are reached directly, or through detail records for SubProperty criteria. The
        /// header also left-joins the typed-value table, so predicates can test its columns. It
        /// finishes with WHERE and is only complete once a predicate is appended.
        /// </summary>
        internal static string GetBuilderPropertyWithNonTextDataTypeQuery(IDASearchCriteria searchCriteria)
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            tempBuilder.AppendLine("DPR.Document_ID");

            tempBuilder.AppendLine("FROM [Document].[Document_Property_Record] DPR");

            //Confine search to properties that match the index type search criteria

            if (searchCriteria.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty)
            {
                // For SubProperty criteria the DPV alias is bound to the child value reached
                // through the detail record, while DPR still belongs to the parent. A matching
                // child value therefore returns the parent's document.
                tempBuilder.AppendLine(GetSubPropertyQuery());
            }
            else
            {
                tempBuilder.AppendLine(GetPropertyQuery());
            }

            // The join is outer so that values with no typed-value row still produce rows, with
            // NULLs in the dpvdt columns.
            tempBuilder.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] dpvdt");
            tempBuilder.AppendLine("ON dpv.Property_Value_ID = dpvdt.Property_Value_ID");

            tempBuilder.AppendLine("WHERE");
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Finds documents whose value for Property_Type_ID shares its display name with at least
        /// one other value record of the same type. The DUPS derived table groups by display name
        /// and keeps names counted more than once, and the outer query joins back on that name.
        /// Example: three type-7 records reading A, A and B leave A in DUPS, so only documents
        /// holding A are returned. Unlike the other headers, this block ends with its own WHERE
        /// predicate.
        /// </summary>
        internal static string GetDuplicatesBuilderPropertyWithNonTextDataTypeQuery(IDASearchCriteria searchCriteria)
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            tempBuilder.AppendLine("Document_ID");

            tempBuilder.AppendLine("FROM [Document].[Document_Property_Record] DPR");

            //Confine search to properties that match the index type search criteria

            if (searchCriteria.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty)
            {
                tempBuilder.AppendLine(GetSubPropertyQuery());
            }
            else
            {
                tempBuilder.AppendLine(GetPropertyQuery());
            }

            // The inner subquery repeats the same join chain because the DPR and DPV aliases it
            // uses are scoped to the subquery and must be defined there again.
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("( ");
            tempBuilder.AppendLine("  SELECT");
            tempBuilder.AppendLine("  DISTINCT");
            tempBuilder.AppendLine("  Property_Value_Display_Name ");
            tempBuilder.AppendLine("  FROM [Document].[Document_Property_Record] DPR ");
            //Confine search to properties that match the index type search criteria

            if (searchCriteria.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty)
            {
                tempBuilder.AppendLine(GetSubPropertyQuery());
            }
            else
            {
                tempBuilder.AppendLine(GetPropertyQuery());
            }

            tempBuilder.AppendLine("  LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] dpvdt ");
            tempBuilder.AppendLine("  ON dpv.Property_Value_ID = dpvdt.Property_Value_ID ");

            tempBuilder.AppendLine("  WHERE ");
            tempBuilder.AppendLine("  ( ");
            // Both the inner and the outer query filter on the same Property_Type_ID, so
            // duplicates are only counted within that one property type.
            tempBuilder.AppendLine("      DPV.Property_Type_ID = " + searchCriteria.Property_Type_ID);
            tempBuilder.AppendLine("  ) ");
            tempBuilder.AppendLine("  GROUP BY Property_Value_Display_Name ");
            tempBuilder.AppendLine("  HAVING (count(Property_Value_Display_Name) > 1) ");
            tempBuilder.AppendLine(") DUPS ");
            tempBuilder.AppendLine("ON DUPS.Property_Value_Display_Name = DPV.Property_Value_Display_Name");
            tempBuilder.AppendLine("WHERE DPV.Property_Type_ID = " + searchCriteria.Property_Type_ID);
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Joins each property record to its own value and defines the DPV alias that later
        /// predicates rely on. It is used for every category except SubProperty.
        /// </summary>
        private static string GetPropertyQuery()
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV ");
            tempBuilder.AppendLine("ON dpv.Property_Value_ID = DPR.Property_Value_ID ");
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Two-hop join from parent value, through the detail record, to the child value. A parent
        /// with several children yields several rows, which the callers' DISTINCT collapses.
        /// </summary>
        private static string GetSubPropertyQuery()
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("Document.Document_Property_Type_Detail_Record DPTDR");
            tempBuilder.AppendLine("ON DPR.Property_Value_ID = DPTDR.Parent_Property_Value_ID");
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV ");
            tempBuilder.AppendLine("ON DPV.Property_Value_ID = DPTDR.Property_Value_ID");
            return tempBuilder.ToString();
        }

        /// <summary>
        /// Appends one Document_ID SELECT that matches a value in any property of any type. = and
        /// DATE= compare Property_Value_Display_Name as a string. FORMS OF uses CONTAINS with
        /// inflectional and thesaurus expansion. DATE comparisons and BETWEEN scan the full-text
        /// keyword header. Every other operator falls back to a substring LIKE.
        /// </summary>
        internal static void GetAllIndexes(StringBuilder query, StringBuilder builderAllIndexesQuery, StringBuilder builderPropertyDisplayNameTextDateSeachQuery, string value, string op, string formattedValue, string formattedEndValue, int lineId, bool isCaseSensitive)
        {
            if (op == "=" || op == "DATE=")
            {
                // The all-indexes header ends in WHERE, so the predicate follows it with no AND.
                query.AppendLine(builderAllIndexesQuery.ToString());
                query.AppendLine("Property_Value_Display_Name = '" + value + "'");
                // Placing the CI collation after the literal makes this comparison
                // case-insensitive, whatever the column's default collation is.
                if (!isCaseSensitive) query.AppendLine(" Collate Latin1_General_CI_AS");
            }
            else if (op == "FORMS OF")
            {
                query.AppendLine(builderAllIndexesQuery.ToString());
                query.AppendLine("CONTAINS(Property_Value_Display_Name,' FORMSOF (INFLECTIONAL, " + value + ") OR FORMSOF (THESAURUS, " + value + ") ')");
            }
            else if (op == "DATE>" || op == "DATE>=" || op == "DATE<" || op == "DATE<=")
            {
                query.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                // op.Replace strips the DATE prefix. Example: op DATE< with lineId 3 gives "AND
                // CONVERT(datetime,display_term) <@Date3". The date-term header already ends in
                // filter conditions, which is why this line starts with AND.
                query.AppendLine("AND CONVERT(datetime,display_term) " + op.Replace("DATE", "") + "@Date" + lineId);
            }
            else if (op == "BETWEEN")
            {
                query.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                // BETWEEN is inclusive on both ends and reads both bounds from parameters keyed by
                // the same lineId.
                query.AppendLine("AND CONVERT(datetime,display_term) BETWEEN @Date" + lineId + " AND @DateEnd" + lineId);
            }
            else
            {
                query.AppendLine(builderAllIndexesQuery.ToString());
                query.AppendLine("Property_Value_Display_Name LIKE '%" + value + "%'");
                if (!isCaseSensitive) query.AppendLine(" Collate Latin1_General_CI_AS");
            }
        }

        /// <summary>
        /// Uses the same operator dispatch as GetAllIndexes, but against the full-text indexed
        /// Document_Data column instead of display names. Date operators switch to the keyword
        /// header, which lists the indexed terms of each document's data.
        /// </summary>
        internal static void GetFileContents(StringBuilder query, StringBuilder builderContentsQuery, StringBuilder builderDocumentDataTextDateSeachQuery, string value, string op, string formattedValue, string formattedEndValue, int lineId)
        {
            if (op == "=" || op == "DATE=")
            {
                query.AppendLine(builderContentsQuery.ToString());
                // Equality becomes a quoted phrase search, and embedded double quotes are doubled
                // so they stay inside the phrase. Example: the value say "hi" becomes
                // CONTAINS(Document_Data,'"say ""hi"""').
                query.AppendLine("CONTAINS(Document_Data,'\"" + value.Replace("\"", "\"\"") + "\"')");
            }
            else if (op == "FORMS OF")
            {
                query.AppendLine(builderContentsQuery.ToString());
                query.AppendLine("CONTAINS(Document_Data,' FORMSOF (INFLECTIONAL, " + value + ") OR FORMSOF (THESAURUS, " + value + ") ')");
            }
            else if (op == "DATE>" || op == "DATE>=" || op == "DATE<" || op == "DATE<=")
            {
                query.AppendLine(builderDocumentDataTextDateSeachQuery.ToString());
                query.AppendLine("AND CONVERT(datetime,display_term) " + op.Replace("DATE", "") + "@Date" + lineId);
            }
            else if (op == "BETWEEN")
            {
                query.AppendLine(builderDocumentDataTextDateSeachQuery.ToString());
                query.AppendLine("AND CONVERT(datetime,display_term) BETWEEN @Date" + lineId + " AND @DateEnd" + lineId);
            }
            else
            {
                // The fallback inserts the output of SearchHelper.GetFullTextValue unquoted. That
                // text must therefore already be a complete CONTAINS search argument, including
                // its own quotes.
                string fullTextValue = SearchHelper.GetFullTextValue(value);
                query.AppendLine(builderContentsQuery.ToString());
                query.AppendLine("CONTAINS(Document_Data," + fullTextValue + ")");
            }
        }

        /// <summary>
        /// When only the latest versions are wanted, this joins to a derived table that holds the
        /// highest Document_ID for each Initial_Document_ID. Example: versions 10, 14 and 21
        /// sharing initial 10 leave only 21. It returns an empty string when all versions are
        /// shown. It refers to the SecurityResults alias, so it must be placed after the
        /// GetSecurityText join.
        /// </summary>
        internal static string GetVersionText(bool isShowAlllVersions)
        {
            StringBuilder qLine = new StringBuilder();

            if (!isShowAlllVersions)
            {
                qLine.AppendLine("INNER JOIN ");
                qLine.AppendLine("(SELECT MAX(DVR1.Document_ID) AS Document_ID, Initial_Document_ID");
                qLine.AppendLine("FROM [Document].Document_Version_Relationship AS DVR1");
                qLine.AppendLine("GROUP BY Initial_Document_ID) DVR");
                qLine.AppendLine("ON SecurityResults.Document_ID = DVR.Document_ID");
            }
            return qLine.ToString();
        }

        /// <summary>
        /// Restricts TempTable rows to documents the user may view. With useHeaderTable, the access
        /// view is joined and filtered by User_ID. Otherwise the table-valued function is called
        /// with the user, the security bit mask and the active flag, and only its Document_ID
        /// column is used. Both branches alias the result SecurityResults.
        /// </summary>
        internal static string GetSecurityText(bool useHeaderTable, int userID, long securityBit, bool isActiveDocs)
        {
            StringBuilder qLine = new StringBuilder();

            if (useHeaderTable)
            {
                qLine.AppendLine("INNER JOIN [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                qLine.AppendLine("ON TempTable.[Document_ID] = SecurityResults.[Document_ID] AND");
                qLine.AppendLine("SecurityResults.[User_ID] = " + userID);
            }
            else
            {
                qLine.AppendLine("INNER JOIN");
                qLine.AppendLine("(SELECT [Document_ID] FROM");
                qLine.AppendLine("DataAccess.IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck(");
                // Convert.ToInt16 turns the bool into 1 or 0, so it prints as a numeric SQL
                // literal rather than True or False.
                qLine.AppendLine(userID + "," + securityBit + "," + Convert.ToInt16(isActiveDocs) + ")) SecurityResults");
                qLine.AppendLine("ON TempTable.[Document_ID] = SecurityResults.[Document_ID]");
            }
            return qLine.ToString();
        }

        /// <summary>
        /// Header for file-content searches. The inner joins to DPR and DPV keep only documents
        /// that have both stored data and at least one property record. It ends in WHERE for the
        /// CONTAINS predicate that GetFileContents appends.
        /// </summary>
        internal static StringBuilder GetBuilderContentsQuery(bool isIncludeAllIndexType)
        {
            isIncludeAllIndexType = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("DA.Document_ID, DPT.Property_Type_ID");
            }
            else
            {
                tempBuilder.AppendLine("DA.Document_ID");
            }

            tempBuilder.AppendLine("FROM Document.Document_Data DA");
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Record] DPR");
            tempBuilder.AppendLine("ON DPR.Document_ID = DA.Document_ID");
            tempBuilder.AppendLine("INNER JOIN");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV");
            tempBuilder.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            }

            tempBuilder.AppendLine("WHERE");

            return tempBuilder;
        }

        /// <summary>
        /// Header for all-index searches. The DPV alias lets the appended predicate test
        /// Property_Value_Display_Name across every property type. It ends in WHERE.
        /// </summary>
        internal static StringBuilder GetBuilderAllIndexesQuery(bool isIncludeAllIndexType)
        {
            isIncludeAllIndexType = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("DPR.Document_ID, DPT.Property_Type_ID");
            }
            else
            {
                tempBuilder.AppendLine("DPR.Document_ID");
            }

            tempBuilder.AppendLine("FROM [Document].[Document_Property_Record] DPR");
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV");
            tempBuilder.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            }
            tempBuilder.AppendLine("WHERE");

            return tempBuilder;
        }
        /// <summary>
        /// Combines file contents, all property values and notes with UNION, which also removes
        /// repeated Document_IDs. The result is wrapped as SELECT DISTINCT Document_ID FROM (...)
        /// everywhere{lineId}. The lineId suffix keeps the derived-table name unique when several
        /// criteria emit an everywhere block in one statement.
        /// </summary>
        private static StringBuilder GetBuilderEveryWhereQuery(bool isIncludeAllIndexTypes, string databaseName, string value, string op, string formattedValue, string formattedEndValue, int lineId, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isCaseSensitive)
        {
            isIncludeAllIndexTypes = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");
            tempBuilder.AppendLine("Document_ID");
            tempBuilder.AppendLine("FROM");
            tempBuilder.AppendLine("(");

            GetFileContents(tempBuilder, GetBuilderContentsQuery(isIncludeAllIndexTypes), GetBuilderDocumentDataTextDateSeachQuery(isIncludeAllIndexTypes, databaseName), value, op, formattedValue, formattedEndValue, lineId);

            tempBuilder.AppendLine("UNION");

            GetAllIndexes(tempBuilder, GetBuilderAllIndexesQuery(isIncludeAllIndexTypes), GetBuilderPropertyDisplayNameTextDateSeachQuery(isIncludeAllIndexTypes, databaseName), value, op, formattedValue, formattedEndValue, lineId, isCaseSensitive);
            tempBuilder.AppendLine("UNION");

            // Notes are always matched by exact RawText or login name here, whatever operator the
            // criterion carries.
            tempBuilder.AppendLine(GetAllNotesEverywhereQuery(value).ToString());

            tempBuilder.AppendLine(") everywhere" + lineId);
            return tempBuilder;
        }

        /// <summary>
        /// Writes the opening of a CTE named CriteriaTempTable but not its closing parenthesis, so
        /// the caller must close it and add the statement that reads it. Given a folderId, the CTE
        /// body is only that folder node's documents and every criterion is skipped. Otherwise the
        /// body is built in this order: an optional base set, the intersect block, the union block,
        /// then the except block.
        /// </summary>
        internal static StringBuilder GetDocumentCriteriaFilterQueryV4(List<IDASearchCriteria> criteriaList, long? folderId, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName, bool isCaseSensitiveSearch)
        {
            StringBuilder query = new StringBuilder();

            query.AppendLine("WITH CriteriaTempTable AS");
            query.AppendLine("(");

            if (folderId != null)
            {
                query.AppendLine("SELECT");
                query.AppendLine("DISTINCT");
                query.AppendLine("DGRN.Document_ID");
                query.AppendLine("from [Operation].[Document_Group_Node_Document_Record] DGRN");
                // folderId is a long and is printed as a numeric literal.
                query.AppendLine("WHERE Node_ID = " + folderId.Value);

                return query;
            }

            //First check if we need to get the first list of documents based on rthe first criteria Join opertor
            if (criteriaList.Count == 0 || (criteriaList.Count > 0 && criteriaList[0].JoinOperation == (int)JoinOperation.Minus))
            {
                // A base set of every document with a property value is needed when there are no
                // criteria, or when the first criterion is MINUS, because EXCEPT needs a left-hand
                // set to subtract from. INTERSECT is added only if some AND, AND_NOT or OR
                // criterion follows. With only MINUS criteria the base set leads straight into
                // EXCEPT.
                query.AppendLine("SELECT");
                query.AppendLine("DISTINCT");
                query.AppendLine("DPR.Document_ID");
                query.AppendLine("FROM [Document].[Document_Property_Record] DPR");
                query.AppendLine("INNER JOIN ");
                query.AppendLine("[Document].[Document_Property_Value] DPV");
                query.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID");
                if (criteriaList.Exists(val => val.JoinOperation == (int)JoinOperation.And_Not || val.JoinOperation == (int)JoinOperation.And || val.JoinOperation == (int)JoinOperation.Or))
                {
                    query.AppendLine("INTERSECT");
                }
            }

            //Get the critieria list that uses the intersect operator
            List<IDASearchCriteria> intersectSearchCriteriaList = criteriaList.FindAll(val => val.JoinOperation == (int)JoinOperation.And_Not || val.JoinOperation == (int)JoinOperation.And);
            // Criteria are grouped by JoinOperation rather than kept in list order, so the ANDs
            // come first, then the ORs, then the MINUS terms, however they were interleaved.
            // AND_NOT criteria are grouped with AND and built by the same block builder.
            query.AppendLine(GetIntersectCriteriaSearchBlock(intersectSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            //Get the criteria list that uses the union operator
            List<IDASearchCriteria> unionSearchCriteriaList = criteriaList.FindAll(val => val.JoinOperation == (int)JoinOperation.Or);
            // UNION is written only when both the intersect group and the OR group are non-empty,
            // because either block is an empty string when its group has no criteria.
            if (unionSearchCriteriaList.Count > 0 && intersectSearchCriteriaList.Count > 0)
            {
                query.AppendLine("UNION");
            }
            query.AppendLine(GetUnionCriteriaSearchBlock(unionSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            //Get the criteria list that uses the except operator
            List<IDASearchCriteria> exceptSearchCriteriaList = criteriaList.FindAll(val => val.JoinOperation == (int)JoinOperation.Minus);
            // A single EXCEPT is written before the except block, and the block chains further
            // criteria with EXCEPT. Each MINUS criterion is therefore subtracted in turn from the
            // set before it.
            if (exceptSearchCriteriaList.Count > 0)
            {
                query.AppendLine("EXCEPT");
            }
            query.AppendLine(GetExceptCriteriaSearchBlock(exceptSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            return query;
        }

        /// <summary>
        /// Uses the same set logic as GetDocumentCriteriaFilterQueryV4, but stores the result in a
        /// #CriteriaTempTable through INSERT ... SELECT. Before that, it loads any CSV Filter files
        /// into per-line temp tables. The folder branch returns early in the same way.
        /// </summary>
        internal static StringBuilder GetDocumentCriteriaFilterQueryV2(List<IDASearchCriteria> criterias, long? folderId, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName, bool isCaseSensitiveSearch, bool isRelational)
        {
            StringBuilder query = new StringBuilder();

            foreach (IDASearchCriteria item in criterias)
            {
                if (item.Operator == "CSV Filter")
                {
                    // Each CSV Filter criterion gets its own #CSVTemp{LineId} table, loaded by
                    // BULK INSERT from the file path in item.Value. Single quotes in the path are
                    // doubled for the literal. This table must exist before the criteria blocks
                    // run, because GetCriteriaSearchBlock matches display names against it.
                    query.AppendLine("CREATE TABLE #CSVTemp" + item.LineId + " ");
                    query.AppendLine("(data VARCHAR(max) Collate Latin1_General_CI_AS) ");
                    query.AppendLine("BULK ");
                    query.AppendLine("INSERT #CSVTemp" + item.LineId + " ");
                    query.AppendLine("FROM '" + (item.Value ?? String.Empty).Replace("'", "''") + "' ");
                    query.AppendLine("WITH ");
                    query.AppendLine("( ");
                    query.AppendLine("FIELDTERMINATOR = ',', ");
                    query.AppendLine("ROWTERMINATOR = '\\n' ");
                    query.AppendLine(") ");
                }
            }

            query.AppendLine("CREATE TABLE #CriteriaTempTable");
            query.AppendLine("(");
            // The primary key rejects repeated IDs, so the SELECT that feeds the INSERT must
            // produce each Document_ID only once. The DISTINCT headers and set operators provide
            // this.
            query.AppendLine("Document_ID int PRIMARY KEY");
            query.AppendLine(")");
            query.AppendLine("INSERT INTO #CriteriaTempTable");


            // Early return: when a folder is given, the criteria are ignored and the statement
            // ends after the folder SELECT. Because the table was created first, the folder branch
            // still fills #CriteriaTempTable.
            if (folderId != null)
            {
                query.AppendLine("SELECT");
                query.AppendLine("DISTINCT");
                query.AppendLine("DGRN.Document_ID");
                query.AppendLine("from [Operation].[Document_Group_Node_Document_Record] DGRN");
                query.AppendLine("WHERE Node_ID = " + folderId.Value);

                return query;
            }
            //First check if we need to get the first list of documents based on rthe first criteria Join opertor
            if (criterias.Count == 0 || (criterias.Count > 0 && criterias[0].JoinOperation == (int)JoinOperation.Minus))
            {
                query.AppendLine("SELECT");
                query.AppendLine("DISTINCT");
                query.AppendLine("DPR.Document_ID");
                query.AppendLine("FROM [Document].[Document_Property_Record] DPR");
                query.AppendLine("INNER JOIN ");
                query.AppendLine("[Document].[Document_Property_Value] DPV");
                query.AppendLine("ON DPV.Property_Value_ID = DPR.Property_Value_ID");
                if (criterias.Exists(val => val.JoinOperation == (int)JoinOperation.And_Not || val.JoinOperation == (int)JoinOperation.And || val.JoinOperation == (int)JoinOperation.Or))
                {
                    query.AppendLine("INTERSECT");
                }
            }

            //Get the critieria list that uses the intersect operator
            List<IDASearchCriteria> intersectSearchCriteriaList = criterias.FindAll(val => val.JoinOperation == (int)JoinOperation.And_Not || val.JoinOperation == (int)JoinOperation.And);
            query.AppendLine(GetIntersectCriteriaSearchBlock(intersectSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            //Get the criteria list that uses the union operator
            List<IDASearchCriteria> unionSearchCriteriaList = criterias.FindAll(val => val.JoinOperation == (int)JoinOperation.Or);
            if (unionSearchCriteriaList.Count > 0 && intersectSearchCriteriaList.Count > 0)
            {
                query.AppendLine("UNION");
            }
            query.AppendLine(GetUnionCriteriaSearchBlock(unionSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            //Get the criteria list that uses the except operator
            List<IDASearchCriteria> exceptSearchCriteriaList = criterias.FindAll(val => val.JoinOperation == (int)JoinOperation.Minus);
            if (exceptSearchCriteriaList.Count > 0)
            {
                query.AppendLine("EXCEPT");
            }
            query.AppendLine(GetExceptCriteriaSearchBlock(exceptSearchCriteriaList, isCaseSensitiveSearch, enumSqlInstalled, databaseName).ToString());

            return query;
        }

        /// <summary>
        /// Implements AND by counting. Each criterion's Document_IDs are stacked with UNION ALL and
        /// grouped, and only IDs seen as many times as there are criteria are kept. Example: with
        /// three criteria, a document matching all three appears three times and passes count = 3,
        /// while one matching two is dropped. Each block must yield a Document_ID at most once for
        /// the count to hold. A single criterion is emitted bare, and an empty list gives an empty
        /// string.
        /// </summary>
        private static StringBuilder GetIntersectCriteriaSearchBlock(List<IDASearchCriteria> intersectSearchCriteriaList, bool isCaseSensitive, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName)
        {
            StringBuilder query = new StringBuilder();

            if (intersectSearchCriteriaList.Count > 1)
            {
                query.AppendLine("SELECT Document_ID");
                query.AppendLine("FROM");
                query.AppendLine("(");
            }

            foreach (IDASearchCriteria item in intersectSearchCriteriaList)
            {
                query.AppendLine(GetCriteriaSearchBlock(item, false, isCaseSensitive, enumSqlInstalled, databaseName).ToString());

                // Last() is compared by reference, so the UNION ALL separator is left out after
                // the final criterion only.
                if (item != intersectSearchCriteriaList.Last())
                {
                    query.AppendLine("");
                    query.AppendLine("UNION ALL");
                    query.AppendLine("");
                }
            }

            if(intersectSearchCriteriaList.Count > 1){
                // A derived table in FROM must be named, hence the a1 alias before grouping.
                query.AppendLine(") a1");
                query.AppendLine("group by Document_ID");
                // The count comes from the list size at build time. Example: two criteria give
                // count(Document_ID) = 2.
                query.AppendLine("having (count(Document_ID) = " + intersectSearchCriteriaList.Count + ")");
            }
            return query;
        }

        /// <summary>
        /// ORs the criteria by chaining their blocks with UNION, which also drops repeated IDs. An
        /// empty list gives an empty string, which is why the callers check the counts before
        /// adding their own UNION.
        /// </summary>
        private static StringBuilder GetUnionCriteriaSearchBlock(List<IDASearchCriteria> unionSearchCriteriaList, bool isCaseSensitive, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName)
        {
            bool isIncludeAllIndexTypes = false;
            StringBuilder query = new StringBuilder();

            foreach (IDASearchCriteria item in unionSearchCriteriaList)
            {
                query.AppendLine(GetCriteriaSearchBlock(item, isIncludeAllIndexTypes, isCaseSensitive, enumSqlInstalled, databaseName).ToString());

                if (item != unionSearchCriteriaList.Last())
                {
                    query.AppendLine("");
                    query.AppendLine("UNION");
                    query.AppendLine("");
                }
            }

            return query;
        }

        /// <summary>
        /// Chains the MINUS criteria with EXCEPT. Together with the EXCEPT the caller writes first,
        /// this produces base EXCEPT c1 EXCEPT c2, which SQL evaluates left to right.
        /// </summary>
        private static StringBuilder GetExceptCriteriaSearchBlock(List<IDASearchCriteria> exceptSearchCriteriaList, bool isCaseSensitive, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName)
        {
            bool isIncludeAllIndexTypes = false;
            StringBuilder query = new StringBuilder();

            foreach (IDASearchCriteria item in exceptSearchCriteriaList)
            {
                query.AppendLine(GetCriteriaSearchBlock(item, isIncludeAllIndexTypes, isCaseSensitive, enumSqlInstalled, databaseName).ToString());

                if (item != exceptSearchCriteriaList.Last())
                {
                    query.AppendLine("");
                    query.AppendLine("EXCEPT");
                    query.AppendLine("");
                }
            }

            return query;
        }

        /// <summary>
        /// Converts one single IDSearchCriteria into a sql string representation
        /// </summary>
        /// <param name="item">IDASearchCriteria</param>
        /// <param name="isIncludeAllIndexTypes">determines whether IndexTypes such as Document Name would be included</param>
        /// <param name="isCaseSensitive">determines if the search should match case for string</param>
        /// <param name="enumSqlInstalled">determines what Sql Version is installed</param>
        /// <param name="databaseName">name of the database</param>
        /// <returns></returns>
        private static StringBuilder GetCriteriaSearchBlock(IDASearchCriteria item, bool isIncludeAllIndexTypes, bool isCaseSensitive, SqlEnums.EnumSqlInstalled enumSqlInstalled, string databaseName)
        {
            StringBuilder query = new StringBuilder();

            int propertyTypeId = item.Property_Type_ID;

            // Operator, value and data type all pass through SearchHelper.Format_SQL_String. Every
            // later operator test, such as "CSV Filter" or "DATE>", is made against the formatted
            // op.
            string propertyDataType = SearchHelper.Format_SQL_String(item.Property_Data_Type);
            string op = SearchHelper.Format_SQL_String(item.Operator);
            string value = SearchHelper.Format_SQL_String(item.Value);
            string formattedValue = String.Empty;
            string column = String.Empty;
            string endValue = String.Empty;

            // formattedValue is the literal used by the generic comparison branch. The DATE
            // branches never embed it and use @Date parameters instead.
            formattedValue = SearchHelper.Format_SQL_Value(propertyDataType, value, op);

            // ValueSearchBy is compared with enum member names as strings, so it must hold the
            // exact member name to match.
            bool isIndexValueIsDefined = (item.ValueSearchBy == ValueSearchByTypeEnum.Defined.ToString());
            bool isIndexValueNotDefined = (item.ValueSearchBy == ValueSearchByTypeEnum.NotDefined.ToString());
            bool isIndexValueTop = (item.ValueSearchBy == ValueSearchByTypeEnum.FirstAmount.ToString());
            bool isIndexValueLast = (item.ValueSearchBy == ValueSearchByTypeEnum.LastAmount.ToString());

            // endValue is computed only when a second bound was supplied, and stays empty
            // otherwise.
            if (!String.IsNullOrEmpty(item.TextDateSearchEndValue))
            {
                endValue = SearchHelper.Format_SQL_Value(propertyDataType, item.TextDateSearchEndValue, op);
            }

            //if index type is everywhere
            if (item.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.Everywhere)
            {
                // With no full-text installation reported (NONE), Everywhere falls back to the
                // all-indexes search and leaves out the file-content and notes parts of the
                // everywhere union.
                if (enumSqlInstalled == SqlEnums.EnumSqlInstalled.NONE)
                {
                    BuildAllIndexesQuery(item, isIncludeAllIndexTypes, databaseName, query, value, op, formattedValue, endValue, isCaseSensitive);
                }
                else
                {
                    BuildEverywhereQuery(item, isIncludeAllIndexTypes, databaseName, query, value, op, formattedValue, endValue, enumSqlInstalled, isCaseSensitive);
                }
            }
            //if index type is Notes
            else if (item.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.Notes)
            {
                BuildNotesQuery(item, isIncludeAllIndexTypes, databaseName, query, value, op, formattedValue, endValue);
            }
                //if index type if Contents
            else if (item.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.FileContents)
            {
                BuildFileContentsQuery(item, isIncludeAllIndexTypes, databaseName, query, value, op, formattedValue, endValue);
            }
                //if index type is all indexes
            else if (item.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.AllIndexes)
            {
                BuildAllIndexesQuery(item, isIncludeAllIndexTypes, databaseName, query, value, op, formattedValue, endValue, isCaseSensitive);
            }
            else
            {
                // The listed operators need a specialised predicate shape: CSV Filter and IN LIST
                // use set membership, FORMS OF uses CONTAINS, and the DATE operators and text
                // BETWEEN scan full-text keywords. LIKE takes this route only on SQL2008 or
                // SQL2012 installs; otherwise it falls through to the generic comparison below. A
                // NotDefined search never enters this group.
                if ( !isIndexValueNotDefined &&
                    (
                        op == "CSV Filter" ||
                        op == "DATE=" ||
                        op == "DATE>" ||
                        op == "DATE>=" ||
                        op == "DATE<" ||
                        op == "DATE<=" ||
                        op == "FORMS OF" ||
                        (op == "BETWEEN" && propertyDataType == "TEXT") ||
                        op == "IN LIST" ||
                        (op == "LIKE" && enumSqlInstalled == SqlEnums.EnumSqlInstalled.SQL2008) ||
                        (op == "LIKE" && enumSqlInstalled == SqlEnums.EnumSqlInstalled.SQL2012)
                        )
                   )
                {
                    // CSV Filter is tested with its own if, so after appending its predicate it
                    // also runs through the if/else chain below. None of those branches match CSV
                    // Filter, so nothing more is added.
                    if (op == "CSV Filter")
                    {
                        query.AppendLine(GetCriteriaQuery(item, isIncludeAllIndexTypes).ToString());
                        // The header ends in WHERE, so the type test comes first and the
                        // membership test follows with AND.
                        query.AppendLine(" dpv.Property_Type_ID = " + propertyTypeId + " ");
                        // Relies on the #CSVTemp{LineId} table that
                        // GetDocumentCriteriaFilterQueryV2 creates before any criteria blocks.
                        query.AppendLine("AND Property_Value_Display_Name in (select data Collate Latin1_General_CI_AS from #CSVTemp" + item.LineId + ") ");
                    }

                    if (op == "IN LIST")
                    {
                        query.AppendLine(GetCriteriaQuery(item, isIncludeAllIndexTypes).ToString());
                        query.AppendLine(" dpv.Property_Type_ID = " + propertyTypeId + " ");
                        // GetInListValues parses the raw item.Value rather than the formatted
                        // value and returns comma-separated quoted literals. The CI collation
                        // makes the membership test case-insensitive.
                        query.AppendLine("AND Property_Value_Display_Name Collate Latin1_General_CI_AS  in (" + GetInListValues(item.Value) + ") ");
                    }
                    else if (op == "FORMS OF")
                    {
                        query.AppendLine(GetCriteriaQuery(item, isIncludeAllIndexTypes).ToString());
                        // The value is inserted unquoted into the CONTAINS condition, which
                        // expands matches to inflectional forms and thesaurus synonyms.
                        query.AppendLine("CONTAINS(Property_Value_Display_Name,' FORMSOF (INFLECTIONAL, " + value + ") OR FORMSOF (THESAURUS, " + value + ") ')");
                        query.AppendLine("AND dpv.Property_Type_ID = " + propertyTypeId);
                    }
                    else if (op == "LIKE")
                    {
                        query.AppendLine(GetCriteriaQuery(item, isIncludeAllIndexTypes).ToString());
                        // With ValueSearchBy Defined, LIKE '%' matches any non-null display name.
                        // The block then returns every document holding some value of this type.
                        if (isIndexValueIsDefined)
                        {
                            query.AppendLine("Property_Value_Display_Name LIKE '%'");
                            query.AppendLine("AND dpv.Property_Type_ID = " + propertyTypeId);
                        }
                        else
                        {
                            query.AppendLine(" Property_Value_Display_Name LIKE '%" + value + "%'");
                            if (!isCaseSensitive) query.AppendLine(" Collate Latin1_General_CI_AS");
                            query.AppendLine(" AND dpv.Property_Type_ID = " + propertyTypeId);
                        }
                    }
                    else if (op == "DATE=" || op == "DATE>" || op == "DATE>=" || op == "DATE<" || op == "DATE<=")
                    {
                        query.AppendLine(GetBuilderPropertyDisplayNameWithTypeTextDateSeachQuery(isIncludeAllIndexTypes, databaseName).ToString());
                        query.AppendLine("AND CONVERT(datetime,display_term) " + op.Replace("DATE", "") + "@Date" + item.LineId);
                        query.AppendLine("AND dpv.Property_Type_ID = " + propertyTypeId);
                    }
                    else if (op == "BETWEEN")
                    {
                        query.AppendLine(GetBuilderPropertyDisplayNameWithTypeTextDateSeachQuery(isIncludeAllIndexTypes, databaseName).ToString());
                        query.AppendLine("AND CONVERT(datetime,display_term) BETWEEN @Date" + item.LineId + " AND @DateEnd" + item.LineId);
                        query.AppendLine("AND dpv.Property_Type_ID = " + propertyTypeId);
                    }
                }
                else if (op == "DUPLICATES")
                {
                    // DUPLICATES ignores the value and the operator and returns documents that
                    // share a display name within the property type.
                    BuildDuplicatesQuery(item, query);
                }
                else
                {
                    // NotDefined starts from every document crossed with every property type, then
                    // left-joins the actual values, so a missing value appears as a NULL column.
                    if (isIndexValueNotDefined)
                    {
                        BuildIsNotDefinedQuery(item, query);
                    }
                    else
                    {
                        query.AppendLine(GetCriteriaQuery(item, isIncludeAllIndexTypes).ToString());
                    }

                    // This parenthesis groups the type test with the value test. The matching
                    // closing parenthesis is written at the end of this branch.
                    query.AppendLine("(");

                    if (isIndexValueNotDefined)
                    {
                        // NotDefined filters on DPT, the cross-joined type, because its header
                        // exposes only DI, DPT and innerSubQuery at the outer level. Other paths
                        // filter on the matched value's DPV.
                        query.AppendLine("DPT.Property_Type_ID = " + propertyTypeId);
                    }
                    else
                    {
                        query.AppendLine("DPV.Property_Type_ID = " + propertyTypeId);
                    }

                    if (isIndexValueNotDefined)
                    {
                        // The rewrite to IS NULL feeds only the non-date path. For DATETIME,
                        // BuildDateQuery writes IS NULL itself from the isNotDefined flag.
                        op = "IS";
                        formattedValue = "NULL";
                    }

                    // CONTAINS, STARTS WITH and ENDS WITH all become plain LIKE here. Any wildcard
                    // placement has to come from formattedValue, which Format_SQL_Value built from
                    // the original operator.
                    if (op == "CONTAINS")
                    {
                        op = "LIKE";
                    }

                    if (op == "STARTS WITH")
                    {
                        op = "LIKE";
                    }

                    if (op == "ENDS WITH")
                    {
                        op = "LIKE";
                    }

                    // The compared column is chosen from the data type by
                    // SearchHelper.GetColumnByDataType, and the same column name is used in the
                    // date and generic branches.
                    column = SearchHelper.GetColumnByDataType(propertyDataType);

                    // With Defined, no value test is added, so the block matches any value of the
                    // property type.
                    if (isIndexValueIsDefined)
                    {
                    }
                    else if (propertyDataType == "DATETIME")
                    {
                        query.AppendLine(" AND ");
                        BuildDateQuery(item, isIndexValueNotDefined, query, column, op);
                    }
                    else
                    {
                        // Example: op > with formattedValue 5 gives "AND <column> > 5". For
                        // NotDefined it becomes "AND <column> IS NULL".
                        query.AppendLine("AND " + column + " " + op + " " + formattedValue);

                        if (propertyDataType == "TEXT" || propertyDataType == "GROUP_OWNER")
                        {
                            // Collation is added only for TEXT and GROUP_OWNER, and never for the
                            // NotDefined IS NULL test.
                            if (!isCaseSensitive && !isIndexValueNotDefined) query.AppendLine("Collate Latin1_General_CI_AS"); ;
                        }
                    }
                    // NotDefined closes with GROUP BY DI.Document_ID because the cross join and
                    // left join can give several rows for one document.
                    if (isIndexValueNotDefined)
                    {
                        query.AppendLine(") GROUP BY DI.Document_ID");
                    }
                    else
                    {
                        query.AppendLine(")");
                    }
                }
            }
            return query;
        }

        private static void BuildDateQuery(IDASearchCriteria item, bool isNotDefined, StringBuilder query, string column, string op)
        {
            if (isNotDefined)
            {
                query.AppendLine(column + " IS NULL");
            }
            else if (op == "BETWEEN")
            {
                query.AppendLine(column + " BETWEEN @Date" + item.LineId + " AND @DateEnd" + item.LineId);
            }
            else if (op == "=" || op == "TODAY" || op == "THIS WEEK" || op == "THIS MONTH" || op == "THIS YEAR" || op == "EXPIRING ON" || op == "EXPIRING AFTER" || op == "EXPIRING BEFORE" || op == "EXPIRING TODAY" || op == "EXPIRING THIS WEEK" || op == "EXPIRING THIS MONTH" || op == "EXPIRING THIS YEAR" || op == "ALL EXPIRED ON" || op == "ALL EXPIRED AFTER" || op == "ALL EXPIRED BEFORE" || op == "ALL EXPIRED TODAY" || op == "ALL EXPIRED THIS WEEK" || op == "ALL EXPIRED THIS MONTH" || op == "ALL EXPIRED THIS YEAR")
            {
                if (String.IsNullOrEmpty(item.TextDateSearchEndValue))
                {
                    query.AppendLine(column + " = @Date" + item.LineId);
                }
                else
                {
                    query.AppendLine(column + " >= @Date" + item.LineId + " AND " + column + " < @DateEnd" + item.LineId);
                }
            }
            else
            {
                query.AppendLine(column + " " + op + " @Date" + item.LineId);
            }
        }

        /// <summary>
        /// Emits only the NotDefined header. GetCriteriaSearchBlock appends the type filter, the IS
        /// NULL test and the GROUP BY.
        /// </summary>
        private static void BuildIsNotDefinedQuery(IDASearchCriteria item, StringBuilder query)
        {
            query.AppendLine(GetUndefinedBlock(item).ToString());
        }

        /// <summary>
        /// The duplicates block carries its own WHERE predicate, so the caller appends nothing
        /// after it.
        /// </summary>
        private static void BuildDuplicatesQuery(IDASearchCriteria item, StringBuilder query)
        {
            query.AppendLine(GetDuplicatesBuilderPropertyWithNonTextDataTypeQuery(item).ToString());
        }

        /// <summary>
        /// Both the plain header and the date-term header are built up front, because GetAllIndexes
        /// chooses one of them by operator.
        /// </summary>
        private static void BuildAllIndexesQuery(IDASearchCriteria item, bool isIncludeAllIndexTypes, string databaseName, StringBuilder query, string value, string op, string formattedValue, string formattedEndValue, bool isCaseSensitive)
        {
            StringBuilder builderAllIndexesQuery = GetBuilderAllIndexesQuery(isIncludeAllIndexTypes);
            StringBuilder builderPropertyDisplayNameTextDateSeachQuery = GetBuilderPropertyDisplayNameTextDateSeachQuery(isIncludeAllIndexTypes, databaseName);

            GetAllIndexes(query, builderAllIndexesQuery, builderPropertyDisplayNameTextDateSeachQuery, value, op, formattedValue, formattedEndValue, item.LineId, isCaseSensitive);
        }

        /// <summary>
        /// Property_Type_ID selects the notes field: 1 is RawText, 2 is the creation date, tested
        /// through BuildDateQuery, and 3 is the login name. An exact = compares literally, and
        /// every other operator becomes a substring LIKE.
        /// </summary>
        private static void BuildNotesQuery(IDASearchCriteria item, bool isIncludeAllIndexTypes, string databaseName, StringBuilder query, string value, string op, string formattedValue, string formattedEndValue)
        {
            query.AppendLine(GetBuildNotesQuery().ToString());

            if (item.Property_Type_ID == 1)
            {
                if (op == "=") query.AppendLine("RawText = '" + value + "' ");
                else query.AppendLine("RawText LIKE '%" + value + "%' ");
            }
            else if (item.Property_Type_ID == 2)
            {
                // Passing false for isNotDefined keeps the IS NULL branch off, so note dates
                // always compare with @Date{LineId}.
                BuildDateQuery(item, false, query, "Date_Created", op);
            }
            else if (item.Property_Type_ID == 3)
            {
                if (op == "=") query.AppendLine("User_Login_Name = '" + value + "' ");
                else query.AppendLine("User_Login_Name LIKE '%" + value + "%' ");
            }
        }

        /// <summary>
        /// Matches notes whose text or author login equals the value exactly. Both tests sit
        /// directly after the header's WHERE.
        /// </summary>
        private static StringBuilder GetAllNotesEverywhereQuery(string value)
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine(GetBuildNotesQuery().ToString());
            tempBuilder.AppendLine("RawText = '" + value + "' ");
            tempBuilder.AppendLine("OR ");
            tempBuilder.AppendLine("User_Login_Name = '" + value + "' ");
            return tempBuilder;
        }

        /// <summary>
        /// Header shared by the notes searches. It reads through NotesView and ends in WHERE.
        /// </summary>
        private static StringBuilder GetBuildNotesQuery()
        {
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT ");
            tempBuilder.AppendLine("DISTINCT ");
            tempBuilder.AppendLine("Document_ID ");
            tempBuilder.AppendLine("FROM ");
            tempBuilder.AppendLine("[DataAccess].[NotesView] NV ");
            tempBuilder.AppendLine("WHERE ");
            return tempBuilder;
        }

        /// <summary>
        /// Passes both the CONTAINS header and the document-data keyword header to GetFileContents,
        /// which uses one of them depending on the operator.
        /// </summary>
        private static void BuildFileContentsQuery(IDASearchCriteria item, bool isIncludeAllIndexTypes, string databaseName, StringBuilder query, string value, string op, string formattedValue, string formattedEndValue)
        {
            StringBuilder builderContentsQuery = GetBuilderContentsQuery(isIncludeAllIndexTypes);
            StringBuilder builderDocumentDataTextDateSeachQuery = GetBuilderDocumentDataTextDateSeachQuery(isIncludeAllIndexTypes, databaseName);

            GetFileContents(query, builderContentsQuery, builderDocumentDataTextDateSeachQuery, value, op, formattedValue, formattedEndValue, item.LineId);
        }

        /// <summary>
        /// Wraps the whole everywhere union as one Document_ID SELECT, so it can be combined like
        /// any other criterion block.
        /// </summary>
        private static void BuildEverywhereQuery(IDASearchCriteria item, bool isIncludeAllIndexTypes, string databaseName, StringBuilder query, string value, string op, string formattedValue, string formattedEndValue, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isCaseSensitive)
        {
            query.AppendLine(GetBuilderEveryWhereQuery(isIncludeAllIndexTypes, databaseName, value, op, formattedValue, formattedEndValue, item.LineId, enumSqlInstalled, isCaseSensitive).ToString());
        }

        /// <summary>
        /// The two NotDefined headers differ only in how a value reaches its type. SubProperty goes
        /// through the detail record to the child value, while standard types read the value
        /// directly.
        /// </summary>
        private static StringBuilder GetUndefinedBlock(IDASearchCriteria criteria)
        {
            if (criteria.Type_Category_ID == (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty)
            {
                //should return sub index types
                return GetUndefinedSubPropertyBlock(criteria);
            }
            else
            {
                //should return standard index types (1-5)
                return GetUndefinedStandardBlock(criteria);
            }
        }

        /// <summary>
        /// dataTypeDisplay picks the alias that owns the compared column: DPV2 for TEXT,
        /// GROUP_OWNER and AUTO_ID, and otherwise the typed-value table DPVDT. The subquery pairs
        /// each child value's type with the parent's document. The outer left join then leaves NULL
        /// columns where a document has no such child value.
        /// </summary>
        private static StringBuilder GetUndefinedSubPropertyBlock(IDASearchCriteria criteria)
        {
            string dataTypeDisplay = "DPV2";
            if (criteria.Property_Data_Type != "TEXT" &&
                    criteria.Property_Data_Type != "GROUP_OWNER" &&
                    criteria.Property_Data_Type != "AUTO_ID")
            {
                dataTypeDisplay = "DPVDT";
            }

            string column = SearchHelper.GetColumnByDataType(criteria.Property_Data_Type);
            StringBuilder tempBuilderNotDefinedValue = new StringBuilder();
            tempBuilderNotDefinedValue.AppendLine("SELECT DI.Document_ID");
            tempBuilderNotDefinedValue.AppendLine("FROM [Document].[Document_Info] DI");
            tempBuilderNotDefinedValue.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            tempBuilderNotDefinedValue.AppendLine("LEFT OUTER JOIN");
            tempBuilderNotDefinedValue.AppendLine("(SELECT dpr.document_id, dpv.Property_Value_ID,  dpv2.Property_Type_ID," + dataTypeDisplay + "." + column);
            tempBuilderNotDefinedValue.AppendLine(" FROM [Document].[Document_Property_Record] dpr ");
            tempBuilderNotDefinedValue.AppendLine(" INNER JOIN [Document].[Document_Property_Value] dpv");
            tempBuilderNotDefinedValue.AppendLine(" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
            tempBuilderNotDefinedValue.AppendLine(" INNER JOIN");
            tempBuilderNotDefinedValue.AppendLine(" Document.Document_Property_Type_Detail_Record DPTDR");
            tempBuilderNotDefinedValue.AppendLine(" ON DPR.Property_Value_ID = DPTDR.Parent_Property_Value_ID");
            tempBuilderNotDefinedValue.AppendLine(" INNER JOIN [Document].[Document_Property_Value] dpv2");
            tempBuilderNotDefinedValue.AppendLine(" ON DPV2.Property_Value_ID = DPTDR.Property_Value_ID");


            // The typed-value join is added for every type except TEXT and GROUP_OWNER. AUTO_ID
            // still takes its column from DPV2, as chosen above.
            if (criteria.Property_Data_Type != "TEXT" &&
                    criteria.Property_Data_Type != "GROUP_OWNER")
            {
                tempBuilderNotDefinedValue.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
                tempBuilderNotDefinedValue.AppendLine("ON DPV2.Property_Value_ID = DPVDT.Property_Value_ID");
            }

            tempBuilderNotDefinedValue.AppendLine(") innerSubQuery ON");
            tempBuilderNotDefinedValue.AppendLine("innerSubQuery.Property_Type_ID = dpt.Property_Type_ID AND DI.document_id = innerSubQuery.document_id");
            tempBuilderNotDefinedValue.AppendLine("WHERE");
            return tempBuilderNotDefinedValue;
        }

        /// <summary>
        /// Standard counterpart of the sub-property header. The subquery lists each document's
        /// values with their types, and the cross join of all documents and types, left-joined to
        /// it, leaves a NULL column where a value is missing. Example: a document with no value of
        /// type 5 gives a row with DPT.Property_Type_ID = 5 and a NULL column.
        /// </summary>
        private static StringBuilder GetUndefinedStandardBlock(IDASearchCriteria criteria)
        {
            string dataTypeDisplay = "DPV";
            if (criteria.Property_Data_Type != "TEXT" &&
                    criteria.Property_Data_Type != "GROUP_OWNER" &&
                    criteria.Property_Data_Type != "AUTO_ID")
            {
                dataTypeDisplay = "DPVDT";
            }

            string column = SearchHelper.GetColumnByDataType(criteria.Property_Data_Type);
            StringBuilder tempBuilderNotDefinedValue = new StringBuilder();
            tempBuilderNotDefinedValue.AppendLine("SELECT DI.Document_ID");
            tempBuilderNotDefinedValue.AppendLine("FROM [Document].[Document_Info] DI");
            tempBuilderNotDefinedValue.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            tempBuilderNotDefinedValue.AppendLine("LEFT OUTER JOIN");
            tempBuilderNotDefinedValue.AppendLine("(SELECT dpr.document_id, dpv.Property_Value_ID,  dpv.Property_Type_ID," + dataTypeDisplay + "." + column);
            tempBuilderNotDefinedValue.AppendLine("FROM [Document].[Document_Property_Record] dpr INNER JOIN [Document].[Document_Property_Value] dpv");
            tempBuilderNotDefinedValue.AppendLine(" ON dpr.Property_Value_ID = dpv.Property_Value_ID");

            if (criteria.Property_Data_Type != "TEXT" &&
                    criteria.Property_Data_Type != "GROUP_OWNER")
            {
                tempBuilderNotDefinedValue.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DPVDT");
                tempBuilderNotDefinedValue.AppendLine("ON DPV.Property_Value_ID = DPVDT.Property_Value_ID");
            }

            tempBuilderNotDefinedValue.AppendLine(") innerSubQuery ON");
            tempBuilderNotDefinedValue.AppendLine("innerSubQuery.Property_Type_ID = dpt.Property_Type_ID AND DI.document_id = innerSubQuery.document_id");
            tempBuilderNotDefinedValue.AppendLine("WHERE");
            return tempBuilderNotDefinedValue;
        }

        /// <summary>
        /// Splits a comma-separated list into SQL string literals. Single-quoted items keep their
        /// content as written, commas and spaces included, and a doubled quote inside them stands
        /// for one quote. Unquoted items lose leading and trailing whitespace. Example: the input
        /// a, 'b,c' , x yields 'a','b,c','x'.
        /// </summary>
        private static string GetInListValues(string value)
        {
            List<string> items = new List<string>();
            StringBuilder current = new StringBuilder();
            string text = value ?? String.Empty;
            bool inQuotes = false;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuotes)
                {
                    // Inside quotes, a doubled quote adds one quote and i skips the second one. A
                    // lone quote ends the quoted section.
                    if (c != '\'') current.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '\'') { current.Append('\''); i++; }
                    else inQuotes = false;
                }
                else if (c == '\'') { inQuotes = true; quoted = true; }
                else if (c == ',')
                {
                    // Quoted items are kept exactly. Unquoted ones lose trailing spaces, and
                    // leading spaces were never appended because current was still empty.
                    items.Add(quoted ? current.ToString() : current.ToString().TrimEnd());
                    current.Clear();
                    quoted = false;
                }
                else if (!Char.IsWhiteSpace(c) || (!quoted && current.Length > 0)) current.Append(c);
            }
            // The last item is added after the loop, so input without commas still gives one
            // literal, and an empty input gives a single empty-string literal.
            items.Add(quoted ? current.ToString() : current.ToString().TrimEnd());
            // Each item is escaped by doubling its single quotes and then wrapped in quotes before
            // joining with commas.
            return String.Join(",", items.Select(s => "'" + s.Replace("'", "''") + "'"));
        }

        /// <summary>
        /// Returns false for any value containing a period and true otherwise. A null value throws
        /// on Contains.
        /// </summary>
        private static bool IsValueCompatibleWithFullText(string value)
        {
            if (value.Contains("."))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fetches every property value for one page of results. Rows of
        /// SecuritySortingAndVersionTempTable with RowNumber between the inclusive bounds are
        /// left-joined to their records, values, typed values and type metadata, giving one row per
        /// document property. TotalNoOfDocuments repeats the CriteriaFilterTempTable count on every
        /// row. Example: bounds 21 and 40 return the second page of twenty.
        /// </summary>
        internal static StringBuilder GetIndexValueQuery(List<int> indexTypeIdList, long rowNumberStart, long rowNumberEnd)
        {
            StringBuilder queryBuiler = new StringBuilder();

            queryBuiler.AppendLine("SELECT SecuritySortingAndVersionTempTable.Document_ID, SecuritySortingAndVersionTempTable.RowNumber");
            queryBuiler.AppendLine(",DPV.Property_Value_ID, DPV.Property_Value_Display_Name");
            queryBuiler.AppendLine(",DPT.Property_Type_Data_Type, DPT.Property_Type_Display_Name, DPT.Property_Type_ID, DPT.Property_Type_Category_ID, DPT.Property_Type_System_Name, DPT.Property_Type_Static");
            queryBuiler.AppendLine(",DVDT.Property_Value_Bit,  DVDT.Property_Value_Int,  DVDT.Property_Value_BigInt,  DVDT.Property_Value_Double, DVDT.Property_Value_Decimal,  DVDT.Property_Value_DateTime");
            queryBuiler.AppendLine(",(SELECT COUNT(Document_ID) FROM CriteriaFilterTempTable) as TotalNoOfDocuments");
            queryBuiler.AppendLine("FROM SecuritySortingAndVersionTempTable");
            queryBuiler.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Record] DPR ");
            queryBuiler.AppendLine("ON SecuritySortingAndVersionTempTable.[Document_ID] = DPR.Document_ID ");
            queryBuiler.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value] DPV ");
            queryBuiler.AppendLine("ON DPR.Property_Value_ID = DPV.Property_Value_ID ");
            queryBuiler.AppendLine("LEFT OUTER JOIN [Document].[Document_Property_Value_Data_Type] DVDT");
            queryBuiler.AppendLine("ON DPV.Property_Value_ID = DVDT.Property_Value_ID");
            queryBuiler.AppendLine("LEFT OUTER  JOIN [Document].[Document_Property_Type] DPT ");
            queryBuiler.AppendLine("ON DPV.Property_Type_ID = DPT.Property_Type_ID ");
            queryBuiler.AppendLine("WHERE SecuritySortingAndVersionTempTable.RowNumber BETWEEN " + rowNumberStart + " AND " + rowNumberEnd);
            // A non-empty id list narrows the rows to those property types. A null or empty list
            // adds no type filter.
            if (indexTypeIdList != null && indexTypeIdList.Count > 0)
            {
                queryBuiler.AppendLine("AND dpv.Property_Type_ID IN (");
                foreach (int row in indexTypeIdList)
                {
                    queryBuiler.Append(row + ",");
                }
                // Each id is written followed by a comma, and the final comma is removed before
                // the list is closed. Example: [3, 8] gives IN (3,8).
                queryBuiler.Remove(queryBuiler.Length - 1, 1);

                queryBuiler.Append(")");
            }

            return queryBuiler;
        }

        /// <summary>
        /// Reads the full-text keywords indexed for Document.Document_Data in the named database
        /// through sys.dm_fts_index_keywords_by_document, joined to documents that have property
        /// records. It ends with filter conditions rather than a bare WHERE, so appended date
        /// predicates must start with AND.
        /// </summary>
        internal static StringBuilder GetBuilderDocumentDataTextDateSeachQuery(bool isIncludeAllIndexType, string databaseName)
        {
            isIncludeAllIndexType = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("DPR.Document_ID, DPT.Property_Type_ID");
            }
            else
            {
                tempBuilder.AppendLine("DPR.Document_ID");
            }

            tempBuilder.AppendLine("FROM sys.dm_fts_index_keywords_by_document");
            tempBuilder.AppendLine("(DB_ID('" + databaseName + "'), OBJECT_ID('Document.Document_Data')) data");
            tempBuilder.AppendLine("INNER JOIN ");

            tempBuilder.AppendLine("[Document].[Document_Data] DA ON DA.Document_ID = data.document_id");
            tempBuilder.AppendLine(" INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Record] DPR ON DPR.Document_ID = DA.Document_ID");
            tempBuilder.AppendLine(" INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            }
            tempBuilder.AppendLine("WHERE");
            // Keeps only terms longer than five characters that have no colon, are not numeric and
            // are accepted by ISDATE; for example, a term like 20 is excluded as numeric. These
            // terms feed the appended CONVERT(datetime) comparison.
            tempBuilder.AppendLine("LEN(display_term) > 5");
            tempBuilder.AppendLine("AND CHARINDEX(':',display_term ) = 0");
            tempBuilder.AppendLine("AND NOT IsNumeric(display_term) = 1");
            tempBuilder.AppendLine("AND ISDATE(display_term)  = 1");

            return tempBuilder;
        }

        /// <summary>
        /// Same date-term header, but over the full-text index of Document_Property_Value. The
        /// keyword's document_id is joined to Property_Value_ID, so each term maps back to its
        /// value and then to the documents holding it.
        /// </summary>
        internal static StringBuilder GetBuilderPropertyDisplayNameTextDateSeachQuery(bool isIncludeAllIndexType, string databaseName)
        {
            isIncludeAllIndexType = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("DPR.Document_ID, DPT.Property_Type_ID");
            }
            else
            {
                tempBuilder.AppendLine("DPR.Document_ID");
            }

            tempBuilder.AppendLine("FROM sys.dm_fts_index_keywords_by_document");
            tempBuilder.AppendLine("(DB_ID('" + databaseName + "'), OBJECT_ID('Document.Document_Property_Value')) indexes");
            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = indexes.document_id");
            tempBuilder.AppendLine(" INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Record] DPR ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            }
            tempBuilder.AppendLine("WHERE");
            tempBuilder.AppendLine("LEN(display_term) > 5");
            tempBuilder.AppendLine("AND CHARINDEX(':',display_term ) = 0");
            tempBuilder.AppendLine("AND NOT IsNumeric(display_term) = 1");
            tempBuilder.AppendLine("AND ISDATE(display_term)  = 1");

            return tempBuilder;
        }

        /// <summary>
        /// Produces the same text as GetBuilderPropertyDisplayNameTextDateSeachQuery.
        /// GetCriteriaSearchBlock uses this one and then adds a Property_Type_ID test on the DPV
        /// alias it defines.
        /// </summary>
        internal static StringBuilder GetBuilderPropertyDisplayNameWithTypeTextDateSeachQuery(bool isIncludeAllIndexType, string databaseName)
        {
            isIncludeAllIndexType = false;
            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.AppendLine("SELECT");
            tempBuilder.AppendLine("DISTINCT");

            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("DPR.Document_ID, DPT.Property_Type_ID");
            }
            else
            {
                tempBuilder.AppendLine("DPR.Document_ID");
            }

            tempBuilder.AppendLine("FROM sys.dm_fts_index_keywords_by_document");

            tempBuilder.AppendLine("(DB_ID('" + databaseName + "'), OBJECT_ID('Document.Document_Property_Value')) indexes");

            tempBuilder.AppendLine("INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = indexes.document_id");
            tempBuilder.AppendLine(" INNER JOIN ");
            tempBuilder.AppendLine("[Document].[Document_Property_Record] DPR ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            if (isIncludeAllIndexType)
            {
                tempBuilder.AppendLine("CROSS JOIN Document.Document_Property_Type DPT");
            }
            tempBuilder.AppendLine("WHERE");
            tempBuilder.AppendLine("LEN(display_term) > 5");

            tempBuilder.AppendLine("AND CHARINDEX(':',display_term ) = 0");
            tempBuilder.AppendLine("AND NOT IsNumeric(display_term) = 1");
            tempBuilder.AppendLine("AND ISDATE(display_term)  = 1");

            return tempBuilder;
        }

    }
}
