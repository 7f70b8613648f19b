/*
 * Runs document and index searches against SQL Server for the partial DAManager class and maps the
 * rows into the data-interface objects. Each public method follows the same path: a search manager
 * or DA_Utility builds the SQL text, date criteria are bound as @Date/@DateEnd parameters, a
 * DA_Data_Engine is created inside the current transaction if one exists, and the reader or
 * DataSet is turned into lists or paged groups. The private readers ReadPropValueAndType,
 * ReadSubPropValue and GetDocCount are shared by the paged methods to build index items and their
 * document counts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.Data.MsSql.Managers.Search;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using System.Collections.Generic;
using System.Text;
using static ZendaRex.Helper.Sql.SqlEnums;



namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        /// <summary>
        /// Returns the property values of one property type that match the criteria, using
        /// IndexSearchManager to build the query. It returns null rather than an empty list when
        /// the engine hands back no reader, so callers must check for both.
        /// </summary>
        public List<IDADocumentPropertyValue> Select_Document_Property_Value_List_BySearchCriteraAndPropertyTypeID(List<IDASearchCriteria> listCriteria, int userID, long securityBit, bool isShowAllVersions, IDADocumentPropertyType propType, bool isCaseSensitive, bool useSecurity, bool getNodeIconData, bool isAsynch)
        {
            IndexSearchManager IndexSearchManager = new IndexSearchManager();
            // propType.Type_ID is passed twice and the language name is fixed, so the query text
            // depends only on the criteria, user, security bit and case setting given here.
            StringBuilder cCommand = IndexSearchManager.GetIndexValuesByIndexTypeIdAndSearchCriteria(propType.Type_ID, listCriteria, userID, securityBit, propType.Type_ID, 0,
                                                                                              propType.Type_Data_Type, isCaseSensitive, "British English", _Connection.Database, getNodeIconData, EnumSqlInstalled.CLRInstalled);
            // The command gets no connection here; the DA_Data_Engine chosen below supplies one or
            // the transaction's.
            SqlCommand readCommand = new SqlCommand(cCommand.ToString());
            foreach (var criteria in listCriteria)
            {
                // A criterion gets date parameters only when it has a value and either its data
                // type is DATETIME or its operator is a date comparison or BETWEEN. A BETWEEN on a
                // non-date type still goes through Convert.ToDateTime, which throws
                // FormatException on text it cannot parse as a date.
                if (!String.IsNullOrEmpty(criteria.Value) && ((criteria.Property_Data_Type == "DATETIME") || (criteria.Operator == "DATE=") || (criteria.Operator == "DATE>") || (criteria.Operator == "DATE>=") || (criteria.Operator == "DATE<") || (criteria.Operator == "DATE<=") || (criteria.Operator == "BETWEEN")))
                {
                    DateTime dt = Convert.ToDateTime(criteria.Value);
                    // Names are keyed by LineId, so a criterion with LineId 3 yields @Date3, and
                    // the SQL built above must use the same names.
                    SqlParameter cParameterDate = new SqlParameter("@Date" + criteria.LineId, dt);
                    readCommand.Parameters.Add(cParameterDate);
                    // The end parameter is added only when an end value is given, so a single-date
                    // operator produces just @DateN.
                    if (!String.IsNullOrEmpty(criteria.TextDateSearchEndValue))
                    {
                        dt = Convert.ToDateTime(criteria.TextDateSearchEndValue);
                        cParameterDate = new SqlParameter("@DateEnd" + criteria.LineId, dt);
                        readCommand.Parameters.Add(cParameterDate);
                    }
                }
            }

            // When a transaction is active the engine joins it, so reads see uncommitted changes
            // from the same unit of work; otherwise it opens its own connection with the
            // configured timeout.
            DA_Data_Engine dae = null;
            if (_transManager.GetTransaction() != null)
                dae = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dae = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);


            // Registers the engine under a command identifier before the read starts.
            dae.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Property_Values_BySearchCriteraAndPropertyTypeID_WithJoinOperation_Command_Text);

            List<IDADocumentPropertyValue> cList = new List<IDADocumentPropertyValue>();

            if (isAsynch)
            {
                using (SqlDataReader dr = dae.Read_Record_Item_Asynch(readCommand))
                {
                    // A null reader ends the method with null, not an empty list.
                    if (dr == null) return null;
                    while (dae.Read_Asynch(dr))
                    {
                        // ReadPropValue may return null for a row; such rows are skipped rather
                        // than added.
                        DADocumentPropertyValue pv = ReadPropValue(dr);
                        if (pv != null) cList.Add(pv);
                    }
                    dr.Close();
                    // Returning inside the using block still disposes the reader after Close.
                    return cList;
                }
            }
            else
            {
                using (SqlDataReader dr = dae.Read_Record_Item(readCommand))
                {
                    if (dr == null) return null;
                    while (dae.Read_Asynch(dr))
                    {
                        DADocumentPropertyValue pv = ReadPropValue(dr);
                        if (pv != null) cList.Add(pv);
                    }
                    dr.Close();
                    return cList;
                }
            }
        }

        /// <summary>
        /// Returns the distinct document IDs matching the criteria, with the row limit, ordering
        /// and version options passed to DA_Utility's query builder.
        /// </summary>
        public List<int> Select_Document_Info_Ids_BySearchCriteriaWithMaxResults(List<IDASearchCriteria> listCriteria, int userID, long securityBit, int? maxResults, bool isShowAllVersions, int orderByTypeID, int sortOrder, string orderByDataType, bool isCaseSensitive, bool isAsynch, EnumSqlInstalled enumSqlInstalled)
        {
            var Command_Text = DA_Utility.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text(listCriteria, userID, securityBit, maxResults, isShowAllVersions, orderByTypeID, sortOrder, orderByDataType, isCaseSensitive, true, "British English", _Connection.Database, enumSqlInstalled, false);
            SqlCommand readCommand = new SqlCommand(Command_Text);
            // Unlike the other methods, date parameters here are named by the criterion's position
            // in the list rather than its LineId.
            var lineNo = 0;          
            foreach (var criteria in listCriteria)
            {
                if (!String.IsNullOrEmpty(criteria.Value) && ((criteria.Property_Data_Type == "DATETIME") || (criteria.Operator == "DATE=") || (criteria.Operator == "DATE>") || (criteria.Operator == "DATE>=") || (criteria.Operator == "DATE<") || (criteria.Operator == "DATE<=") || (criteria.Operator == "BETWEEN")))
                {
                    DateTime dt = Convert.ToDateTime(criteria.Value);
                    // lineNo counts every criterion, including those that get no date parameter,
                    // so the third criterion in the list yields @Date2 and @DateEnd2 whatever its
                    // LineId.
                    SqlParameter cParameterDate = new SqlParameter("@Date" + lineNo, dt);
                    readCommand.Parameters.Add(cParameterDate);
                    if (!String.IsNullOrEmpty(criteria.TextDateSearchEndValue))
                    {
                        dt = Convert.ToDateTime(criteria.TextDateSearchEndValue);
                        cParameterDate = new SqlParameter("@DateEnd" + lineNo, dt);
                        readCommand.Parameters.Add(cParameterDate);
                    }
                }
                // Incremented for every criterion so positions stay aligned with the list order
                // used when the SQL text was built.
                lineNo++;
            }

            DA_Data_Engine dae = null;
            if (_transManager.GetTransaction() != null)
                dae = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dae = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Registers the engine under a command identifier before the read starts.
            dae.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text);

            List<int> cList = new List<int>();
            if (isAsynch)
            {
                using (SqlDataReader dr = dae.Read_Record_Item_Asynch(readCommand))
                {
                    if (dr == null) return null;
                    while (dae.Read_Asynch(dr))
                    {
                        // Document_ID is read with SqlInt32.Null as the fallback and then cast to
                        // int.
                        var id = DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null);

                        cList.Add((int)id);
                    }
                    dr.Close();
                }
            }
            else
            {
                using (SqlDataReader dr = dae.Read_Record_Item(readCommand))
                {
                    if (dr == null) return null;
                    while (dae.Read(dr))
                    {
                        var id = DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null);
                        cList.Add((int)id);
                    }
                    dr.Close();
                }
            }
            // Duplicates are removed after reading, so a document matched by several joined rows
            // appears once; Distinct keeps the first occurrence, preserving the query's order.
            cList = cList.Distinct().ToList();
            return cList;
        }

        /// <summary>
        /// Returns document IDs for the criteria using DocumentSearchManager, with isactivedocs and
        /// the property type's ID and data type passed into the query builder.
        /// </summary>
        public List<int> SelectDocumentInfoIdListBySearchCriteria(List<IDASearchCriteria> listCriteria, int userID, long securityBit, bool isShowAllVersions, int sortOrder,
                                                                          IDADocumentPropertyType propType, bool isCaseSensitive, bool isAsynch, EnumSqlInstalled enumSqlInstalled,bool isactivedocs)
        {
            DocumentSearchManager documentSearchManager = new DocumentSearchManager();            
            // The query text is built before parameters are added, and the @Date/@DateEnd names
            // below must match the names it uses.
            StringBuilder cCommand = documentSearchManager.GetDocumentIdListQuery(listCriteria, userID, securityBit, isShowAllVersions, propType.Type_ID, sortOrder, 
                                                                                              propType.Type_Data_Type, isCaseSensitive, "British English", _Connection.Database, enumSqlInstalled, isactivedocs);
            SqlCommand readCommand = new SqlCommand(cCommand.ToString());

            foreach (var criteria in listCriteria)
            {
                if (!String.IsNullOrEmpty(criteria.Value) && ((criteria.Property_Data_Type == "DATETIME") || (criteria.Operator == "DATE=") || (criteria.Operator == "DATE>") || (criteria.Operator == "DATE>=") || (criteria.Operator == "DATE<") || (criteria.Operator == "DATE<=") || (criteria.Operator == "BETWEEN")))
                {
                    DateTime dt = Convert.ToDateTime(criteria.Value);
                    // Named by LineId, as in the first method, so a criterion with LineId 5 binds
                    // @Date5.
                    SqlParameter cParameterDate = new SqlParameter("@Date" + criteria.LineId, dt);
                    readCommand.Parameters.Add(cParameterDate);
                    if (!String.IsNullOrEmpty(criteria.TextDateSearchEndValue))
                    {
                        dt = Convert.ToDateTime(criteria.TextDateSearchEndValue);
                        cParameterDate = new SqlParameter("@DateEnd" + criteria.LineId, dt);
                        readCommand.Parameters.Add(cParameterDate);
                    }
                }
            }

            DA_Data_Engine dae = null;
            if (_transManager.GetTransaction() != null)
                dae = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dae = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dae.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text);

            List<int> cList = new List<int>();
            if (isAsynch)
            {
                using (SqlDataReader dr = dae.Read_Record_Item_Asynch(readCommand))
                {
                    // A null reader gives null instead of an empty list.
                    if (dr == null) return null;
                    while (dae.Read_Asynch(dr))
                    {
                        var id = DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null);

                        cList.Add((int)id);
                    }
                    dr.Close();
                }
                
            }
            else
            {
                using (SqlDataReader dr = dae.Read_Record_Item(readCommand))
                {
                    if (dr == null) return null;
                    while (dae.Read(dr))
                    {
                        // Each row adds its Document_ID as returned by the query.
                        var id = DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null);
                        cList.Add((int)id);
                    }
                    dr.Close();
                }
                
            }
            // No Distinct is applied here, so the list holds one entry per row returned, in query
            // order.
            return cList;
        }

        /// <summary>
        /// Returns one page of index values for a property type, each with a document count and any
        /// sub-index values, plus the total number of index values. The query returns three tables:
        /// rows of index and sub-index values, a row with TotalNoOfIndexes, and per-value document
        /// counts.
        /// </summary>
        public IDAPagedIndexGroup SelectPagedIndexGroupWithAdditionalSearchCriteria(List<IDASearchCriteria> listCriteria, int userID, long securityBit,
                                                          IDADocumentPropertyType propType, int sortOrderDirection,
                                                          bool isCaseSensitive, bool getNodeIconData, bool isAsynch, EnumSqlInstalled enumSqlInstalled, long rowNumberStart, long rowNumberEnd,
                                                          string indexTypeValueFilter, bool indexTypeValueFilterStartsWithOnly, bool onlyGetIndexesWhichHaveDocuments, bool isRelational, List<int> relationalFiltersValueIds)
        {
            //Note: notice below that IndexList is gotten as dataset its divided into index and subindex level below
            PagedIndexSearchManager indexSearchManager = new PagedIndexSearchManager();
            // The row range, value filter, starts-with option, documents-only flag and relational
            // filter IDs are all handed to the query builder; paging is done by the SQL, not here.
            StringBuilder cCommand = indexSearchManager.GetPagedIndexValuesByIndexTypeIdAndAdditionalSearchCriteria(propType, listCriteria, userID, securityBit, propType.Type_ID, sortOrderDirection,
                                                                                                              propType.Type_Data_Type, isCaseSensitive, "British English", _Connection.Database, getNodeIconData, enumSqlInstalled,
                                                                                                              rowNumberStart, rowNumberEnd, indexTypeValueFilter, indexTypeValueFilterStartsWithOnly, onlyGetIndexesWhichHaveDocuments, isRelational, relationalFiltersValueIds);
            SqlCommand readCommand = new SqlCommand(cCommand.ToString());
            // Only this method checks listCriteria for null; a null list simply adds no date
            // parameters.
            if (listCriteria != null)
            {
                foreach (var criteria in listCriteria)
                {
                    if (!String.IsNullOrEmpty(criteria.Value) && ((criteria.Property_Data_Type == "DATETIME") || (criteria.Operator == "DATE=") || (criteria.Operator == "DATE>") || (criteria.Operator == "DATE>=") || (criteria.Operator == "DATE<") || (criteria.Operator == "DATE<=") || (criteria.Operator == "BETWEEN")))
                    {
                        DateTime dt = Convert.ToDateTime(criteria.Value);
                        SqlParameter cParameterDate = new SqlParameter("@Date" + criteria.LineId, dt);
                        readCommand.Parameters.Add(cParameterDate);
                        if (!String.IsNullOrEmpty(criteria.TextDateSearchEndValue))
                        {
                            dt = Convert.ToDateTime(criteria.TextDateSearchEndValue);
                            cParameterDate = new SqlParameter("@DateEnd" + criteria.LineId, dt);
                            readCommand.Parameters.Add(cParameterDate);
                        }
                    }
                }
            }

            DA_Data_Engine dae = null;
            if (_transManager.GetTransaction() != null)
                dae = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dae = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dae.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Property_Values_BySearchCriteraAndPropertyTypeID_WithJoinOperation_Command_Text);

            DAPagedIndexGroup cPagedIndexGroup = new DAPagedIndexGroup();
            cPagedIndexGroup.IndexList = new List<IDADocumentPropertyValueAndType>();
            // The whole result is loaded into a DataSet, so all three tables are in memory before
            // mapping starts.
            DataSet ds = dae.ReadRecordSet(readCommand);
            // Holds the ID of the last index item created, starting at 0 so the first non-zero ID
            // always starts a new item.
            int cPropValueIdLast = 0;
            // Setting Property_Value_ID as the primary key of the count table lets GetDocCount use
            // Rows.Find instead of scanning every row.
            ds.Tables[2].PrimaryKey = new DataColumn[] { ds.Tables[2].Columns["Property_Value_ID"] };
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                //Document Type Property Values

                //Create each index item ONLY ONCE
                //*Record in INDEX list *
                int propValueId = (int)DA_Utility.GetSqlInt32FromObject(dr["Property_Value_ID"], SqlInt32.Null);
                // Rows for one index value must be adjacent: a new item is created only when the
                // ID changes, so IDs 7, 7, 9 give two items, while 7, 9, 7 would give three.
                if (propValueId != cPropValueIdLast)
                {
                    cPropValueIdLast = propValueId;
                    DADocumentPropertyValueAndType cPropValue = ReadPropValueAndType(getNodeIconData, dr);

                    // The count comes from the third table by key; the item for value 7 gets the
                    // DocCount of the row whose Property_Value_ID is 7.
                    var docCount = GetDocCount(propValueId, ds.Tables[2]);                                                
                    cPropValue.X_DocCount = docCount;

                    cPagedIndexGroup.IndexList.Add(cPropValue);
                }

                //Create each SUB INDEX ITEM if exists
                SqlInt32 subPropValueID;
                // A non-null Sub_Property_Value_ID marks the row as also carrying a sub-index
                // value for the current index item.
                subPropValueID = DA_Utility.GetSqlInt32FromObject(dr["Sub_Property_Value_ID"], SqlInt32.Null);
                if (!subPropValueID.IsNull)
                {
                    //*Record in SUB INDEX list *
                    IDADocumentPropertyValueAndType cLastPropValue = cPagedIndexGroup.IndexList.Last();
                    // The sub value is attached to the last item added, which is the item for this
                    // row's index value because of the grouping above.
                    DADocumentPropertyValueAndType cSubPropValue = ReadSubPropValue(dr);
                    cLastPropValue.SubPropValues.Add(cSubPropValue);
                }
                
                                
            }
            
            // The total across all pages comes from the first row of the second table, read as
            // text and parsed, so it does not depend on how many rows this page holds.
            cPagedIndexGroup.TotalNoOfIndexes = int.Parse(ds.Tables[1].Rows[0]["TotalNoOfIndexes"].ToString());

            return cPagedIndexGroup;
        }

        /// <summary>
        /// Looks up the document count for one index value in the count table keyed by
        /// Property_Value_ID, passing 0 as the default when the row or value is absent.
        /// </summary>
        private SqlInt32 GetDocCount(int propValueId, DataTable table)
        {
            // Find needs the primary key set before the loop in
            // SelectPagedIndexGroupWithAdditionalSearchCriteria; it returns null when no row has
            // this key.
            var row = table.Rows.Find(propValueId);
            return DA_Utility.GetSqlInt32FromObject(row, "DocCount", 0);
        }

        /// <summary>
        /// Builds an index item from a DataRow: the common ID, display name and type columns, one
        /// typed value column chosen by the data type, and optional icon data.
        /// </summary>
        private static DADocumentPropertyValueAndType ReadPropValueAndType(bool getNodeIconData, DataRow row)
        {
            DADocumentPropertyValueAndType cPropValue = new DADocumentPropertyValueAndType();
            cPropValue.X_Value_ID = DA_Utility.GetSqlInt32FromObject(row["Property_Value_ID"], SqlInt32.Null);
            cPropValue.X_Value_Display_Name = DA_Utility.GetSqlStringFromObject(row["Property_Value_Display_Name"], SqlString.Null);
            cPropValue.X_Property_Type_ID = DA_Utility.GetSqlInt16FromObject(row["Property_Type_ID"], SqlInt16.Null);
            cPropValue.X_Type_Category_ID = DA_Utility.GetSqlByteFromObject(row["Property_Type_Category_ID"], SqlByte.Null);
            cPropValue.X_Type_Data_Type = DA_Utility.GetSqlStringFromObject(row["Property_Type_Data_Type"], SqlString.Null);
            cPropValue.X_Type_Display_Name = DA_Utility.GetSqlStringFromObject(row["Property_Type_Display_Name"], SqlString.Null);
            cPropValue.X_Type_System_Name = DA_Utility.GetSqlStringFromObject(row["Property_Type_System_Name"], SqlString.Null);

            // SqlString.Null.ToString() returns "Null", so a missing data type falls to default
            // and no typed value is read.
            switch (cPropValue.X_Type_Data_Type.ToString())
            {
                case "BIT":
                    cPropValue.X_Value_Bit = DA_Utility.GetSqlBooleanFromObject(row["Property_Value_Bit"], SqlBoolean.Null);
                    break;
                case "INT":
                    cPropValue.X_Value_Int = DA_Utility.GetSqlInt32FromObject(row["Property_Value_Int"], SqlInt32.Null);
                    break;
                case "BIGINT":
                    cPropValue.X_Value_BigInt = DA_Utility.GetSqlInt64FromObject(row["Property_Value_BigInt"], SqlInt64.Null);
                    break;
                case "DOUBLE":
                    cPropValue.X_Value_Double = DA_Utility.GetSqlDoubleFromObject(row["Property_Value_Double"], SqlDouble.Null);
                    break;
                case "DECIMAL":
                    cPropValue.X_Value_Decimal = DA_Utility.GetSqlDecimalFromObject(row["Property_Value_Decimal"], SqlDecimal.Null);
                    break;
                case "DATETIME":
                    cPropValue.X_Value_DateTime = DA_Utility.GetSqlDateTimeFromObject(row["Property_Value_DateTime"], SqlDateTime.Null);
                    break;
                // Any other data type keeps only the display name and type fields; no typed value
                // column is read.
                default:
                    break;

            }
            // The icon columns are read only when requested, since the query includes them only
            // when getNodeIconData is set.
            if (getNodeIconData)
            {
                cPropValue.X_IconSystemName = DA_Utility.GetSqlStringFromObject(row["Default_Node_System_Name"], SqlString.Null);
                SqlBytes iconDataBytes = DA_Utility.GetSqlBytesFromObject(row["Property_Value_Icon_Data"], null);
                // A null icon leaves X_IconData as the new object's initial value instead of
                // assigning null.
                if (iconDataBytes != null)
                {
                    cPropValue.X_IconData = iconDataBytes;
                }
            }
            return cPropValue;
        }

        /// <summary>
        /// Builds a sub-index item from the Sub_ prefixed columns of the same row as its parent.
        /// </summary>
        private static DADocumentPropertyValueAndType ReadSubPropValue(DataRow row)
        {
            //Note: for now assuming sub prop value display only
            DADocumentPropertyValueAndType cSubPropValue = new DADocumentPropertyValueAndType();
            // Only the ID, display name and type fields are copied; no typed value or icon is read
            // for sub values.
            cSubPropValue.X_Value_ID = DA_Utility.GetSqlInt32FromObject(row["Sub_Property_Value_ID"], SqlInt32.Null);
            cSubPropValue.X_Value_Display_Name = DA_Utility.GetSqlStringFromObject(row["Sub_Property_Value_Display_Name"], SqlString.Null);
            cSubPropValue.X_Property_Type_ID = DA_Utility.GetSqlInt16FromObject(row["Sub_Property_Type_ID"], SqlInt16.Null);
            cSubPropValue.X_Type_Category_ID = DA_Utility.GetSqlByteFromObject(row["Sub_Property_Type_Category_ID"], SqlByte.Null);
            cSubPropValue.X_Type_Data_Type = DA_Utility.GetSqlStringFromObject(row["Sub_Property_Type_Data_Type"], SqlString.Null);
            cSubPropValue.X_Type_Display_Name = DA_Utility.GetSqlStringFromObject(row["Sub_Property_Type_Display_Name"], SqlString.Null);
            cSubPropValue.X_Type_System_Name = DA_Utility.GetSqlStringFromObject(row["Sub_Property_Type_System_Name"], SqlString.Null);

            return cSubPropValue;
        }

        /// <summary>
        /// Returns one page of documents with their property values and the total number of
        /// matching documents. Rows arrive one per document and property, and consecutive rows with
        /// the same Document_ID are merged into one DADocumentInfo.
        /// </summary>
        public IDAPagedDocumentGroup SelectPagedDocumentGroupBySearchCriteria(List<IDASearchCriteria> criterias, int userId, long securityBit,
                                                                                       bool isShowAllVersions,
                                                                                       IDADocumentPropertyType propType, int sortOrder, bool isCaseSensitive, bool isAsynch,
                                                                                       EnumSqlInstalled enumSqlInstalled, List<int> propTypeIdList, long rowNumberStart, long rowNumberEnd,bool isactivedocs)
        {
            PagedDocumentSearchManager pagedDocumentsAndPropertyValuesQuery = new PagedDocumentSearchManager();
            // The row range, property type list and isactivedocs go into the query, which does the
            // paging.
            StringBuilder cCommand = pagedDocumentsAndPropertyValuesQuery.GetPagedDocumentsAndPropValuesQuery(criterias, userId, securityBit,
                                                                                      isShowAllVersions, propType.Type_ID, sortOrder, propType.Type_Data_Type, isCaseSensitive, true, 
                                                                                      "British English", 
                                                                                      _Connection.Database, enumSqlInstalled, false, propTypeIdList, rowNumberStart, rowNumberEnd, isactivedocs);
            SqlCommand readCommand = new SqlCommand(cCommand.ToString());

            foreach (var criteria in criterias)
            {
                if (!String.IsNullOrEmpty(criteria.Value) && ((criteria.Property_Data_Type == "DATETIME") || (criteria.Operator == "DATE=") || (criteria.Operator == "DATE>") || (criteria.Operator == "DATE>=") || (criteria.Operator == "DATE<") || (criteria.Operator == "DATE<=") || (criteria.Operator == "BETWEEN")))
                {
                    DateTime dt = Convert.ToDateTime(criteria.Value);
                    // Named by LineId, matching the convention of the query builder used here.
                    SqlParameter cParameterDate = new SqlParameter("@Date" + criteria.LineId, dt);
                    readCommand.Parameters.Add(cParameterDate);
                    if (!String.IsNullOrEmpty(criteria.TextDateSearchEndValue))
                    {
                        dt = Convert.ToDateTime(criteria.TextDateSearchEndValue);
                        cParameterDate = new SqlParameter("@DateEnd" + criteria.LineId, dt);
                        readCommand.Parameters.Add(cParameterDate);
                    }
                }
            }

            DA_Data_Engine dae = null;
            if (_transManager.GetTransaction() != null)
                dae = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dae = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dae.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text);

            DAPagedDocumentGroup pg = new DAPagedDocumentGroup();
            pg.X_Documents = new List<IDADocumentInfo>();
            // This method always reads synchronously; isAsynch is passed in but not used in the
            // read.
            using (SqlDataReader dr = dae.Read_Record_Item(readCommand))
            {
                if (dr == null) return null;
                // Starts at 0 so the first row with a non-zero Document_ID creates the first
                // document.
                int cDocIdLast = 0;
                // This placeholder is replaced as soon as the first row's Document_ID differs from
                // 0.
                DADocumentInfo cDocInfo = new DADocumentInfo();
                while (dae.Read(dr))
                {
                    // TotalNoOfDocuments is repeated on every row, so each row overwrites it with
                    // the same total for the whole result, not the page.
                    pg.TotalNoOfDocuments = (int)DA_Utility.GetSqlInt32FromDataReader(dr, "TotalNoOfDocuments", SqlInt32.Null);

                    // As with index values, rows for one document must be adjacent; a change of ID
                    // starts a new DADocumentInfo, so IDs 12, 12, 15 give two documents.
                    if (cDocIdLast != DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null))
                    {
                        cDocInfo = new DADocumentInfo();
                        cDocInfo.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dr, "Document_ID", SqlInt32.Null);
                        pg.X_Documents.Add(cDocInfo);
                    }

                    // Every row contributes one property value to the current document, so a
                    // document with three selected properties has three rows.
                    DADocumentPropertyValueAndType cPropValue = ReadPropValueAndType(dr);
                    if (cPropValue != null)
                    {
                        cDocInfo.PropValueAndTypeFromDataLayer.Add(cPropValue);
                    }

                    // Remembering the current document's ID lets the next row decide whether it
                    // continues this document.
                    cDocIdLast = cDocInfo.Document_ID;
                }
                dr.Close();
                // An empty result still returns the group with an empty document list and
                // TotalNoOfDocuments left at its initial value.
                return pg;
            }
            
        }

    }
}
