/*
 * Reads document-related data from SQL Server and deletes document property types: group node
 * icons, property value icons, property value lists and single values, and property types. Each
 * method gets a prepared SqlCommand from DA_Data_Access_Command by enum value, binds its
 * parameters, and builds a DA_Data_Engine. That engine joins the transaction held by _transManager
 * when one exists, or else works from _Connection_String and _Command_Timeout_Seconds. The reader
 * is then consumed inside a using block. Property value rows become objects through the shared
 * helpers ReadPropValue and ReadPropValueAndType, while property type rows are mapped inline and
 * kept only when IsValid_Read holds. A null reader gives null back; list methods otherwise return
 * a possibly empty list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZendaRex.Helper;
using MeltaRex.Data.MsSql.Helpers;
using log4net;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : MeltaRex.DataInterface.Managers.IDAManager
    {
        #region Document Group

        #region Document Group Node Icon

        /// <summary>
        /// Returns the icon of a group node, or null when the engine hands back no reader or the
        /// query yields no rows. Only the first row is mapped; any further rows are ignored.
        /// </summary>
        public DataInterface.Objects.IDADocumentGroupNodeIcon Read_Document_Group_Node_Icon_By_NodeId(long nodeId, int bufferSize)
        {
            // Get_Command supplies the command text and type for the enum value, so this method
            // only has to add parameters.
            SqlCommand command_Read_Item = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Group_Node_Icon_By_NodeId);


            // When _transManager holds a transaction, the engine is built on it so the read runs
            // inside that transaction. Otherwise a separate engine is made from the connection
            // string and command timeout. The same choice is repeated in every method below.
            DA_Data_Engine dataEngine_Read_Item = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read_Item = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read_Item = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // @NodeID is the only parameter the command receives.
            command_Read_Item.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeId;


            using (SqlDataReader dataReader = dataEngine_Read_Item.Read_Record_Item(command_Read_Item))
            {
                // A null reader is treated as "nothing found" and ends the call with null before
                // any Read.
                if (dataReader == null)
                {
                    return null;
                }

                //Move to the first record
                dataReader.Read();

                //Make sure there is data
                if (!dataReader.HasRows)
                    return null;

                // By this point Read has moved to the first row and HasRows confirmed there is
                // one, so the getters below read that row's columns.
                DADocumentGroupNodeIcon dAGroupNodeIcon = new DADocumentGroupNodeIcon();


                // Node_ID is read as SqlInt32 with SqlInt32.Null as the fallback and cast to int
                // for the icon object.
                dAGroupNodeIcon.X_Node_ID = (int)DA_Utility.GetSqlInt32FromDataReader(dataReader, "Node_ID", System.Data.SqlTypes.SqlInt32.Null);

                // The icon bytes are fetched as SqlBytes with SqlBytes.Null as fallback; only
                // their Stream is stored, further down.
                System.Data.SqlTypes.SqlBytes sqlValues = DA_Utility.GetSqlBytesFromDataReader(dataReader, "Node_Icon_Data", System.Data.SqlTypes.SqlBytes.Null);
                // Default_Node_System_Name falls back to an empty string rather than SQL null when
                // the column gives no value.
                dAGroupNodeIcon.X_Default_Node_System_Name =
                    DA_Utility.GetSqlStringFromDataReader(dataReader, "Default_Node_System_Name", "");



                // The icon data is handed over as the Stream of the SqlBytes read above, not as a
                // byte array.
                dAGroupNodeIcon.X_Node_Icon_Data = sqlValues.Stream;

                // Returning inside the using block disposes the reader as the method exits.
                return dAGroupNodeIcon;
            }
        }

        #endregion
        #endregion

        #region Document

        #region Document Property Value Icon

        /// <summary>
        /// Same pattern as the group node icon read, for a property value icon. The id is bound as
        /// BigInt, and null is returned for no reader or no rows.
        /// </summary>
        public DataInterface.Objects.IDADocumentPropertyValueIcon Read_Document_Propert_Value_Icon_By_ValueId(long valueId, int bufferSize)
        {
            // The command enum selects the property value icon query; its single parameter is
            // @ValueId.
            SqlCommand command_Read_Item = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Property_Value_Icon_By_ValueId);


            // Engine choice follows the active transaction, if any, as in every method here.
            DA_Data_Engine dataEngine_Read_Item = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read_Item = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read_Item = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // valueId is bound as BigInt, matching its long type.
            command_Read_Item.Parameters.Add("@ValueId", SqlDbType.BigInt).Value = valueId;


            // The reader is disposed by the using block on every return path, including the early
            // null returns.
            using (SqlDataReader dataReader = dataEngine_Read_Item.Read_Record_Item(command_Read_Item))
            {
                // No reader means no data; the method returns null without touching the icon
                // object.
                if (dataReader == null)
                {
                    return null;
                }

                //Move to the first record
                dataReader.Read();

                //Make sure there is data
                if (!dataReader.HasRows)
                    return null;

                // Filled from the first row only, after the Read and HasRows checks above.
                DADocumentPropertyValueIcon dAPropertyValueIcon = new DADocumentPropertyValueIcon();


                // Property_Value_ID is read as SqlInt32 with a Null fallback and cast to int.
                dAPropertyValueIcon.X_Value_ID = (int)DA_Utility.GetSqlInt32FromDataReader(dataReader, "Property_Value_ID", System.Data.SqlTypes.SqlInt32.Null);

                // Property_Value_Icon_Data is fetched as SqlBytes; its Stream becomes the icon
                // data below.
                System.Data.SqlTypes.SqlBytes sqlValues = DA_Utility.GetSqlBytesFromDataReader(dataReader, "Property_Value_Icon_Data", System.Data.SqlTypes.SqlBytes.Null);
                // Default_Node_System_Name uses an empty string as its fallback, as in the node
                // icon read.
                dAPropertyValueIcon.X_Default_Node_System_Name =
                    DA_Utility.GetSqlStringFromDataReader(dataReader, "Default_Node_System_Name", "");



                // The icon object keeps the Stream of the SqlBytes value read above.
                dAPropertyValueIcon.X_Value_Icon_Data = sqlValues.Stream;

                // Close here is followed by Dispose from the using block, and closing an already
                // closed reader has no further effect.
                dataReader.Close();

                // The filled icon object goes back to the caller.
                return dAPropertyValueIcon;
            }
        }

        #endregion

        #region Document Property Value

        /// <summary>
        /// Description : Reads the property values of a document.
        /// Requirements: Behavior is invoked by programmatic internal use. Returns DADocumentPropertyValue objects.
        /// </summary>
        /// <param name="documentID">A documentID data parameter.</param>
        /// <param name="staticType">A staticType data parameter.</param>
        /// <returns>Returns a DADocumentPropertyValue List</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, int staticType)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByDocumentID);

            // documentID is bound to an Int parameter named @DocumentID.
            command_Select.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // staticType is passed through unchanged as @StaticType.
            command_Select.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            // @CategoryID is sent as SQL NULL. This lets this overload share the same command as
            // the category overload below, which binds a real category id.
            command_Select.Parameters.Add("@CategoryID", SqlDbType.Int).Value = System.DBNull.Value;


            // The engine joins the current transaction when there is one; otherwise it uses its
            // own connection settings.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Read_Record_Item runs the command and returns the reader, or null.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Callers must tell null (no reader) apart from an empty list (reader with no
                    // rows).
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValue> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValue>();

                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyValue dADocumentPropertyValue = ReadPropValue(dataReader);
                    // ReadPropValue can return null for a row, and such rows are skipped, so the
                    // list can be shorter than the row count.
                    if (dADocumentPropertyValue != null)
                        DAPropertyValueList.Add(dADocumentPropertyValue);
                }

                //Close list
                dataReader.Close();

                // The list holds one entry per row that ReadPropValue accepted, in the order the
                // command returned them.
                return DAPropertyValueList;
            }
        }
        /// <summary>
        /// Description : Reads the property values of a document within a category.
        /// Requirements: Behavior is invoked by programmatic internal use. Returns DADocumentPropertyValue objects.
        /// </summary>
        /// <param name="documentID">A documentID data parameter.</param>
        /// <param name="staticType">A staticType data parameter.</param>
        /// <param name="categoryID">A categoryID data parameter.</param>
        /// <returns>Returns a DADocumentPropertyValue List</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValue> Select_Document_Property_Value_List_ByDocumentID(long documentID, int staticType, int categoryID)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByDocumentID);

            // Same command as the two-argument overload; the only difference is the bound category
            // id at @CategoryID.
            command_Select.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // @StaticType is passed through as given.
            command_Select.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            // A real category id is bound here, where the other overload sends SQL NULL.
            command_Select.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;

            // Transaction-aware engine choice, as elsewhere in the class.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The using block disposes the reader on all exits.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader gives null, not an empty list.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValue> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValue>();

                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyValue dADocumentPropertyValue = ReadPropValue(dataReader);
                    // Rows that ReadPropValue rejects with null are dropped.
                    if (dADocumentPropertyValue != null)
                        DAPropertyValueList.Add(dADocumentPropertyValue);
                }
                //Close list
                dataReader.Close();


                // May be empty when no rows were returned or none were accepted.
                return DAPropertyValueList;
            }
        }

        /// <summary>
        /// Like Select_Document_Property_Value_List_ByDocumentID(documentID, staticType), but uses
        /// the value-and-type command. Each row becomes a DADocumentPropertyValueAndType object via
        /// ReadPropValueAndType.
        /// </summary>
        public List<DataInterface.Objects.IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, int staticType)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_List_ByDocumentID);


            // Parameters mirror the value-only overload: document id and static type.
            command_Select.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // @StaticType is bound as Int.
            command_Select.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            // SQL NULL for @CategoryID, as in the value-only overload without a category.
            command_Select.Parameters.Add("@CategoryID", SqlDbType.Int).Value = System.DBNull.Value;


            // Runs inside the active transaction when one exists.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader is disposed by the using block.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader yields null rather than an empty list.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValueAndType> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValueAndType>();

                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyValueAndType dADocumentPropertyValueAndType = ReadPropValueAndType(dataReader);
                    // ReadPropValueAndType returning null causes the row to be skipped.
                    if (dADocumentPropertyValueAndType != null)
                        DAPropertyValueList.Add(dADocumentPropertyValueAndType);
                }
                //Close list
                dataReader.Close();

                // Returned list may be empty.
                return DAPropertyValueList;
            }
        }
        /// <summary>
        /// Description : Reads the property values with their types of a document within a category.
        /// Requirements: Behavior is invoked by programmatic internal use. Returns DADocumentPropertyValueAndType objects.
        /// </summary>
        /// <param name="documentID">A documentID data parameter.</param>
        /// <param name="staticType">A staticType data parameter.</param>
        /// <param name="categoryID">A categoryID data parameter.</param>
        /// <returns>Returns a DADocumentPropertyValueAndType List</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByDocumentID(long documentID, int staticType, int categoryID)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_List_ByDocumentID);

            // Category overload of the value-and-type read; same command as the two-argument
            // version.
            command_Select.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // @StaticType passed unchanged.
            command_Select.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;
            // The category id is bound as an Int value here instead of SQL NULL.
            command_Select.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;

            // Engine joins the current transaction if there is one.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader is scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader returns null to the caller.
                    return null;
                }
                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValueAndType> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValueAndType>();

                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyValueAndType dADocumentPropertyValueAndType = ReadPropValueAndType(dataReader);
                    // Null results from ReadPropValueAndType are skipped.
                    if (dADocumentPropertyValueAndType != null)
                        DAPropertyValueList.Add(dADocumentPropertyValueAndType);
                }

                //Close list
                dataReader.Close();

                // Returned list may be empty.
                return DAPropertyValueList;
            }
        }
        /// <summary>
        /// Returns a list of DADocumentPropertyValue objects.
        /// </summary>
        /// <returns>Returns the property values of a type as DADocumentPropertyValue objects.</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValue> Select_Document_Property_Value_List_ByTypeID(int typeID)
        {
            // Unlike the other list reads, this one runs through the engine's _Asynch read pair.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByTypeID);
            // The type id is bound as SmallInt here, although the parameter is an int.
            command_Read.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = typeID;

            // Engine built on the active transaction or on the connection settings.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The engine is registered under the command enum with AddDataEngineToRunningList
            // before Read_Record_Item_Asynch is called. No other method here makes this call.
            dataEngine_Read.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByTypeID);

            // Read_Record_Item_Asynch returns the reader, or null, and the rows are then pulled
            // with Read_Asynch.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item_Asynch(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader returns null.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValue> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValue>();

                //Read Data
                while (dataEngine_Read.Read_Asynch(dataReader))
                {
                    // Each row goes through ReadPropValue, and rows that map to null are dropped.
                    DADocumentPropertyValue dADocumentPropertyValue = ReadPropValue(dataReader);
                    if (dADocumentPropertyValue != null)
                        DAPropertyValueList.Add(dADocumentPropertyValue);
                }

                //Close list
                dataReader.Close();

                // List of accepted values for the type, possibly empty.
                return DAPropertyValueList;
            }
        }


        /// <summary>
        /// Returns a list of DADocumentPropertyValue objects.
        /// </summary>
        /// <returns>Returns the property values of a category as DADocumentPropertyValue objects.</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValue> Select_Document_Property_Value_List_ByCategoryID(int categoryID)
        {
            // Synchronous list read of all property values in one category.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByCategoryID);

            // @CategoryID is the command's only parameter.
            command_Read.Parameters.Add("@CategoryID", SqlDbType.Int).Value = categoryID;


            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader is disposed by the using block.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader yields null.
                    return null;
                }



                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValue> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValue>();

                //Read Data
                while (dataEngine_Read.Read(dataReader))
                {
                    // Null results from ReadPropValue are not added.
                    DADocumentPropertyValue dADocumentPropertyValue = ReadPropValue(dataReader);
                    if (dADocumentPropertyValue != null)
                        DAPropertyValueList.Add(dADocumentPropertyValue);
                }

                //Close list
                dataReader.Close();

                // Returned list may be empty.
                return DAPropertyValueList;
            }
        }


        /// <summary>
        /// Returns a list of DADocumentPropertyValueAndType objects.
        /// </summary>
        /// <returns>Returns the property values of a type as DADocumentPropertyValueAndType objects.</returns>
        public List<DataInterface.Objects.IDADocumentPropertyValueAndType> Select_Document_Property_Value_And_Type_List_ByTypeID(int typeID)
        {
            // The value-and-type list for a property type is built by delegating the reading to
            // ReadPropValues.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_List_ByTypeID);
            // @TypeID is bound as Int, while the value-only read by type uses SmallInt.
            command_Read.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            // ReadPropValues returns null when no reader comes back, otherwise a possibly empty
            // list.
            return ReadPropValues(command_Read);
        }

        /// <summary>
        /// Returns a list of DADocumentPropertyValueAndType objects.
        /// </summary>
        /// <returns>Returns the rows read by the command as DADocumentPropertyValueAndType objects.</returns>
        private List<DataInterface.Objects.IDADocumentPropertyValueAndType> ReadPropValues(SqlCommand command)
        {
            // Runs any already-parameterised command and maps its rows with ReadPropValueAndType.
            // The caller is responsible for choosing the command and adding its parameters.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The command passed in is executed as is; no parameters are added here.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader yields null.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyValueAndType> DAPropertyValueList = new List<DataInterface.Objects.IDADocumentPropertyValueAndType>();

                //Read Data
                while (dataEngine_Read.Read(dataReader))
                {
                    // Each row goes through ReadPropValueAndType.
                    DADocumentPropertyValueAndType dADocumentPropertyValueAndType = ReadPropValueAndType(dataReader);
                    // Rows mapped to null are skipped.
                    if (dADocumentPropertyValueAndType != null)
                        DAPropertyValueList.Add(dADocumentPropertyValueAndType);
                }

                //Close list
                dataReader.Close();

                // List of accepted rows in reader order.
                return DAPropertyValueList;
            }
        }



        #endregion

        #region Document Property Type


        /// <summary>
        /// Description : Reads the property types of a document.
        /// Requirements: Behavior is invoked by programmatic internal use. Returns DADocumentPropertyType objects.
        /// </summary>
        /// <param name="documentID">A documentID data parameter.</param>
        /// <param name="staticType">A staticType data parameter.</param>
        /// <returns>Returns a DADocumentPropertyType List</returns>
        public List<DataInterface.Objects.IDADocumentPropertyType> Select_Document_Property_Type_List_ByDocumentID(long documentID, int staticType)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_ByDocumentID);

            // The type query takes no @CategoryID parameter, unlike the value reads by document.
            command_Select.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // @StaticType is passed through unchanged.
            command_Select.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;

            // Engine joins the active transaction when present.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader gives null, as opposed to an empty list.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyType> DAPropertyTypeList = new List<DataInterface.Objects.IDADocumentPropertyType>();

                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyType dADocumentPropertyType = new DADocumentPropertyType();
                    // The type id is read as SqlInt16 with a Null fallback. The string columns
                    // below fall back to SqlString.Null when absent or null.
                    dADocumentPropertyType.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Property_Type_ID", System.Data.SqlTypes.SqlInt16.Null);
                    dADocumentPropertyType.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_System_Name", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Display_Name", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Description", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Data_Type", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Format_String", System.Data.SqlTypes.SqlString.Null);

                    dADocumentPropertyType.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Order_Type", System.Data.SqlTypes.SqlString.Null);
                    // Property_Type_Static falls back to False rather than SQL null.
                    dADocumentPropertyType.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dataReader, "Property_Type_Static", System.Data.SqlTypes.SqlBoolean.False);

                    // Ordering is read as SqlInt32 with a Null fallback.
                    dADocumentPropertyType.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Property_Type_Ordering", System.Data.SqlTypes.SqlInt32.Null);
                    // The category id column is read as SqlByte.
                    dADocumentPropertyType.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dataReader, "Property_Type_Category_ID", System.Data.SqlTypes.SqlByte.Null);



                    //Check Valid Read
                    if (dADocumentPropertyType.IsValid_Read)
                    {
                        // Only objects whose IsValid_Read is true are added; other rows are
                        // dropped without notice.
                        DAPropertyTypeList.Add(dADocumentPropertyType);
                    }
                }

                dataReader.Close();

                // Valid property types in reader order, possibly none.
                return DAPropertyTypeList;
            }
        }

        /// <summary>
        /// Description : Reads the property types related to a primary property type.
        /// Requirements: Behavior is invoked by programmatic internal use. Returns DADocumentPropertyType objects.
        /// </summary>
        /// <param name="typeID">A typeID data parameter.</param>
        /// <returns>Returns a DADocumentPropertyType List</returns>
        public List<DataInterface.Objects.IDADocumentPropertyType> Select_Related_Document_Property_Type_List_ByPrimaryTypeID(int typeID)
        {
            //Make Call
            SqlCommand command_Select = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Related_Document_Property_Type_List_ByPrimaryTypeID);

            // The parameter name here is lower-case @typeID, unlike the @TypeID used by the other
            // type commands.
            command_Select.Parameters.Add("@typeID", SqlDbType.Int).Value = typeID;

            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Select = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Select = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Select = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Select.Read_Record_Item(command_Select))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader returns null.
                    return null;
                }

                //Prepare Return List
                List<DataInterface.Objects.IDADocumentPropertyType> DAPropertyTypeList = new List<DataInterface.Objects.IDADocumentPropertyType>();
                
                //Read Data
                while (dataEngine_Select.Read(dataReader))
                {
                    //Add data
                    DADocumentPropertyType dADocumentPropertyType = new DADocumentPropertyType();
                    // Column mapping is identical to
                    // Select_Document_Property_Type_List_ByDocumentID, with the same fallbacks.
                    dADocumentPropertyType.X_Type_ID = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Property_Type_ID", System.Data.SqlTypes.SqlInt16.Null);
                    dADocumentPropertyType.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_System_Name", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Display_Name", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Description = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Description", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Data_Type", System.Data.SqlTypes.SqlString.Null);
                    dADocumentPropertyType.X_Type_Format_String = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Format_String", System.Data.SqlTypes.SqlString.Null);

                    dADocumentPropertyType.X_Type_Order_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Property_Type_Order_Type", System.Data.SqlTypes.SqlString.Null);
                    // A missing static flag becomes False.
                    dADocumentPropertyType.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(dataReader, "Property_Type_Static", System.Data.SqlTypes.SqlBoolean.False);

                    dADocumentPropertyType.X_Type_Ordering = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Property_Type_Ordering", System.Data.SqlTypes.SqlInt32.Null);
                    // Category id read as SqlByte with a Null fallback.
                    dADocumentPropertyType.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(dataReader, "Property_Type_Category_ID", System.Data.SqlTypes.SqlByte.Null);



                    //Check Valid Read
                    if (dADocumentPropertyType.IsValid_Read == true)
                        DAPropertyTypeList.Add(dADocumentPropertyType);
                }

                dataReader.Close();
                // Only rows with IsValid_Read true are in the list.
                return DAPropertyTypeList;
            }
        }


        /// <summary>
        /// Deletes a document property type.
        /// </summary>
        /// <param name="typeID">A typeID data parameter.</param>
        /// <returns>Returns true for success and false for failure.</returns>
        public bool Delete_Document_Property_Type_ByID(int typeID)
        {
            // Zero or negative ids are rejected with false before any command is built or sent.
            if (typeID <= 0)
            {
                return false;
            }

            //Configure Command
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Property_Type);
            // @TypeID carries the id to the delete command.
            command_Read.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;

            //Execute Command
            DA_Data_Engine dataEngine_Read = null;
            // The delete runs inside the current transaction if there is one, so it is committed
            // or rolled back with it.
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Success means at least one row was affected. An id of 7 that matches no row
            // therefore returns false, just like a rejected id.
            if (dataEngine_Read.ExecuteNonQuery(command_Read) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Returns an DADocumentPropertyValue object.
        /// </summary>
        /// <param name="valueID">The property value ID.</param>
        /// <returns>Returns an DADocumentPropertyValue object if exists otherwise it returns null.</returns>
        public DataInterface.Objects.IDADocumentPropertyValue Read_Document_Property_Value_ByID(long valueID)
        {
            // Single value by id, bound as BigInt to @ValueID.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByID);
            command_Read.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueID;

            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader yields null.
                    return null;
                }
                // A false Read means the query returned no rows, so the method returns null.
                if (dataReader.Read() == false)
                {
                    //Close list
                    dataReader.Close();
                    return null;
                }

                // Only the first row is mapped; any additional rows are not read.
                DADocumentPropertyValue dADocumentPropertyValue = ReadPropValue(dataReader);

                
                dataReader.Close();

                // ReadPropValue may yield null, and that null is passed on unchanged.
                if (dADocumentPropertyValue != null)
                {
                    return dADocumentPropertyValue;
                }

                return null;
            }
        }



        /// <summary>
        /// Returns an DADocumentPropertyValue object.
        /// </summary>
        /// <param name="typeID">The property type ID.</param>
        /// <returns>Returns an DADocumentPropertyValue object if exists otherwise it returns null.</returns>
        public DataInterface.Objects.IDADocumentPropertyValue Read_Document_Property_Value_ByDisplayName(int typeID, string valueDisplayName, bool isCaseSensitive)
        {
            // Looks up a value by property type and display name. The case flag is sent to the
            // command, so any case handling happens on the server.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByDisplayName);
            command_Read.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            // The display name is bound as NVarChar with a size of 400.
            command_Read.Parameters.Add("@ValueDisplayName", SqlDbType.NVarChar, 400).Value = valueDisplayName;
            // isCaseSensitive is sent as a Bit.
            command_Read.Parameters.Add("@IsCaseSensitive", SqlDbType.Bit).Value = isCaseSensitive;

            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                       // Null reader yields null.
                       return null;
                }
                // Starts as null, so the method returns null when there are no rows.
                DADocumentPropertyValue dADocumentPropertyValue = null;

                // HasRows is checked before any Read here, instead of testing the result of Read
                // as the id lookup does; only the first row is then mapped.
                if (dataReader.HasRows)
                {
                    dataEngine_Read.Read(dataReader);
                    //Read Data
                    
                    dADocumentPropertyValue = ReadPropValue(dataReader);
                }

                // Closed before returning; the using block disposes it afterwards as well.
                dataReader.Close();

                // Either the mapped first row or null.
                return dADocumentPropertyValue;
            }
        }
        /// <summary>
        /// Returns an DADocumentPropertyValue object.
        /// </summary>
        /// <param name="typeID">The property type ID.</param>
        /// <returns>Returns an DADocumentPropertyValue object if exists otherwise it returns null.</returns>
        public DataInterface.Objects.IDADocumentPropertyValue Read_Document_Property_Value_ByDateTime(int typeID, DateTime? dateTime)
        {
            // Looks up a value by property type and a date, which may be null.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByDateTime);
            command_Read.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            // The parameter is added without a value, and one of the two branches below sets it.
            command_Read.Parameters.Add("@DateTime", SqlDbType.DateTime);
            //Support for null dates
            if (dateTime == null)
            {
                // A null DateTime? is sent as DBNull.Value so the command receives SQL NULL.
                command_Read.Parameters["@DateTime"].Value = System.DBNull.Value;
            }
            else
            {
                // A non-null date is assigned as given.
                command_Read.Parameters["@DateTime"].Value = dateTime;
            }



            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);


            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                    return null;
                }
                // No row means null is returned after closing the reader.
                if (dataReader.Read() == false)
                {
                    //Close list
                    dataReader.Close();
                    return null;
                }

                // Only the first row is mapped.
                DADocumentPropertyValue dAPropertyValue = ReadPropValue(dataReader);

                
                dataReader.Close();


                // Unlike Read_Document_Property_Value_ByID, this method also requires IsValid_Read
                // before returning the value.
                if (dAPropertyValue != null && dAPropertyValue.IsValid_Read == true)
                {
                    return dAPropertyValue;
                }

                return null;
            }
        }



        /// <summary>
        /// Returns an DADocumentPropertyValueAndType object.
        /// </summary>
        /// <param name="typeID">The property type ID.</param>
        /// <returns>Returns an DADocumentPropertyValueAndType object if exists otherwise it returns null.</returns>
        public DataInterface.Objects.IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID, string valueDisplayName, bool ignoreCase)
        {
            // Looks up a value and its type by display name. The command receives an ignore-case
            // flag and may return several candidate rows.
            SqlCommand command_Read = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDisplayName_WithCaseSensitivity);
            command_Read.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            // The display name is bound as NVarChar with a size of 400, as in the value-only
            // lookup.
            command_Read.Parameters.Add("@ValueDisplayName", SqlDbType.NVarChar, 400).Value = valueDisplayName;
            // ignoreCase is sent as a Bit named @IgnoreCase.
            command_Read.Parameters.Add("@IgnoreCase", SqlDbType.Bit).Value = ignoreCase;

            // Transaction-aware engine choice.
            DA_Data_Engine dataEngine_Read = null;
            if (_transManager.GetTransaction() != null)
                dataEngine_Read = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine_Read = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Collects every accepted row so an exact match can be picked after reading.
            List<DataInterface.Objects.IDADocumentPropertyValueAndType> candidates = new List<DataInterface.Objects.IDADocumentPropertyValueAndType>();
            // Reader scoped to the using block.
            using (SqlDataReader dataReader = dataEngine_Read.Read_Record_Item(command_Read))
            {
                //Test if data found
                if (dataReader == null)
                {
                    // Null reader yields null.
                    return null;
                }

                // All rows are read, not only the first, so that every candidate is considered.
                while (dataEngine_Read.Read(dataReader))
                {
                    DADocumentPropertyValueAndType valueAndType = new DADocumentPropertyValueAndType();

                    valueAndType = ReadPropValueAndType(dataReader);
                    // Rows that ReadPropValueAndType maps to null are skipped.
                    if (valueAndType != null)
                    { 
                        candidates.Add(valueAndType); }
                    else
                        continue;
                }

                dataReader.Close();
                // No accepted rows means null.
                if (candidates.Count == 0)
                {
                    return null;
                }

                // C# string == is ordinal and case-sensitive. For a search of "Red" that returned
                // candidates "RED" then "Red", this returns "Red" even though it came second.
                DataInterface.Objects.IDADocumentPropertyValueAndType finalValue = candidates.Find(val => val.Value_Display_Name == valueDisplayName);
                if (finalValue != null)
                {
                    return finalValue;
                }

                // When no candidate matches exactly, for example only "RED" for "Red", the first
                // candidate in reader order is returned.
                return candidates[0];
            }
        }

        #endregion
        #endregion
    }
}
