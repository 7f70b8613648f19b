/*
 * Builds T-SQL command text for document searches over the Document and Operation schemas, and
 * supplies helpers that turn reader columns, objects and rows into SqlTypes values. The main
 * search builder writes one subquery per criterion and chains them with INTERSECT, UNION or EXCEPT
 * inside an InnerSearch derived table. It then joins a visibility source named SecurityResults
 * and, when only one version per document is wanted, a version table. A final LEFT OUTER JOIN on
 * one property supplies the sort order. Values are escaped with Format_SQL_String and shaped by
 * Format_SQL_Value, while date criteria refer to @Date{n} and @DateEnd{n}, which the caller must
 * bind, with n the criterion's zero-based position. The property-value, node and search-anywhere
 * builders reuse the same template, security and version fragments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using System.IO;


using NetTiers = MeltaRex.NetTiers;
using ZendaRex.Helper.Sql;
using ZendaRex.Helper.DateAndTime;

using MeltaRex.DataInterface.Objects;


namespace MeltaRex.Data.MsSql.Helpers
{

    /// <summary>
    /// Has no fields. Each builder assembles its text in a local StringBuilder and returns a new
    /// string; the other helpers convert values or read a file.
    /// </summary>
    internal class DA_Utility
    {
        /// <summary>
        /// Removes, in place from the caller's list, every LIKE or CONTAINS criterion whose Value
        /// is exactly the empty string, so those criteria never reach the builders. The test runs
        /// before any escaping and matches the operators only in upper case. A criterion with a
        /// null Value is kept, and later makes Format_SQL_String throw, because that method
        /// dereferences its argument.
        /// </summary>
        private static void OrganizeCriteria(System.Collections.Generic.List<IDASearchCriteria> listCriteria)
        {
            listCriteria.RemoveAll(searchCriteria => (searchCriteria.Operator == "LIKE" && searchCriteria.Value == "") ||
              (searchCriteria.Operator == "CONTAINS" && searchCriteria.Value == ""));

        }

        internal static string Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text(
          System.Collections.Generic.List<IDASearchCriteria> listCriteria,
          int userId,
          Int64 securityBit,

          int? maxResults,
          bool isShowAlllVersions,

          int sortOrderTypeId,
          int sortOrderDirection,
          string sortOrderDataType,

          bool isCaseSensitiveSearch,
          bool isSlectDocumentIdsOnly,
          string language,
          string databaseName,
          SqlEnums.EnumSqlInstalled enumSqlInstalled,
          bool isGetTotalNumberOfDocs
          )
        {
            // Runs first so that removed criteria take no part in numbering the @Date parameters;
            // the caller's list stays shortened afterwards.
            OrganizeCriteria(listCriteria);
            // With securityBit 1 and only one version per document wanted, the header table path
            // is used. That path also replaces the version join, which is skipped further down
            // whenever this flag is set.
            bool useMyAccessHeaderTable = false;
            if (securityBit == 1 && !isShowAlllVersions)
                useMyAccessHeaderTable = true;

            StringBuilder fullQuery = new StringBuilder();
            // SET LANGUAGE also sets the session's date format, which governs how ISDATE and
            // CONVERT(datetime, ...) read indexed terms later in the batch. The name is escaped,
            // and a null becomes an empty string.
            fullQuery.AppendLine(@" SET language '" + Format_SQL_String(language ?? String.Empty) + "'");

            //select starts
            if (isGetTotalNumberOfDocs)
            {
                // Count mode wraps the whole SearchResults table in COUNT(*) and skips the
                // ordering join at the end, so the sort arguments are not read.
                fullQuery.AppendLine(" SELECT COUNT(*) as TotalNumberOfDocs ");
                fullQuery.AppendLine(" FROM");
            }
            else if (!isSlectDocumentIdsOnly)
            {
                fullQuery.AppendLine(" SELECT subQuery.* FROM");
            }
            else
            {
                // Ids-only mode returns just Document_ID, still ordered by the sort property
                // joined at the end.
                fullQuery.AppendLine(" SELECT SearchResults.[Document_ID]  FROM");
            }
            // The TOP limit applies to the ids taken from InnerSearch inside the SearchResults
            // derived table, and a null maxResults keeps every match. For example, 50 produces "(
            // SELECT TOP(50)InnerSearch.Document_ID FROM (".
            if (maxResults.HasValue)
            {
                fullQuery.AppendLine(@" ( SELECT TOP(" + maxResults + ")InnerSearch.Document_ID FROM (");
            }
            else
            {
                fullQuery.AppendLine(@" ( SELECT InnerSearch.Document_ID FROM (");
            }
            //select ends



            StringBuilder builderContentsQuery = new StringBuilder();
            // Template for a full-text search in document contents. It ends with WHERE, so each
            // use appends exactly one predicate. The templates here are built once and copied into
            // the query through ToString for every criterion that needs them.
            builderContentsQuery.AppendLine(@" SELECT");
            builderContentsQuery.AppendLine(@"  DA.Document_ID");
            builderContentsQuery.AppendLine(@" FROM Document.Document_Data DA");
            builderContentsQuery.AppendLine(@" WHERE");

            // Template that joins property records to their values, so a predicate on
            // Property_Value_Display_Name yields document ids.
            StringBuilder builderAllIndexesQuery = new StringBuilder();
            builderAllIndexesQuery.AppendLine(@" SELECT");
            builderAllIndexesQuery.AppendLine(@" DPR.Document_ID");
            builderAllIndexesQuery.AppendLine(@" FROM [Document].[Document_Property_Record] DPR");
            builderAllIndexesQuery.AppendLine(@" INNER JOIN ");
            builderAllIndexesQuery.AppendLine(@" [Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            builderAllIndexesQuery.AppendLine(@" WHERE");

            // Template listing documents whose full-text index on Document_Data holds a term SQL
            // Server accepts as a date: longer than five characters, without a colon, not numeric
            // and with ISDATE 1. Callers append a comparison of CONVERT(datetime, display_term)
            // with the @Date parameters, plus a GROUP BY, because one document can hold several
            // such terms.
            StringBuilder builderDocumentDataTextDateSeachQuery = new StringBuilder();
            builderDocumentDataTextDateSeachQuery.AppendLine(@" SELECT document_id");
            builderDocumentDataTextDateSeachQuery.AppendLine(@" FROM sys.dm_fts_index_keywords_by_document");
            // sys.dm_fts_index_keywords_by_document takes a database id and an object id. The
            // database name is escaped before it goes into the DB_ID literal.
            builderDocumentDataTextDateSeachQuery.AppendLine(@" (DB_ID('" + Format_SQL_String(databaseName ?? String.Empty) + "'), OBJECT_ID('Document.Document_Data'))");
            builderDocumentDataTextDateSeachQuery.AppendLine(@" WHERE");
            builderDocumentDataTextDateSeachQuery.AppendLine(@" LEN(display_term) > 5");
            builderDocumentDataTextDateSeachQuery.AppendLine(@"  AND CHARINDEX(':',display_term ) = 0");
            builderDocumentDataTextDateSeachQuery.AppendLine(@"  AND NOT IsNumeric(display_term) = 1");
            builderDocumentDataTextDateSeachQuery.AppendLine(@"  AND ISDATE(display_term)  = 1");

            // Same date-term filter over the full-text index of Document_Property_Value. In that
            // index the document_id column holds a Property_Value_ID, so it is joined to DPV and
            // then through Document_Property_Record to reach real document ids.
            StringBuilder builderPropertyDisplayNameTextDateSeachQuery = new StringBuilder();
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" SELECT DPR.Document_ID");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" FROM sys.dm_fts_index_keywords_by_document");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" (DB_ID('" + Format_SQL_String(databaseName ?? String.Empty) + "'), OBJECT_ID('Document.Document_Property_Value')) indexes");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" INNER JOIN ");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" [Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = indexes.document_id");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" INNER JOIN ");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" [Document].[Document_Property_Record] DPR ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" WHERE");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@" LEN(display_term) > 5");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@"  AND CHARINDEX(':',display_term ) = 0");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@"  AND NOT IsNumeric(display_term) = 1");
            builderPropertyDisplayNameTextDateSeachQuery.AppendLine(@"  AND ISDATE(display_term)  = 1");


            // firstUnTouchedStringBuilderLine stays true until the first operand is written, so no
            // set operator comes before it. firstOperationNotIntersectAndNotOne is true while a
            // bracketed group is open; at most one group level is ever open.
            bool firstOperationNotIntersectAndNotOne = false;
            bool firstUnTouchedStringBuilderLine = true;
            // An empty list, or one that starts with Minus, is seeded with every Document_Info id
            // inside an opened group, so EXCEPT has a left operand and an empty list selects all
            // documents. For an empty list the loop does not run and the group is closed after it,
            // giving "( SELECT DI.Document_ID FROM [Document].[Document_Info] DI )".
            if (listCriteria.Count == 0 || (listCriteria.Count > 0 && listCriteria[0].JoinOperation == (int)JoinOperation.Minus))
            {
                fullQuery.AppendLine(@"( SELECT DI.Document_ID  ");
                fullQuery.AppendLine(@" FROM [Document].[Document_Info] DI ");
                firstUnTouchedStringBuilderLine = false;
                firstOperationNotIntersectAndNotOne = true;
            }


            int counter = 0;
            foreach (IDASearchCriteria crit in listCriteria)
            {
                string leftSideText = String.Empty;
                int propertyTypeId = crit.Property_Type_ID;
                String dataType = DA_Utility.Format_SQL_String(crit.Property_Data_Type);
                String operatorType = DA_Utility.Format_SQL_String(crit.Operator);
                String criteriaValue = DA_Utility.Format_SQL_String(crit.Value);

                String formattedValue = String.Empty;
                String columnName = String.Empty;
                String criteriaEndValue = String.Empty;
                String formattedEndValue = String.Empty;

                bool valueIsNull = String.IsNullOrEmpty(criteriaValue);
                string operationType = String.Empty;
                // Maps the join operation to a set operator and a bracket marker. And, Or and
                // Minus ask for a group to be opened; And_Not asks for the open group to be closed
                // before its INTERSECT. A value matching no case leaves both empty, so nothing is
                // written between that operand and the previous one. Example: [A And, B Or, C
                // And_Not] gives "( A UNION B ) INTERSECT C".
                switch (crit.JoinOperation)
                {
                    case (int)JoinOperation.And:
                        operationType = "INTERSECT";
                        leftSideText = @"(";
                        break;
                    case (int)JoinOperation.And_Not:
                        operationType = "INTERSECT";
                        leftSideText = @")";
                        break;
                    case (int)JoinOperation.Or:
                        operationType = "UNION";
                        leftSideText = @"(";
                        break;
                    case (int)JoinOperation.Minus:
                        operationType = "EXCEPT";
                        leftSideText = @"(";
                        break;
                }

                // Every operand after the first is preceded by its set operator. A pending ")" is
                // written before the operator, so the closed group becomes the left side of the
                // INTERSECT.
                if (!firstUnTouchedStringBuilderLine)
                {
                    //close a left side band
                    if (firstOperationNotIntersectAndNotOne && leftSideText == @")")
                    {
                        fullQuery.AppendLine(leftSideText);
                        firstOperationNotIntersectAndNotOne = false;
                    }
                    fullQuery.AppendLine(" " + operationType);
                }
                firstUnTouchedStringBuilderLine = false;

                // A group is opened only when none is open, so consecutive And, Or and Minus
                // criteria share one group. Inside it, T-SQL precedence applies: INTERSECT binds
                // before UNION and EXCEPT.
                if (leftSideText == @"(" && !firstOperationNotIntersectAndNotOne)
                {
                    fullQuery.AppendLine(leftSideText);
                    firstOperationNotIntersectAndNotOne = true;
                }

                // Format_SQL_Value runs for every criterion, including Any and Full_Text ones, so
                // each needs a known Property_Data_Type or the build throws. The end value is
                // formatted only when TextDateSearchEndValue is present.
                formattedValue = Format_SQL_Value(dataType, criteriaValue, operatorType);
                if (!String.IsNullOrEmpty(crit.TextDateSearchEndValue))
                {
                    formattedEndValue = Format_SQL_Value(dataType, crit.TextDateSearchEndValue, operatorType);
                }

                //search everywhere
                if ((int)SearchType.Any == crit.Type_Category_ID)
                {
                    // Any searches both property display names and document contents and unions
                    // the two. The derived table's alias carries the counter, for example
                    // "everywhere0" and "everywhere1", so aliases stay unique across criteria.
                    fullQuery.AppendLine(" SELECT Document_ID");
                    fullQuery.AppendLine(" FROM");
                    fullQuery.AppendLine(" (");
                    GetAllIndexes(fullQuery, builderAllIndexesQuery, builderPropertyDisplayNameTextDateSeachQuery, criteriaValue, operatorType, formattedValue, formattedEndValue, counter);
                    fullQuery.AppendLine(@" UNION");
                    GetFileContents(fullQuery, builderContentsQuery, builderDocumentDataTextDateSeachQuery, criteriaValue, operatorType, formattedValue, formattedEndValue, counter);
                    fullQuery.AppendLine(@" ) everywhere" + counter);
                }
                else if ((int)SearchType.Full_Text == crit.Type_Category_ID)
                {
                    // Full_Text searches document contents only. Inside GetFileContents the
                    // operator chooses phrase, inflection or date-term matching.
                    GetFileContents(fullQuery, builderContentsQuery, builderDocumentDataTextDateSeachQuery, criteriaValue, operatorType, formattedValue, formattedEndValue, counter);
                }
                else if ((int)SearchType.Property == crit.Type_Category_ID)
                {
                    // Property searches display names of all property types, with no
                    // Property_Type_ID filter.
                    GetAllIndexes(fullQuery, builderAllIndexesQuery, builderPropertyDisplayNameTextDateSeachQuery, criteriaValue, operatorType, formattedValue, formattedEndValue, counter);
                }
                else if (operatorType == "DATE=" || operatorType == "DATE>" || operatorType == "DATE>=" || operatorType == "DATE<" || operatorType == "DATE<=" || operatorType == "FORMS OF" || operatorType == "BETWEEN"
                  || (operatorType == "LIKE" && enumSqlInstalled == SqlEnums.EnumSqlInstalled.Yukon)
                  || (operatorType == "LIKE" && enumSqlInstalled == SqlEnums.EnumSqlInstalled.MS2012))
                {
                    // criteriaValue goes into the CONTAINS string without quotes, so it works as a
                    // single FORMSOF term. The dataType check only decides whether the data-type
                    // join is present.
                    if (operatorType == "FORMS OF")
                    {
                        if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithTextDataTypeQuery());
                        }
                        else
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery());
                        }
                        fullQuery.AppendLine(" CONTAINS(Property_Value_Display_Name,' FORMSOF (INFLECTIONAL, " + criteriaValue + @") OR FORMSOF (THESAURUS, " + criteriaValue + @") ')");
                        fullQuery.AppendLine(@" AND Property_Type_ID = " + propertyTypeId);
                    }
                    if (operatorType == "LIKE")
                    {
                        if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithTextDataTypeQuery());
                        }
                        else
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery());
                        }

                        // A lone "%" becomes a plain LIKE that keeps every document with a
                        // non-null display name for this property type, instead of being passed to
                        // CONTAINS.
                        if (criteriaValue == @"%")
                        {
                            fullQuery.AppendLine(@"Property_Value_Display_Name LIKE '%'");
                            fullQuery.AppendLine(@" AND Property_Type_ID = " + propertyTypeId);
                        }
                        else
                        {
                            // Any other LIKE value becomes an exact full-text phrase; for example,
                            // abc gives '"abc"'.
                            string textValue = GetFullTextValue(criteriaValue, false);
                            fullQuery.AppendLine(@"CONTAINS(Property_Value_Display_Name," + textValue + ")");
                            fullQuery.AppendLine(@" AND Property_Type_ID = " + propertyTypeId);
                        }
                    }
                    else if (operatorType == "DATE=" || operatorType == "DATE>" || operatorType == "DATE>=" || operatorType == "DATE<" || operatorType == "DATE<=")
                    {
                        fullQuery.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                        // Removing "DATE" leaves the SQL comparison, so DATE>= on criterion 2
                        // gives "CONVERT(datetime,display_term) >=@Date2". The GROUP BY collapses
                        // documents that hold several matching terms.
                        fullQuery.AppendLine(" AND CONVERT(datetime,display_term) " + operatorType.Replace("DATE", "") + "@Date" + counter);
                        fullQuery.AppendLine(@" AND Property_Type_ID = " + propertyTypeId);
                        fullQuery.AppendLine(@" GROUP BY DPR.Document_ID");
                    }
                    else if (operatorType == "BETWEEN")
                    {
                        fullQuery.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                        // BETWEEN includes both ends, so the caller binds @Date{n} and @DateEnd{n}
                        // for the same criterion index.
                        fullQuery.AppendLine(" AND CONVERT(datetime,display_term) BETWEEN @Date" + counter + " AND @DateEnd" + counter);
                        fullQuery.AppendLine(@" AND Property_Type_ID = " + propertyTypeId);
                        fullQuery.AppendLine(@" GROUP BY DPR.Document_ID");
                    }
                }
                else
                {
                    // An empty value means the document has no value for this property. Every
                    // document is cross joined with every property type and left joined to its
                    // actual values, so documents lacking the property keep a row whose value
                    // column is NULL. The WHERE opened here receives a dpt.Property_Type_ID test
                    // and an IS NULL test below.
                    if (valueIsNull)
                    {
                        StringBuilder innerSubQuery = new StringBuilder();
                        innerSubQuery.AppendLine(@" SELECT DI.Document_ID FROM [Document].[Document_Info] DI");
                        innerSubQuery.AppendLine(@" CROSS JOIN Document.Document_Property_Type dpt");
                        innerSubQuery.AppendLine(@" LEFT OUTER JOIN");
                        // The value column is selected without a qualifier inside innerSubQuery,
                        // so the later IS NULL test on that bare name resolves to it. Non-text
                        // types also need the data-type table for their typed columns.
                        innerSubQuery.AppendLine(@" (SELECT dpr.document_id, dpv.Property_Value_ID,  dpv.Property_Type_ID," + GetColumnByDataType(dataType));
                        innerSubQuery.AppendLine(@" FROM [Document].[Document_Property_Record] dpr INNER JOIN [Document].[Document_Property_Value] dpv");
                        innerSubQuery.AppendLine(@" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
                        if (dataType != "TEXT" && dataType != "GROUP_OWNER")
                        {
                            innerSubQuery.AppendLine(@" left outer join [Document].[Document_Property_Value_Data_Type] dpvdt");
                            innerSubQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
                        }
                        innerSubQuery.AppendLine(@" ) innerSubQuery ON");
                        innerSubQuery.AppendLine(@" innerSubQuery.Property_Type_ID = dpt.Property_Type_ID AND DI.document_id = innerSubQuery.document_id");
                        innerSubQuery.AppendLine(@" WHERE");
                        fullQuery.AppendLine(innerSubQuery.ToString());
                    }
                    else
                    {
                        // Non-empty values use the text template for TEXT and GROUP_OWNER, and
                        // otherwise the template that brings in dpvdt's typed columns.
                        if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithTextDataTypeQuery().ToString());

                        }
                        else
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery().ToString());
                        }
                    }

                    // Opens the predicate group that the GROUP BY lines below close.
                    fullQuery.AppendLine(@" (");

                    if (valueIsNull)
                    {
                        // In the null path the column must be qualified as dpt, because
                        // innerSubQuery also carries a Property_Type_ID.
                        fullQuery.AppendLine(@" dpt.Property_Type_ID =");
                    }
                    else
                    {
                        fullQuery.AppendLine(@" Property_Type_ID =");
                    }

                    fullQuery.AppendLine(propertyTypeId.ToString());
                    // An empty value is always searched as IS NULL, whatever operator was asked
                    // for.
                    if (valueIsNull)
                    {
                        operatorType = "IS";
                        formattedValue = "NULL";
                    }

                    // Format_SQL_Value has already turned a CONTAINS value into a %...% pattern,
                    // so from here it is an ordinary LIKE. Example: TEXT abc with CONTAINS gives
                    // 'abc', then '%abc%', and finally "Property_Value_Display_Name LIKE '%abc%'".
                    if (operatorType == "CONTAINS")
                    {
                        operatorType = "LIKE";
                    }

                    columnName = GetColumnByDataType(dataType);

                    // '%%%' is what CONTAINS makes of the value "%": '%' becomes '%%' and then
                    // '%%%'. Such a criterion adds no value condition, so it keeps every document
                    // that has any value of this property type.
                    if (operatorType == "LIKE" && formattedValue == @"'%%%'")
                    {
                        //not gonna specify it
                    }
                    else
                    {
                        // Date values are never written into the text. They refer to @Date{n}; for
                        // "=" with an end value, they refer to the half-open range from @Date{n}
                        // up to, but excluding, @DateEnd{n}.
                        if (dataType == "DATETIME")
                        {
                            if (valueIsNull)
                            {
                                fullQuery.AppendLine(" AND " + columnName + " IS NULL");
                            }
                            else if (operatorType == "=")
                            {
                                if (String.IsNullOrEmpty(crit.TextDateSearchEndValue))
                                {
                                    fullQuery.AppendLine(@" AND " + columnName + " = @Date" + counter);
                                }
                                else
                                {
                                    fullQuery.AppendLine(" AND " + columnName + " >= @Date" + counter + @" AND " + columnName + " < @DateEnd" + counter);
                                }
                            }
                            else // >, < etc
                            {
                                // GetComparisonOperator throws for anything that is not LIKE or IS
                                // and is not made only of <, >, = and !.
                                fullQuery.AppendLine(" AND " + columnName + " " + GetComparisonOperator(operatorType) + " @Date" + counter);//no quotes
                            }
                        }
                        else
                        {
                            // LIKE patterns and NULL are written as formatted. Other values go
                            // through GetNumericSqlValue, which rejects non-numbers for numeric
                            // types and returns text unchanged. Example: INT 42 with ">" gives "
                            // AND Property_Value_Int > 42".
                            fullQuery.AppendLine(@" AND " + columnName + " " + GetComparisonOperator(operatorType) + " " + ((operatorType == "LIKE" || valueIsNull) ? formattedValue : GetNumericSqlValue(dataType, formattedValue)));

                            if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                            {
                                // For a case-insensitive text search, an explicit case-insensitive
                                // collation is attached to the compared literal. In T-SQL an
                                // explicit COLLATE takes precedence over the column's collation
                                // for the comparison.
                                if (!isCaseSensitiveSearch)
                                    if (!valueIsNull)
                                        fullQuery.Append(@" Collate Latin1_General_CI_AS");
                            }
                        }
                    }

                    if (valueIsNull)
                    {
                        // Groups by the alias of the subquery shape in use: DI in the null path,
                        // DPR otherwise.
                        fullQuery.AppendLine(@" ) GROUP BY DI.Document_ID");
                    }
                    else
                    {
                        fullQuery.AppendLine(@" ) GROUP BY DPR.Document_ID");
                    }
                }
                // The counter grows for every criterion, whether or not it uses a date parameter,
                // so parameter names follow list positions.
                counter++;
            }
            //close a left side band
            if (firstOperationNotIntersectAndNotOne)
            {
                // Closes a group left open by the last criteria or by the seed.
                fullQuery.AppendLine(")");
            }

            // Ends InnerSearch. GetSecurityText then joins it to SecurityResults, using the header
            // table or the access function.
            fullQuery.AppendLine(" )");
            fullQuery.AppendLine(" InnerSearch");


            //inner join to my access header table optional

            fullQuery.AppendLine(GetSecurityText(useMyAccessHeaderTable, userId, securityBit));
            //inner join latest version table
            if (!useMyAccessHeaderTable)
            {
                // GetVersionText must follow the security join, because its ON clause refers to
                // SecurityResults. It returns an empty string when all versions are wanted.
                fullQuery.AppendLine(GetVersionText(isShowAlllVersions));
            }



            // Ends the SearchResults derived table opened with the select text.
            fullQuery.AppendLine(" ) SearchResults");

            if (!isGetTotalNumberOfDocs)
            {
                // Sort column for sortOrderDataType; an unknown type throws here.
                string columnNameOrdering = GetColumnByDataType(sortOrderDataType);

                // The LEFT OUTER JOIN keeps results that have no value for the sort property; they
                // sort with NULL. A document holding several values of that property appears once
                // per value.
                fullQuery.AppendLine(" LEFT OUTER JOIN");
                fullQuery.AppendLine(" (");
                fullQuery.AppendLine(" select dpr.Document_ID, " + columnNameOrdering);
                fullQuery.AppendLine(" from  [Document].[Document_Property_Record] dpr");
                fullQuery.AppendLine(" INNER JOIN [Document].[Document_Property_Value] dpv");
                fullQuery.AppendLine(" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
                if (sortOrderDataType != "TEXT" && sortOrderDataType != "GROUP_OWNER")
                {
                    fullQuery.AppendLine(@" inner join [Document].[Document_Property_Value_Data_Type] dpvdt");
                    fullQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
                }
                fullQuery.AppendLine(" WHERE dpv.Property_Type_ID =" + sortOrderTypeId);
                fullQuery.AppendLine(" )ordering");
                fullQuery.AppendLine(" ON SearchResults.Document_ID = ordering.Document_ID");


                string sortingDirection = "ASC";

                // Only the Descending value gives DESC; every other number sorts ascending.
                if (sortOrderDirection == (int)SortingOrder.Descending)
                    sortingDirection = "DESC";
                fullQuery.AppendLine(" ORDER BY");
                fullQuery.AppendLine(" ordering." + columnNameOrdering);
                fullQuery.AppendLine(" " + sortingDirection);
            }
            return fullQuery.ToString();
        }

        /// <summary>
        /// Returns LIKE and IS unchanged. Any other operator passes only if trimming the characters
        /// &lt;, &gt;, = and ! leaves nothing, so a non-empty run such as "&gt;=" or "&lt;&gt;"
        /// passes. Everything else throws.
        /// </summary>
        private static string GetComparisonOperator(string operatorType)
        {
            if (operatorType == "LIKE" || operatorType == "IS")
                return operatorType;
            if (operatorType.Length > 0 && operatorType.Trim("<>=!".ToCharArray()).Length == 0)
                return operatorType;
            throw new System.Exception("unknown operator");
        }

        /// <summary>
        /// For numeric data types the text must parse as a finite double in the invariant culture,
        /// or an exception is thrown; the text itself is returned unchanged. The Float style admits
        /// a point, a sign and an exponent, so "3.5" and "1e3" pass even for INT, while "3,5"
        /// fails. The NaN and infinity checks reject words that double parsing accepts. Other data
        /// types pass through unchecked.
        /// </summary>
        private static string GetNumericSqlValue(string dataType, string formattedValue)
        {
            switch (dataType)
            {
                case "BIT":
                case "INT":
                case "BIGINT":
                case "FLOAT":
                case "DOUBLE":
                case "DECIMAL":
                    double number;
                    if (!double.TryParse(formattedValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                        || double.IsNaN(number) || double.IsInfinity(number))
                        throw new System.Exception("invalid numeric value");
                    break;
            }
            return formattedValue;
        }

        /// <summary>
        /// Property template with the data-type table left joined, so dpvdt's typed columns can be
        /// tested; the trailing WHERE awaits the predicate.
        /// </summary>
        private static string GetBuilderPropertyWithNonTextDataTypeQuery()
        {
            StringBuilder builderPropertyWithNonTextDataTypeQuery = new StringBuilder();
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" SELECT");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" DPR.Document_ID");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" FROM [Document].[Document_Property_Record] DPR");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" INNER JOIN ");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" [Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" left outer join [Document].[Document_Property_Value_Data_Type] dpvdt");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" WHERE");
            return builderPropertyWithNonTextDataTypeQuery.ToString();
        }
        /// <summary>
        /// Text version of the template. Display names live on DPV, so no data-type join is needed.
        /// </summary>
        private static string GetBuilderPropertyWithTextDataTypeQuery()
        {
            StringBuilder builderPropertyWithNonTextDataTypeQuery = new StringBuilder();
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" SELECT");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" DPR.Document_ID");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" FROM [Document].[Document_Property_Record] DPR");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" INNER JOIN ");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" [Document].[Document_Property_Value] DPV ON DPV.Property_Value_ID = DPR.Property_Value_ID");
            builderPropertyWithNonTextDataTypeQuery.AppendLine(@" WHERE");
            return builderPropertyWithNonTextDataTypeQuery.ToString();
        }

        private static void GetAllIndexes(StringBuilder fullQuery, StringBuilder builderAllIndexesQuery, StringBuilder builderPropertyDisplayNameTextDateSeachQuery, string value, string op, string formattedValue, string formattedEndValue, int counter)
        {

            if (op == "=" || op == "DATE=")
            {
                fullQuery.AppendLine(builderAllIndexesQuery.ToString());
                fullQuery.AppendLine(@" CONTAINS(Property_Value_Display_Name,'" + "\"" + value.Replace("\"", "\"\"") + "\"')");
            }
            else if (op == "FORMS OF")
            {
                fullQuery.AppendLine(builderAllIndexesQuery.ToString());
                // FORMS OF matches inflected forms or thesaurus entries of the value. The value is
                // placed without quotes, so it acts as a single term.
                fullQuery.AppendLine(@" CONTAINS(Property_Value_Display_Name,' FORMSOF (INFLECTIONAL, " + value + @") OR FORMSOF (THESAURUS, " + value + @") ')");
            }
            else if (op == "DATE>" || op == "DATE>=" || op == "DATE<" || op == "DATE<=")
            {
                fullQuery.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                fullQuery.AppendLine(@" AND CONVERT(datetime,display_term) " + op.Replace("DATE", "") + "@Date" + counter);
                fullQuery.AppendLine(@" GROUP BY DPR.Document_ID");
            }
            else if (op == "BETWEEN")
            {
                fullQuery.AppendLine(builderPropertyDisplayNameTextDateSeachQuery.ToString());
                fullQuery.AppendLine(@" AND CONVERT(datetime,display_term) BETWEEN @Date" + counter + " AND @DateEnd" + counter);
                fullQuery.AppendLine(@" GROUP BY DPR.Document_ID");
            }
            else
            {
                string textValue = GetFullTextValue(value, false);
                fullQuery.AppendLine(builderAllIndexesQuery.ToString());
                fullQuery.AppendLine(@"CONTAINS(Property_Value_Display_Name," + textValue + ")");
            }


        }
        /// <summary>
        /// Same operator dispatch as GetAllIndexes, but over the Document_Data content column and
        /// its full-text keyword list. Its GROUP BY uses the keyword list's own document_id column.
        /// </summary>
        private static void GetFileContents(StringBuilder fullQuery, StringBuilder builderContentsQuery, StringBuilder builderDocumentDataTextDateSeachQuery, string value, string op, string formattedValue, string formattedEndValue, int counter)
        {

            if (op == "=" || op == "DATE=")
            {
                fullQuery.AppendLine(builderContentsQuery.ToString());
                fullQuery.AppendLine(@" CONTAINS(Document_Data,'" + "\"" + value.Replace("\"", "\"\"") + "\"')");
            }
            else if (op == "FORMS OF")
            {
                fullQuery.AppendLine(builderContentsQuery.ToString());
                fullQuery.AppendLine(@" CONTAINS(Document_Data,' FORMSOF (INFLECTIONAL, " + value + @") OR FORMSOF (THESAURUS, " + value + @") ')");
            }
            else if (op == "DATE>" || op == "DATE>=" || op == "DATE<" || op == "DATE<=")
            {
                fullQuery.AppendLine(builderDocumentDataTextDateSeachQuery.ToString());
                fullQuery.AppendLine(@" AND CONVERT(datetime,display_term) " + op.Replace("DATE", "") + "@Date" + counter);
                fullQuery.AppendLine(@" GROUP BY Document_ID");
            }
            else if (op == "BETWEEN")
            {
                fullQuery.AppendLine(builderDocumentDataTextDateSeachQuery.ToString());
                fullQuery.AppendLine(@" AND CONVERT(datetime,display_term) BETWEEN @Date" + counter + " AND @DateEnd" + counter);
                fullQuery.AppendLine(@" GROUP BY Document_ID");
            }
            else
            {
                string textValue = GetFullTextValue(value, false);
                fullQuery.AppendLine(builderContentsQuery.ToString());
                fullQuery.AppendLine(@"CONTAINS(Document_Data," + textValue + ")");
            }


        }
        /// <summary>
        /// Keeps, for each Initial_Document_ID, only the highest Document_ID in
        /// Document_Version_Relationship, joined to SecurityResults. An empty string means no
        /// version filter.
        /// </summary>
        private static string GetVersionText(bool isShowAlllVersions)
        {
            StringBuilder fullQuery = new StringBuilder();
            if (!isShowAlllVersions)
            {
                fullQuery.AppendLine(" INNER JOIN ");
                fullQuery.AppendLine(@" (SELECT     MAX(DVR1.Document_ID) AS Document_ID, Initial_Document_ID");
                fullQuery.AppendLine(@" FROM         [Document].Document_Version_Relationship AS DVR1");
                fullQuery.AppendLine(@" GROUP BY Initial_Document_ID) DVR");
                fullQuery.AppendLine(@" ON SecurityResults.Document_ID = DVR.Document_ID");
            }

            return fullQuery.ToString();
        }

        /// <summary>
        /// Unlike GetColumnByDataType, this returns the column with a leading comma and the dpvdt
        /// alias, so it can be appended straight after a select list. TEXT, GROUP_OWNER, FLOAT and
        /// unknown types yield an empty string instead of throwing, and matching is case-sensitive.
        /// </summary>
        private static string GetColumnByDataType2(string dataType)
        {
            string columnName = string.Empty;
            switch (dataType)
            {
                case "BIT":
                    columnName = ", dpvdt.Property_Value_Bit";
                    break;
                case "INT":
                    columnName = ", dpvdt.Property_Value_Int";
                    break;
                case "BIGINT":
                    columnName = ", dpvdt.Property_Value_BigInt";
                    break;
                case "DOUBLE":
                    columnName = ", dpvdt.Property_Value_Double";
                    break;
                case "DECIMAL":
                    columnName = ", dpvdt.Property_Value_Decimal";
                    break;
                case "DATETIME":
                    columnName = ", dpvdt.Property_Value_DateTime";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// With the header table, visibility is a join on Document_ID plus the user id. Otherwise
        /// rows come from the access function, called with userID, securityBit and a fixed third
        /// argument of 1; the node builder passes its active flag in that position. Both variants
        /// refer to InnerSearch, so they must follow that alias.
        /// </summary>
        private static string GetSecurityText(bool useHeaderTable, int userID, Int64 securityBit)
        {
            StringBuilder fullQuery = new StringBuilder();
            if (useHeaderTable)
            {
                fullQuery.AppendLine(@" INNER JOIN [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID] AND");
                fullQuery.AppendLine(" " + userID + @" = SecurityResults.[User_ID]");
            }
            else
            {
                fullQuery.AppendLine(" INNER JOIN");
                fullQuery.AppendLine(@" (SELECT [Document_ID] FROM");
                fullQuery.AppendLine(@" DataAccess.IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck(");
                fullQuery.AppendLine(userID + ",");
                fullQuery.AppendLine(securityBit.ToString() + ",");
                fullQuery.AppendLine("1".ToString());
                fullQuery.AppendLine(@" )) SecurityResults ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID]");
            }
            return fullQuery.ToString();
        }

        /// <summary>
        /// Returns distinct values of one property type, with the typed column and optional icon
        /// data, across documents that match the criteria and pass the security and version rules.
        /// Criteria are chained flat, without brackets. Any criterion that needs full-text or
        /// date-term search clears the whole list, so the values of every visible document are
        /// returned.
        /// </summary>
        internal static string Build_Select_Document_Property_Values_BySearchCriteraAndPropertyTypeID_WithJoinOperation_Command_Text(
         System.Collections.Generic.List<IDASearchCriteria> listCriteria,
        int userID,
        Int64 securityBit,
        bool isShowAlllVersions,
        Int32 propertyTypeID,
        String propertyTypeDataType,
        bool isCaseSensitiveSearch,
        bool useSecurity,
        Boolean getNodeIconData)
        {

            OrganizeCriteria(listCriteria);

            // Clearing the list, rather than dropping one criterion, means a single such criterion
            // removes all filtering. The caller's list is emptied too.
            if (listCriteria.Exists(
                val => val.Type_Category_ID == (int)SearchType.Property
                    || val.Type_Category_ID == (int)SearchType.Full_Text
                    || val.Type_Category_ID == (int)SearchType.Any
                    || val.Operator == "FORMS OF"
                    || val.Operator == "BETWEEN"
                    || val.Operator == "DATE>"
                    || val.Operator == "DATE>="
                    || val.Operator == "DATE<"
                    || val.Operator == "DATE<="
                ))
            {
                listCriteria.Clear();
            }

            bool useMyAccessHeaderTable = false;
            // The header table is used only when security is on. With useSecurity false, plain
            // Document_Info stands in as SecurityResults.
            if (securityBit == 1 && !isShowAlllVersions && useSecurity)
                useMyAccessHeaderTable = true;

            //select starts
            StringBuilder fullQuery = new StringBuilder();
            String columnName = string.Empty;

            // Typed column for the requested property, with its leading comma, or nothing for text
            // types.
            columnName = GetColumnByDataType2(propertyTypeDataType);
            fullQuery.AppendLine(@" SELECT DISTINCT dpv.Property_Value_ID, dpv.Property_Value_Display_Name, dpv.Property_Type_ID" + columnName);
            if (getNodeIconData)
            {
                fullQuery.AppendLine(@" ,Property_Value_Icon_Data, Default_Node_System_Name");
            }
            fullQuery.AppendLine(" FROM");
            // With criteria, the ids come from a SearchResults derived table. Without them, the
            // security source itself becomes the FROM table and the ON clauses below are left out.
            if (listCriteria.Count > 0)
                fullQuery.AppendLine(@" ( SELECT InnerSearch.Document_ID FROM (");
            //select ends
            bool firstUnTouchedStringBuilderLine = true;
            // A leading Minus is seeded with every Document_Info id, aliased DPR, so EXCEPT has a
            // left operand.
            if (listCriteria.Count > 0 && listCriteria[0].JoinOperation == (int)JoinOperation.Minus)
            {
                fullQuery.AppendLine(@" SELECT DPR.Document_ID  ");
                fullQuery.AppendLine(@" FROM [Document].[Document_Info] DPR ");
                firstUnTouchedStringBuilderLine = false;
            }
            int counter = 0;
            if (listCriteria.Count > 0)
            {
                foreach (IDASearchCriteria crit in listCriteria)
                {

                    int propertyTypeId = crit.Property_Type_ID;
                    String dataType = DA_Utility.Format_SQL_String(crit.Property_Data_Type);
                    String operatorType = DA_Utility.Format_SQL_String(crit.Operator);
                    String criteriaValue = DA_Utility.Format_SQL_String(crit.Value);

                    String formattedValue = String.Empty;
                    bool valueIsNull = String.IsNullOrEmpty(criteriaValue);

                    string operationType = String.Empty;

                    // With no brackets, T-SQL precedence governs the chain: INTERSECT binds first,
                    // and UNION and EXCEPT run left to right. An unknown join value defaults to
                    // INTERSECT here.
                    switch (crit.JoinOperation)
                    {
                        case (int)JoinOperation.And:
                            operationType = "INTERSECT";
                            break;
                        case (int)JoinOperation.And_Not:
                            operationType = "INTERSECT";
                            break;
                        case (int)JoinOperation.Or:
                            operationType = "UNION";
                            break;
                        case (int)JoinOperation.Minus:
                            operationType = "EXCEPT";
                            break;
                        default:
                            operationType = "INTERSECT";
                            break;
                    }

                    if (!firstUnTouchedStringBuilderLine)
                    {
                        fullQuery.AppendLine(" " + operationType);
                    }
                    firstUnTouchedStringBuilderLine = false;


                    // Same null-value subquery as in the main builder: documents with no value of
                    // the property keep a NULL value column.
                    if (valueIsNull)
                    {
                        StringBuilder innerSubQuery = new StringBuilder();
                        innerSubQuery.AppendLine(@" SELECT DI.Document_ID FROM [Document].[Document_Info] DI");
                        innerSubQuery.AppendLine(@" CROSS JOIN Document.Document_Property_Type dpt");
                        innerSubQuery.AppendLine(@" LEFT OUTER JOIN");
                        innerSubQuery.AppendLine(@" (SELECT dpr.document_id, dpv.Property_Value_ID,  dpv.Property_Type_ID," + GetColumnByDataType(dataType));
                        innerSubQuery.AppendLine(@" FROM [Document].[Document_Property_Record] dpr INNER JOIN [Document].[Document_Property_Value] dpv");
                        innerSubQuery.AppendLine(@" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
                        if (dataType != "TEXT" && dataType != "GROUP_OWNER")
                        {
                            innerSubQuery.AppendLine(@" left outer join [Document].[Document_Property_Value_Data_Type] dpvdt");
                            innerSubQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
                        }
                        innerSubQuery.AppendLine(@" ) innerSubQuery ON");
                        innerSubQuery.AppendLine(@" innerSubQuery.Property_Type_ID = dpt.Property_Type_ID AND DI.document_id = innerSubQuery.document_id");
                        innerSubQuery.AppendLine(@" WHERE");
                        fullQuery.AppendLine(innerSubQuery.ToString());
                    }
                    else
                    {
                        if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithTextDataTypeQuery().ToString());

                        }
                        else
                        {
                            fullQuery.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery().ToString());
                        }
                    }
                    fullQuery.AppendLine(@" (");

                    if (valueIsNull)
                    {
                        fullQuery.AppendLine(@" dpt.Property_Type_ID =");
                    }
                    else
                    {
                        fullQuery.AppendLine(@" Property_Type_ID =");
                    }
                    fullQuery.AppendLine(propertyTypeId.ToString());
                    if (valueIsNull)
                    {
                        operatorType = "IS";
                        formattedValue = "NULL";
                    }
                    else
                    {
                        // Values are formatted only when present; an empty value has already been
                        // replaced by IS NULL.
                        formattedValue = Format_SQL_Value(dataType, criteriaValue, operatorType);
                    }

                    if (operatorType == "CONTAINS") operatorType = "LIKE";
                    columnName = GetColumnByDataType(dataType);

                    // '%%%' comes from CONTAINS with "%" and adds no value condition.
                    if (operatorType == "LIKE" && formattedValue == @"'%%%'")
                    {
                        //not gonna specify it
                    }
                    else
                    {
                        if (dataType == "DATETIME")
                        {
                            if (valueIsNull)
                            {
                                fullQuery.AppendLine(" AND " + columnName + " IS NULL");
                            }
                            else if (operatorType == "=")
                            {
                                // Here "=" on a DATETIME always becomes the half-open range, so
                                // both @Date{n} and @DateEnd{n} must be bound for every such
                                // criterion.
                                fullQuery.AppendLine(" AND " + columnName + " >= @Date" + counter + " AND " + columnName + " < @DateEnd" + counter);
                            }
                            else // >, < etc
                            {
                                fullQuery.AppendLine(" AND " + columnName + " " + GetComparisonOperator(operatorType) + " @Date" + counter);//no quotes
                            }
                        }
                        else
                        {
                            // Same numeric check and literal rules as the main builder. Text
                            // values get the case-insensitive collation unless
                            // isCaseSensitiveSearch is set.
                            fullQuery.AppendLine(" AND " + columnName + " " + GetComparisonOperator(operatorType) + " " + ((operatorType == "LIKE" || valueIsNull) ? formattedValue : GetNumericSqlValue(dataType, formattedValue)));

                            if (dataType == "TEXT" || dataType == "GROUP_OWNER")
                            {
                                if (!isCaseSensitiveSearch)
                                    if (!valueIsNull)
                                        fullQuery.Append(@" Collate Latin1_General_CI_AS");
                            }
                        }
                    }

                    if (valueIsNull)
                    {
                        fullQuery.AppendLine(@" ) GROUP BY DI.Document_ID");
                    }
                    else
                    {
                        fullQuery.AppendLine(@" ) GROUP BY DPR.Document_ID");
                    }
                    // The counter follows the criterion position, giving @Date0, @Date1 and so on.
                    counter++;

                }
                fullQuery.AppendLine(" )");
                fullQuery.AppendLine(" InnerSearch");
            }
            // Chooses the visibility source. "INNER JOIN" and the ON clause are written only when
            // there is an InnerSearch to join to.
            if (useSecurity)
            {
                if (useMyAccessHeaderTable)
                {
                    if (listCriteria.Count > 0)
                    {
                        fullQuery.AppendLine(" INNER JOIN");
                    }
                    fullQuery.AppendLine(@" [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                    if (listCriteria.Count > 0)
                    {
                        fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID] ");
                    }
                }
                else
                {
                    if (listCriteria.Count > 0)
                    {
                        fullQuery.AppendLine(" INNER JOIN");
                    }
                    fullQuery.AppendLine(@" (SELECT [Document_ID] FROM");
                    fullQuery.AppendLine(@" DataAccess.IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck(");
                    fullQuery.AppendLine(userID + ",");
                    fullQuery.AppendLine(securityBit.ToString() + ",");
                    fullQuery.AppendLine("1".ToString());
                    fullQuery.AppendLine(@" )) SecurityResults ");
                    if (listCriteria.Count > 0)
                    {
                        fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID]");
                    }
                }
            }
            else
            {
                if (listCriteria.Count > 0)
                {
                    fullQuery.AppendLine(" INNER JOIN");
                }
                fullQuery.AppendLine(@" [Document].[Document_Info] SecurityResults");
                if (listCriteria.Count > 0)
                {
                    fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID]");
                }
            }




            if (!isShowAlllVersions && !useMyAccessHeaderTable)
            {
                fullQuery.AppendLine(" INNER JOIN ");

                fullQuery.AppendLine(@" (SELECT     MAX(DVR1.Document_ID) AS Document_ID, Initial_Document_ID");
                fullQuery.AppendLine(@" FROM         [Document].Document_Version_Relationship AS DVR1");
                fullQuery.AppendLine(@" GROUP BY Initial_Document_ID) DVR");
                fullQuery.AppendLine(@" ON SecurityResults.Document_ID = DVR.Document_ID");
            }

            // The single & on two booleans gives the same result as &&. With criteria, the header
            // table's user filter goes into the SearchResults WHERE; without criteria, it is added
            // to the outer WHERE below.
            if (listCriteria.Count > 0 & useMyAccessHeaderTable)
            {
                fullQuery.AppendLine(@" WHERE SecurityResults.User_ID = " + userID);
            }
            if (listCriteria.Count > 0)
            {
                fullQuery.AppendLine(" ) SearchResults");
            }

            // Property records are joined to SearchResults when criteria exist, and directly to
            // SecurityResults otherwise.
            string nameOfInnerJoinTable = "SearchResults";
            if (listCriteria.Count == 0)
                nameOfInnerJoinTable = "SecurityResults";

            // On the non-header paths, the inner join to Document_Info keeps only ids present in
            // that table.
            if (!useMyAccessHeaderTable)
            {
                fullQuery.AppendLine(" INNER JOIN Document.Document_Info DI");
                fullQuery.AppendLine(@" ON " + nameOfInnerJoinTable + ".Document_ID = DI.Document_ID");
            }

            fullQuery.AppendLine(" INNER JOIN [Document].[Document_Property_Record] dpr");
            fullQuery.AppendLine(@" ON dpr.document_id = " + nameOfInnerJoinTable + ".document_id");
            fullQuery.AppendLine(@" INNER JOIN [Document].[Document_Property_Value] dpv");
            fullQuery.AppendLine(@" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
            // The typed column chosen at the top comes from dpvdt, so that table is joined for
            // non-text property types.
            if (propertyTypeDataType != "TEXT" && propertyTypeDataType != "GROUP_OWNER")
            {
                fullQuery.AppendLine(@" left outer join [Document].[Document_Property_Value_Data_Type] dpvdt");
                fullQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }

            // A left join keeps values that have no icon row; the icon columns were added to the
            // select list above.
            if (getNodeIconData)
            {
                fullQuery.AppendLine(@" LEFT OUTER JOIN");
                    fullQuery.AppendLine(@" Document.Document_Property_Value_Icon DPVI");
                    fullQuery.AppendLine(@" ON DPVI.Property_Value_ID = dpr.Property_Value_ID");
            }
            

            fullQuery.AppendLine(@" WHERE dpv.Property_Type_ID = ");
            fullQuery.AppendLine(propertyTypeID.ToString());

            // Without criteria, the header table is the FROM source with no join, so the user
            // filter is applied here.
            if (listCriteria.Count == 0 & useMyAccessHeaderTable)
            {
                fullQuery.AppendLine(@" AND " + userID + @" = SecurityResults.[User_ID]");
            }

            return fullQuery.ToString();
        }


        /// <summary>
        /// Lists document ids linked to nodeId together with the value of the sort property,
        /// ordered by that value. Results are limited to documents the user may see and, unless
        /// isAllVersions, to the highest Document_ID per Initial_Document_ID.
        /// </summary>
        internal static string Build_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID_Command_Text(
            int userID,
            Int64 securityBit,
            bool isActive,
            bool isAllVersions,
            Int64 nodeId,

            int sortOrderTypeId,
            int sortOrderDirection,
            string sortOrderDataType)
        {
            bool useMyAccessHeaderTable = false;
            int useActive = 0;
            // bool.ToString gives "True" or "False", so after lower-casing, useActive is 1 exactly
            // when isActive is true.
            if (isActive.ToString().ToLower() == "true") useActive = 1;

            // The header table is used only for active, single-version requests with securityBit
            // 1; & on booleans here acts like &&.
            if (securityBit == 1 & isActive && !isAllVersions)
                useMyAccessHeaderTable = true;



            StringBuilder fullQuery = new StringBuilder();
            // DISTINCT is allowed with the ORDER BY below only because the sort column is in the
            // select list. That column is unqualified and comes from derived table a, and an
            // unknown sortOrderDataType throws in GetColumnByDataType.
            fullQuery.AppendLine(@" SELECT DISTINCT DGNDR.Document_ID, " + GetColumnByDataType(sortOrderDataType) + @" FROM Operation.Document_Group_Node_Document_Record DGNDR");
            // The INNER JOIN written here is completed either by the version table, which then
            // writes a further INNER JOIN for the security source, or directly by the security
            // source.
            fullQuery.AppendLine(@" INNER JOIN");
            if (!useMyAccessHeaderTable && !isAllVersions)
            {
                fullQuery.AppendLine(@" (SELECT  MAX(DVR1.Document_ID) AS Document_ID, Initial_Document_ID");
                fullQuery.AppendLine(@" FROM [Document].Document_Version_Relationship AS DVR1");
                fullQuery.AppendLine(@" GROUP BY Initial_Document_ID) DVR");
                fullQuery.AppendLine(@" ON DGNDR.Document_ID = DVR.Document_ID");
                fullQuery.AppendLine(@" INNER JOIN ");
            }

            if (useMyAccessHeaderTable)
            {
                fullQuery.AppendLine(@"  [Operation].[User_View_Access_To_Document_Info] MAM");
                fullQuery.AppendLine(@" ON DGNDR.[Document_ID] = MAM.[Document_ID] AND");
                fullQuery.AppendLine(" " + userID + @" = MAM.[User_ID]");
            }
            else
            {
                fullQuery.AppendLine(" (SELECT [Document_ID] FROM ");
                fullQuery.AppendLine(@" DataAccess.[IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck](");
                fullQuery.AppendLine(userID + ",");
                fullQuery.AppendLine(securityBit + ",");
                fullQuery.AppendLine(useActive.ToString());
                fullQuery.AppendLine(" )) MAM ON DGNDR.[Document_ID] = MAM.[Document_ID] ");
            }


            // The left join keeps node documents that have no value for the sort property.
            fullQuery.AppendLine(" LEFT OUTER JOIN");
            string columnNameOrdering = GetColumnByDataType(sortOrderDataType);
            fullQuery.AppendLine(" (");
            fullQuery.AppendLine(" select Document_ID," + GetColumnByDataType(sortOrderDataType) + " from");
            fullQuery.AppendLine(" [Document].[Document_Property_Record] dpr");
            // This line starting with -- is a T-SQL comment. AppendLine ends it at the newline, so
            // the join that follows is not swallowed.
            fullQuery.AppendLine(" --on MAM.Document_ID = dpr.Document_ID");
            fullQuery.AppendLine(" INNER JOIN [Document].[Document_Property_Value] dpv");
            fullQuery.AppendLine(@" ON dpv.Property_Value_ID = dpr.Property_Value_ID");
            if (sortOrderDataType != "TEXT" && sortOrderDataType != "GROUP_OWNER")
            {
                fullQuery.AppendLine(@" inner join [Document].[Document_Property_Value_Data_Type] dpvdt");
                fullQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }
            fullQuery.AppendLine(" WHERE dpv.Property_Type_ID =" + sortOrderTypeId);
            fullQuery.AppendLine(" ) a");
            // Joined on MAM, the alias that both security variants define.
            fullQuery.AppendLine(" on a.Document_ID = MAM.Document_ID");
            fullQuery.AppendLine(" WHERE DGNDR.[Node_ID]= ");

            fullQuery.AppendLine(nodeId.ToString());

            string sortingDirection = "ASC";
            if (sortOrderDirection == (int)SortingOrder.Descending)
                sortingDirection = "DESC";
            // Orders by the bare column from derived table a, with DESC only for Descending.
            fullQuery.AppendLine(" ORDER BY");

            if (sortOrderDataType == "TEXT" || sortOrderDataType == "GROUP_OWNER")
            {
                fullQuery.AppendLine(" " + GetColumnByDataType(sortOrderDataType));
            }
            else
            {
                fullQuery.AppendLine(" " + GetColumnByDataType(sortOrderDataType));
            }
            fullQuery.AppendLine(" " + sortingDirection);

            return fullQuery.ToString();
        }

        internal static string Build_Select_Document_Info_Ids_BySearchAnywhere_Command_Text(
           string searchValue,
           int userID,
           Int64 securityBit,
           int? maxResults,
           bool isShowAllVersions,
           int sortOrderTypeID,
           int sortOrderDirection,
           string sortOrderDataType,
           bool isCaseSensitiveSearch,
           SqlEnums.EnumSqlInstalled enumSqlInstalled,
            bool searchAnywhereSearchesAllWordsSeperately,
            string dateTimeFormat
         )
        {
            StringBuilder fullQuery = new StringBuilder();
            // SET NOCOUNT ON suppresses the row-count messages for the batch.
            fullQuery.AppendLine("SET NOCOUNT ON;");
            bool useMyAccessHeaderTable = false;

            if (securityBit == 1 && !isShowAllVersions)
            {
                useMyAccessHeaderTable = true;
            }

            searchValue = searchValue.Trim();
            if (searchValue == string.Empty)
            {
                enumSqlInstalled = SqlEnums.EnumSqlInstalled.Sql2005;
                // An empty or whitespace-only value switches to the LIKE path with "%". After
                // GetSearchValue this becomes '%%%', which matches every non-null display name.
                searchValue = "%";
            }
            //select starts
            fullQuery.AppendLine(@" SELECT CONVERT(int,SearchResults.Document_ID) AS Document_ID  FROM");
            if (maxResults.HasValue)
            {
                // Same TOP placement as in the main builder; a null maxResults keeps every match.
                fullQuery.AppendLine(@" ( SELECT TOP(" + maxResults + ")InnerSearch.Document_ID FROM (");
            }
            else
            {
                fullQuery.AppendLine(@" ( SELECT InnerSearch.Document_ID FROM (");
            }


            // Escaped after trimming and before the value is wrapped in quotes, so only
            // apostrophes from the user's text are doubled.
            searchValue = Format_SQL_String(searchValue);
            DateTime dt;

            // On Yukon the value becomes a full-text condition, and a CONTAINS query on
            // Document_Data is placed before the property query, joined by UNION. With separate
            // words, red car gives '"*red*" AND "*car*"'.
            if (enumSqlInstalled == SqlEnums.EnumSqlInstalled.Yukon)
            {
                //full text searching
                searchValue = GetFullTextValue(searchValue, searchAnywhereSearchesAllWordsSeperately);
                string extraDocumentDataDocumentSelect =
                    @" SELECT DA.Document_ID" + Environment.NewLine +
                    @" FROM" + Environment.NewLine +
                    @" Document.Document_Data DA" + Environment.NewLine +
                    @" WHERE CONTAINS(Document_Data, " + searchValue + Environment.NewLine +
                    @" )" + Environment.NewLine +
                    @" UNION";
                fullQuery.AppendLine(extraDocumentDataDocumentSelect);

            }
            else
            {
                // Other settings wrap the value as a %...% pattern; for example, abc gives
                // '%abc%'.
                searchValue = GetSearchValue(searchValue, searchAnywhereSearchesAllWordsSeperately);
            }


            // The non-text template is needed whenever the OR test on Property_Value_DateTime
            // below is added, because that column comes from the dpvdt join. Both places use the
            // same parse, so they always agree.
            if (DateTime.TryParseExact(searchValue, dateTimeFormat, null, System.Globalization.DateTimeStyles.None, out dt))
            {
                fullQuery.AppendLine(GetBuilderPropertyWithNonTextDataTypeQuery());
            }
            else
            {
                fullQuery.AppendLine(GetBuilderPropertyWithTextDataTypeQuery());
            }

            // Opens the predicate group; the date alternative may extend it before it is closed.
            fullQuery.AppendLine(@" (");
            {
                // Both full-text settings use CONTAINS on display names. Other settings use LIKE,
                // with a case-insensitive collation unless isCaseSensitiveSearch is set.
                if (enumSqlInstalled == SqlEnums.EnumSqlInstalled.Yukon ||
                    enumSqlInstalled == SqlEnums.EnumSqlInstalled.MS2012)
                {
                    fullQuery.AppendLine(@"CONTAINS(Property_Value_Display_Name," + searchValue + ")");
                }
                else
                {
                    fullQuery.AppendLine(" Property_Value_Display_Name LIKE ");
                    fullQuery.AppendLine(" " + searchValue);
                    if (!isCaseSensitiveSearch)
                    {
                        fullQuery.Append(@" Collate Latin1_General_CI_AS");
                    }
                }
            }

            if (DateTime.TryParseExact(searchValue, dateTimeFormat, null, System.Globalization.DateTimeStyles.None, out dt))
            {
                fullQuery.AppendLine(" OR");
                fullQuery.AppendLine(" Property_Value_DateTime LIKE ");
                fullQuery.AppendLine(" " + dt.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601));
            }
            fullQuery.AppendLine(" )");
            // GROUP BY collapses documents with several matching values into one id.
            fullQuery.AppendLine(" GROUP BY DPR.Document_ID");
            fullQuery.AppendLine(" ) InnerSearch");

            //inner join to my access header table optional
            if (useMyAccessHeaderTable)
            {

                // Same two visibility variants as GetSecurityText, written inline with the access
                // function's third argument fixed at 1.
                fullQuery.AppendLine(@" INNER JOIN [Operation].[User_View_Access_To_Document_Info] SecurityResults");
                fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID] AND");
                fullQuery.AppendLine(" " + userID + @" = SecurityResults.[User_ID]");
            }
            else
            {
                fullQuery.AppendLine(@" INNER JOIN ");
                fullQuery.AppendLine(@" (SELECT [Document_ID] FROM DataAccess.IO_Fn_Security_Select_My_Access_Multi_Document_WithActiveCheck(");
                fullQuery.AppendLine(userID + ",");
                fullQuery.AppendLine(securityBit + ",");
                fullQuery.AppendLine("1 )) SecurityResults");
                fullQuery.AppendLine(@" ON InnerSearch.[Document_ID] = SecurityResults.[Document_ID] ");

            }



            //inner join latest version table
            if (!useMyAccessHeaderTable && !isShowAllVersions)
            {
                // The version filter refers to SecurityResults, so it must follow the security
                // join, and it is skipped on the header path.
                fullQuery.AppendLine(@" INNER JOIN (SELECT  MAX(DVR1.Document_ID) AS Document_ID, Initial_Document_ID FROM  [Document].Document_Version_Relationship AS DVR1 GROUP BY Initial_Document_ID) DVR ON SecurityResults.Document_ID = DVR.Document_ID");
            }

            fullQuery.AppendLine(" ) SearchResults ");
            // Sort column for sortOrderDataType; an unknown type throws here, and the left join
            // below keeps results without a sort value.
            string columnName = GetColumnByDataType(sortOrderDataType);

            fullQuery.AppendLine(@" LEFT OUTER JOIN");
            fullQuery.AppendLine(@" (");
            fullQuery.AppendLine(@" select dpr.Document_ID, " + columnName);
            fullQuery.AppendLine(@" from  [Document].[Document_Property_Record] dpr");
            fullQuery.AppendLine(@" INNER JOIN [Document].[Document_Property_Value] dpv");
            fullQuery.AppendLine(@" ON dpr.Property_Value_ID = dpv.Property_Value_ID");
            if (sortOrderDataType != "TEXT" && sortOrderDataType != "GROUP_OWNER")
            {
                fullQuery.AppendLine(@" inner join [Document].[Document_Property_Value_Data_Type] dpvdt");
                fullQuery.AppendLine(@" on dpv.Property_Value_ID = dpvdt.Property_Value_ID");
            }
            fullQuery.AppendLine(@" WHERE dpv.Property_Type_ID =" + sortOrderTypeID);
            fullQuery.AppendLine(@" )ordering");
            fullQuery.AppendLine(" ON SearchResults.Document_ID = ordering.Document_ID");


            string sortingDirection = "ASC";

            if (sortOrderDirection == (int)SortingOrder.Descending)
                sortingDirection = "DESC";
            fullQuery.AppendLine(" ORDER BY");
            fullQuery.AppendLine(" ordering." + columnName);
            fullQuery.AppendLine(" " + sortingDirection);
            return fullQuery.ToString();
        }

        /// <summary>
        /// Wraps the escaped value in quotes and % wildcards for LIKE; for example, abc gives
        /// '%abc%'.
        /// </summary>
        private static string GetSearchValue(string searchValue, bool searchAnywhereSearchesAllWordsSeperately)
        {
            string returnValue = string.Empty;

            returnValue = "'%" + searchValue + "%'";
            return returnValue;
        }
        /// <summary>
        /// Builds a CONTAINS search condition as a T-SQL string literal, doubling embedded double
        /// quotes first so they stay inside a term. With the flag, the value is split on whitespace
        /// and each piece is written as "*piece*", joined with AND. Without it, the whole value is
        /// one phrase, so abc gives '"abc"'.
        /// </summary>
        private static string GetFullTextValue(string searchValue, bool searchAnywhereSearchesAllWordsSeperately)
        {
            string returnValue = string.Empty;
            searchValue = searchValue.Replace("\"", "\"\"");

            if (searchAnywhereSearchesAllWordsSeperately)
            {
                int counter = 0;
                foreach (var singleWord in searchValue.Split())
                {
                    counter++;
                    returnValue = returnValue + "\"*" + singleWord + "*\"";
                    // Comparing the counter with the number of pieces leaves out the AND after the
                    // last piece; the split is repeated on each pass.
                    if (counter != searchValue.Split().Length)
                    {
                        returnValue += @" AND ";
                    }
                }
                returnValue = "'" + returnValue + "'";
            }
            else
            {
                returnValue = "'\"" + searchValue + "\"'";
            }
            return returnValue;
        }

        /// <summary>
        /// Applies a RowFilter on ColumnName to the schema table's default view and reports whether
        /// any schema row remains.
        /// </summary>
        public static bool ColumnExists(IDataReader reader, string columnName)
        {
            reader.GetSchemaTable().DefaultView.RowFilter = "ColumnName= '" + columnName + "'";
            return (reader.GetSchemaTable().DefaultView.Count > 0);
        }

        /// <summary>
        /// Scans the field names with an invariant-culture, case-insensitive comparison and returns
        /// on the first match; it returns false when FieldCount is 0.
        /// </summary>
        public static bool HasColumn(IDataRecord dr, string columnName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (dr.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Takes the length from FileInfo before opening, reports it through fileLength and reads
        /// that many bytes. FileShare.ReadWrite lets other processes keep the file open for reading
        /// or writing meanwhile. The length is cast to int, so only files up to int.MaxValue bytes
        /// fit. If the file shrinks first, ReadBytes returns the shorter array while fileLength
        /// keeps the earlier size.
        /// </summary>
        public static byte[] ReadFile(string path, out long fileLength)
        {
            byte[] buffer = null;
            FileInfo info = new FileInfo(path);
            long length = info.Length;
            fileLength = length;
            // Open file for reading
            FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            BinaryReader binReader = new BinaryReader(fileStream);
            buffer = binReader.ReadBytes((int)length);
            fileStream.Close();
            fileStream = null;
            binReader.Close();
            binReader = null;
            return buffer;
        }

        /// <summary>
        /// The reader getters share one pattern. A null reader gives defaultValue; otherwise the
        /// column is looked up with GetOrdinal, which throws when the name is absent. A SQL NULL
        /// comes back as the type's Null value rather than defaultValue, except in the byte and
        /// bytes getters.
        /// </summary>
        public static SqlString GetSqlStringFromDataReader(SqlDataReader reader, string columnName, SqlString defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlString(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Tries the column as smallint. If that read fails, for example on an int column, it reads
        /// SqlInt32 and converts it. The explicit SqlTypes conversion throws an overflow error
        /// outside the Int16 range, for example for 40000.
        /// </summary>
        public static SqlInt16 GetSqlInt16FromDataReader(SqlDataReader reader, string columnName, SqlInt16 defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    try
                    {
                        return reader.GetSqlInt16(reader.GetOrdinal(columnName));
                    }
                    catch (Exception)
                    {
                        try
                        {
                            return (SqlInt16)reader.GetSqlInt32(reader.GetOrdinal(columnName));
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlInt32 GetSqlInt32FromDataReader(SqlDataReader reader, string columnName, SqlInt32 defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlInt32(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// There is no null check here, so a null reader throws instead of yielding defaultValue.
        /// </summary>
        public static SqlInt64 GetSqlInt64FromDataReader(SqlDataReader reader, string columnName, SqlInt64 defaultValue)
        {
            try
            {
                return reader.GetSqlInt64(reader.GetOrdinal(columnName));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static SqlBoolean GetSqlBooleanFromDataReader(SqlDataReader reader, string columnName, SqlBoolean defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlBoolean(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlDateTime GetSqlDateTimeFromDataReader(SqlDataReader reader, string columnName, SqlDateTime defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlDateTime(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// A NULL tinyint returns defaultValue. A column of another type is read as an int and
        /// converted. That conversion throws outside 0 to 255, and a NULL int gives a Null SqlByte
        /// rather than defaultValue.
        /// </summary>
        public static SqlByte GetSqlByteFromDataReader(SqlDataReader reader, string columnName, SqlByte defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    SqlByte a = reader.GetSqlByte(reader.GetOrdinal(columnName));
                    if (a.IsNull)
                        return defaultValue;
                    return a;
                }
                catch (Exception)
                {
                    try
                    {
                        return (SqlByte)reader.GetSqlInt32(reader.GetOrdinal(columnName));
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }


            }
        }

        /// <summary>
        /// A NULL column returns defaultValue rather than a Null SqlBytes.
        /// </summary>
        public static SqlBytes GetSqlBytesFromDataReader(SqlDataReader reader, string columnName, SqlBytes defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    SqlBytes a = reader.GetSqlBytes(reader.GetOrdinal(columnName));
                    if (a.IsNull)
                        return defaultValue;
                    return a;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlGuid GetSqlGuidFromDataReader(SqlDataReader reader, string columnName, SqlGuid defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlGuid(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlDouble GetSqlDoubleFromDataReader(SqlDataReader reader, string columnName, SqlDouble defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlDouble(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlDecimal GetSqlDecimalFromDataReader(SqlDataReader reader, string columnName, SqlDecimal defaultValue)
        {
            if (reader == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return reader.GetSqlDecimal(reader.GetOrdinal(columnName));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The object converters map null to defaultValue and otherwise go through ToString and
        /// Convert, which parses with the current culture. DBNull.Value is not caught here: its
        /// text is empty, and Convert.ToInt64 throws a FormatException.
        /// </summary>
        public static SqlInt64 GetSqlInt64FromObject(Object o, SqlInt64 defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToInt64(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The text is parsed with the current culture's decimal and group separators, so the same
        /// string can read differently on machines with different settings.
        /// </summary>
        public static SqlDouble GetSqlDoubleFromObject(Object o, SqlDouble defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToDouble(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static SqlDecimal GetSqlDecimalFromObject(Object o, SqlDecimal defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToDecimal(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Both null and DBNull.Value give defaultValue. Other values are parsed as text in the
        /// current culture, and unparseable text throws a FormatException.
        /// </summary>
        public static SqlDateTime GetSqlDateTimeFromObject(Object o, SqlDateTime defaultValue)
        {
            if (o == null || o == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToDateTime(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// A null row or a DBNull cell gives defaultValue. Indexing a column name the row's table
        /// lacks throws an ArgumentException.
        /// </summary>
        public static SqlInt32 GetSqlInt32FromObject(DataRow row, string name, SqlInt32 defaultValue)
        {
            if (row == null || row[name] == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToInt32(row[name].ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Both null and DBNull.Value give defaultValue; text outside the Int32 range throws an
        /// OverflowException.
        /// </summary>
        public static SqlInt32 GetSqlInt32FromObject(Object o, SqlInt32 defaultValue)
        {
            if (o == null || o == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToInt32(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Convert.ToBoolean on text accepts only "True" or "False", in any case. "1", "yes" or the
        /// empty text of DBNull throw a FormatException.
        /// </summary>
        public static SqlBoolean GetSqlBooleanFromObject(Object o, SqlBoolean defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToBoolean(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Text outside the Int16 range, such as "40000", throws an OverflowException.
        /// </summary>
        public static SqlInt16 GetSqlInt16FromObject(Object o, SqlInt16 defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToInt16(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Text outside 0 to 255, such as "256", throws an OverflowException.
        /// </summary>
        public static SqlByte GetSqlByteFromObject(Object o, SqlByte defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToByte(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// DBNull.Value is not null, so it becomes an empty string rather than defaultValue.
        /// </summary>
        public static SqlString GetSqlStringFromObject(Object o, SqlString defaultValue)
        {
            if (o == null)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return Convert.ToString(o.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Accepts only a byte array; any other non-null value throws an InvalidCastException.
        /// </summary>
        public static SqlBytes GetSqlBytesFromObject(Object o, SqlBytes defaultValue)
        {
            if (o == null || o == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                try
                {
                    return new SqlBytes((byte[])o);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// True only for a non-null value that differs from the InvalidValueInt32 marker. IsNull is
        /// tested first, so the comparison never involves a Null.
        /// </summary>
        public static Boolean IsValid_ReturnValue_SqlInt32(SqlInt32 value)
        {
            if (!value.IsNull && value != InvalidValueConsts.InvalidValueInt32)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same rule as the Int32 check, against InvalidValueInt64.
        /// </summary>
        public static Boolean IsValid_ReturnValue_SqlInt64(SqlInt64 value)
        {
            if (!value.IsNull && value != InvalidValueConsts.InvalidValueInt64)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles every apostrophe so the value stays inside a T-SQL string literal; for example,
        /// it's becomes it''s. Carriage returns and line feeds become spaces, so the value stays on
        /// one line of the generated text. A null argument throws.
        /// </summary>
        public static String Format_SQL_String(String s)
        {
            s = s.Replace("'", "''")
                .Replace("\r", " ")
                 .Replace("\n", " ");

            return s;
        }

        /// <summary>
        /// Maps a data type to its value column, ignoring case. FLOAT and DOUBLE share
        /// Property_Value_Double, and TEXT and GROUP_OWNER share the display name. Any other type
        /// throws, and a null dataType throws at ToUpper.
        /// </summary>
        static String GetColumnByDataType(String dataType)
        {
            String columnName;
            switch (dataType.ToUpper())
            {
                case "GROUP_OWNER":
                    columnName = "Property_Value_Display_Name";
                    break;
                case "TEXT":
                    columnName = "Property_Value_Display_Name";
                    break;
                case "BIT":
                    columnName = "Property_Value_Bit";
                    break;
                case "INT":
                    columnName = "Property_Value_Int";
                    break;
                case "BIGINT":
                    columnName = "Property_Value_BigInt";
                    break;
                case "FLOAT":
                    columnName = "Property_Value_Double";
                    break;
                case "DOUBLE":
                    columnName = "Property_Value_Double";
                    break;
                case "DECIMAL":
                    columnName = "Property_Value_Decimal";
                    break;
                case "DATETIME":
                    columnName = "Property_Value_DateTime";
                    break;
                default:
                    throw new System.Exception("unknown datatype");
            }
            return columnName;
        }

        /// <summary>
        /// Turns an escaped value into SQL literal text for its data type. Matching is
        /// case-sensitive, unlike GetColumnByDataType, so "text" throws here. Text, group-owner and
        /// date values are quoted, and numbers are left bare. BIT maps true, yes and 1 to 1, and
        /// false, no and 0 to 0, keeping anything else as given.
        /// </summary>
        static String Format_SQL_Value(String dataType, String value, String op)
        {
            String finalValue;
            switch (dataType)
            {
                case "GROUP_OWNER":
                    finalValue = @"'" + value + "'";
                    break;
                case "TEXT":
                    finalValue = @"'" + value + "'";
                    break;
                case "BIT":
                    if (value.ToLower() == "true" || value == "1" || value.ToLower() == "yes")
                        finalValue = "1";
                    else
                        if (value.ToLower() == "false" || value == "0" || value.ToLower() == "no")
                            finalValue = "0";
                    else
                        finalValue = value;
                    break;
                case "INT":
                    finalValue = value;
                    break;
                case "BIGINT":
                    finalValue = value;
                    break;
                case "FLOAT":
                    finalValue = value;
                    break;
                case "DOUBLE":
                    finalValue = value;
                    break;
                case "DECIMAL":
                    finalValue = value;
                    break;
                case "DATETIME":
                    finalValue = @"'" + value + "'";
                    break;
                default:
                    throw new System.Exception("unknown datatype");
            }
            // LIKE needs a string literal, so a bare value is quoted; for example, INT 5 gives
            // '5'.
            if (op == "LIKE")
            {
                if (!finalValue.StartsWith("'"))
                {
                    finalValue = finalValue.Insert(0, "'");
                }
                if (!finalValue.EndsWith("'"))
                {
                    finalValue = finalValue.Insert(finalValue.Length, "'");
                }
            }

            // CONTAINS adds % just inside the quotes, quoting a bare value first: TEXT abc gives
            // '%abc%', and INT 5 gives '%5%'.
            if (op == "CONTAINS")
            {
                if (finalValue.StartsWith("'"))
                {
                    finalValue = finalValue.Insert(1, "%");
                }
                else
                {
                    finalValue = finalValue.Insert(0, "'%");
                }
                if (finalValue.EndsWith("'"))
                {
                    finalValue = finalValue.Insert(finalValue.Length - 1, "%");
                }
                else
                {
                    finalValue = finalValue.Insert(finalValue.Length, "%'");
                }
            }
            return finalValue;
        }

        /// <summary>
        /// Builds text listing each day from startDate up to, but not including, endDate, written
        /// with DateTimeHelper's date-only format and separated by `" OR "`. Both dates are parsed
        /// with Convert.ToDateTime in the current culture.
        /// </summary>
        static String GetTextDateSearchValue(String startOperator, String startDate, String endOperator, String endDate)
        {
            DateTime startDt = Convert.ToDateTime(startDate);
            DateTime endDt = Convert.ToDateTime(endDate);

            string userSearchValue = string.Empty;
            if (startOperator == "DATE>")
            {
                startDt.AddDays(1);
            }
            if (startOperator == "DATE<")
            {
                endDt.AddDays(-1);
            }
            // The loop ends only when DT equals endDt exactly, stepping one day at a time from
            // startDt.
            for (DateTime DT = startDt; DT != endDt; DT = DT.AddDays(1))
            {
                userSearchValue = userSearchValue + "\" OR \"" + DT.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
            }
            if (userSearchValue.Length > 0)
            {
                // Each day is prefixed with the six-character separator `" OR "`, and Substring(6)
                // drops the first one. For days d1 and d2, `" OR "d1" OR "d2` becomes `d1" OR
                // "d2`, with no quote added before the first day or after the last.
                userSearchValue = userSearchValue.Substring(6, userSearchValue.Length - 6);
            }
            return userSearchValue;
        }
    }
}
