/*
 * Reads lookup lists, folder nodes, user records and single values from SQL Server, and writes
 * security-access and database-version changes, as one part of DAManager. Every method takes the
 * same path: it gets a prepared SqlCommand by its command enum, or wraps raw script text, and
 * binds typed parameters. It then builds a DA_Data_Engine and runs either a reader or a non-query.
 * The engine is tied to the transaction from _transManager when one is open, so calls made inside
 * it join that work; otherwise the engine uses _Connection_String and _Command_Timeout_Seconds.
 * The list readers map each row through DA_Utility helpers and return null, not an empty list,
 * when the engine gives back no reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        /// <summary>
        /// Returns one (category ID, category name) pair per row, in the order the command yields
        /// them. A null reader gives null, and zero rows give an empty list.
        /// </summary>
        public List<KeyValuePair<byte, string>> Select_Document_Property_Type_Category_List()
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_Category_List);

            DA_Data_Engine dataEngine = null;
            // Joining the open transaction keeps this read in the same unit of work as pending
            // writes. Without a transaction the engine works from the connection string and
            // timeout instead.
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand))
            {
                // A null reader is passed back as null, so callers can tell a failed read from an
                // empty list.
                if (reader == null)
                {
                    return null;
                }
                
                List<KeyValuePair<byte, string>> retVal = new List<KeyValuePair<byte, string>>();
                while (dataEngine.Read(reader))
                {
                    // The ID helper is given SqlByte.Null as its fallback, and reading .Value on a
                    // null SqlByte throws SqlNullValueException, so every row must carry a
                    // category ID.
                    KeyValuePair<byte, string> _Retrieved_Item = new KeyValuePair<byte, string>(DA_Utility.GetSqlByteFromDataReader(reader, "Property_Type_Category_ID", SqlByte.Null).Value, DA_Utility.GetSqlStringFromDataReader(reader, "Property_Type_Category_Name", null).ToString());
                    retVal.Add(_Retrieved_Item);
                }
                reader.Close();
                return retVal;
            }
        }

        /// <summary>
        /// Returns the folder nodes of one tree under a parent, for a user and access bit, dropping
        /// rows whose IsValid_Read is false. isAsynch picks the engine's asynchronous read path.
        /// Both branches map the same columns in the same way, so a column change must be made in
        /// both.
        /// </summary>
        public List<IDADocumentGroupNode> Select_Folder_List(int userID, int treeID, long? parentNodeID, long bitValue, bool isAsynch)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Folder_List);
            // The check bit is a long and is bound as BigInt, as the security methods bind
            // @CheckBit.
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = bitValue;
            // @UserID is SmallInt and @TreeID is TinyInt, so userID must fit in -32768..32767 and
            // treeID in 0..255, or the conversion fails when the command runs.
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            // A null parentNodeID is bound as DBNull.Value, because a parameter whose Value is
            // null is not sent as SQL NULL.
            if (!parentNodeID.HasValue)
            {
                sqlCommand.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = DBNull.Value;
            }
            else
            {
                // parentNodeID is a long but is bound as Int, so it must fit in 32 bits.
                sqlCommand.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = parentNodeID;
            }

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            //add data engine to running list
            dataEngine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Folder_List);

            if (isAsynch)
            {
                using (SqlDataReader reader = dataEngine.Read_Record_Item_Asynch(sqlCommand))
                {
                    if (reader == null)
                    {
                        return null;
                    }
                    List<IDADocumentGroupNode> retVal = new List<IDADocumentGroupNode>();
                    // Read_Asynch is paired with the reader from Read_Record_Item_Asynch, and the
                    // synchronous branch below pairs Read with Read_Record_Item.
                    while (dataEngine.Read_Asynch(reader))
                    {
                        DADocumentGroupNode _Retrieved_Item = new DADocumentGroupNode();
                        _Retrieved_Item.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_ID", SqlInt32.Null);
                        _Retrieved_Item.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_System_Name", SqlString.Null);
                        _Retrieved_Item.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_Display_Name", SqlString.Null);
                        _Retrieved_Item.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(reader, "Tree_ID", SqlByte.Null);
                        _Retrieved_Item.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Parent_Node_ID", SqlInt32.Null);
                        _Retrieved_Item.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Level", SqlInt32.Null);
                        _Retrieved_Item.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Order", SqlInt32.Null);
                        _Retrieved_Item.X_Has_Children = DA_Utility.GetSqlBooleanFromDataReader(reader, "Has_Children", SqlBoolean.Null);
                        _Retrieved_Item.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID_Creator", SqlInt16.Null);
                        // Node_Static and Node_Active get true as their fallback, while
                        // Has_Children gets SqlBoolean.Null. So the two flags never come back null
                        // from the helper.
                        _Retrieved_Item.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Static", true);
                        _Retrieved_Item.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Active", true);
                        // A new icon object is made for every node, so X_NodeIcon is never null,
                        // even when the row has no icon data.
                        _Retrieved_Item.X_NodeIcon = new DADocumentGroupNodeIcon();
                        _Retrieved_Item.X_NodeIcon.X_Default_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Default_Node_System_Name", SqlString.Null);
                        SqlBytes nodeIconData = DA_Utility.GetSqlBytesFromDataReader(reader, "Node_Icon_Data", null);
                        // Icon bytes are attached as the SqlBytes stream. When the helper returns
                        // null, the icon keeps only its default system name.
                        if (nodeIconData != null) _Retrieved_Item.X_NodeIcon.X_Node_Icon_Data = nodeIconData.Stream;
                        
                        // Rows that fail IsValid_Read are skipped without notice, so the list can
                        // be shorter than the number of rows read.
                        if (_Retrieved_Item.IsValid_Read)
                        {
                            retVal.Add(_Retrieved_Item);
                        }
                    }
                    reader.Close();
                    return retVal;
                }
            }
            else
            {
                // The synchronous branch has the same mapping as the asynchronous one, but uses
                // Read_Record_Item and Read.
                using (SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand))
                {
                    if (reader == null)
                    {
                        return null;
                    }
                    List<IDADocumentGroupNode> retVal = new List<IDADocumentGroupNode>();
                    while (dataEngine.Read(reader))
                    {
                        DADocumentGroupNode _Retrieved_Item = new DADocumentGroupNode();
                        _Retrieved_Item.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_ID", SqlInt32.Null);
                        _Retrieved_Item.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_System_Name", SqlString.Null);
                        _Retrieved_Item.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_Display_Name", SqlString.Null);
                        _Retrieved_Item.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(reader, "Tree_ID", SqlByte.Null);
                        _Retrieved_Item.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Parent_Node_ID", SqlInt32.Null);
                        _Retrieved_Item.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Level", SqlInt32.Null);
                        _Retrieved_Item.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Order", SqlInt32.Null);
                        _Retrieved_Item.X_Has_Children = DA_Utility.GetSqlBooleanFromDataReader(reader, "Has_Children", SqlBoolean.Null);
                        _Retrieved_Item.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID_Creator", SqlInt16.Null);
                        _Retrieved_Item.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Static", true);
                        _Retrieved_Item.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Active", true);
                        _Retrieved_Item.X_NodeIcon = new DADocumentGroupNodeIcon();
                        _Retrieved_Item.X_NodeIcon.X_Default_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Default_Node_System_Name", SqlString.Null);
                        SqlBytes nodeIconData = DA_Utility.GetSqlBytesFromDataReader(reader, "Node_Icon_Data", null);
                        if (nodeIconData != null) _Retrieved_Item.X_NodeIcon.X_Node_Icon_Data = nodeIconData.Stream;

                        if (_Retrieved_Item.IsValid_Read)
                        {
                            retVal.Add(_Retrieved_Item);
                        }
                    }
                    reader.Close();
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Returns user records filtered by activeEnum, which goes to the command unchanged. How
        /// its values select users is decided by the command, not here.
        /// </summary>
        public List<IDAUserInfo> Select_User_Info_List(int activeEnum)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Info_List);
            sqlCommand.Parameters.Add("@ActiveEnum", SqlDbType.Int).Value = activeEnum;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand))
            {
                if (reader == null)
                {
                    return null;
                }

                List<IDAUserInfo> retVal = new List<IDAUserInfo>();
                while (dataEngine.Read(reader))
                {
                    // Each row fills a new DAUserInfo. Strings fall back to SqlString.Null, and
                    // DOB and Login_Time fall back to SqlDateTime.Null.
                    DAUserInfo _Retrieved_Item = new DAUserInfo();
                    _Retrieved_Item.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID", SqlInt16.Null);
                    _Retrieved_Item.X_User_Login_Name = DA_Utility.GetSqlStringFromDataReader(reader, "User_Login_Name", SqlString.Null);
                    _Retrieved_Item.X_User_Password = DA_Utility.GetSqlStringFromDataReader(reader, "User_Password", SqlString.Null);
                    _Retrieved_Item.X_First_Name = DA_Utility.GetSqlStringFromDataReader(reader, "First_Name", SqlString.Null);
                    _Retrieved_Item.X_Middle_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Middle_Name", SqlString.Null);
                    _Retrieved_Item.X_Last_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Last_Name", SqlString.Null);
                    _Retrieved_Item.X_EmailAddress = DA_Utility.GetSqlStringFromDataReader(reader, "EmailAddress", SqlString.Null);
                    _Retrieved_Item.X_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Display_Name", SqlString.Null);
                    _Retrieved_Item.X_AdLoginName = DA_Utility.GetSqlStringFromDataReader(reader, "ActiveDirectoryLogonName", SqlString.Null);
                    _Retrieved_Item.X_Title = DA_Utility.GetSqlStringFromDataReader(reader, "Title", SqlString.Null);
                    _Retrieved_Item.X_Gender = DA_Utility.GetSqlStringFromDataReader(reader, "Gender", SqlString.Null);
                    _Retrieved_Item.X_DOB = DA_Utility.GetSqlDateTimeFromDataReader(reader, "DOB", SqlDateTime.Null);
                    _Retrieved_Item.X_User_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "User_Active", SqlBoolean.Null);
                    _Retrieved_Item.X_Login_Time = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Login_Time", SqlDateTime.Null);

                    // Is_Password_Encrypted is read only when the result has that column. For
                    // example, a result without the column gives SqlBoolean.True for every user,
                    // while a present column holding NULL gives the helper's fallback,
                    // SqlBoolean.Null.
                    if (DA_Utility.ColumnExists(reader, "Is_Password_Encrypted")) _Retrieved_Item.X_Is_Password_Encrypted = DA_Utility.GetSqlBooleanFromDataReader(reader, "Is_Password_Encrypted", SqlBoolean.Null);
                    else {
                        _Retrieved_Item.X_Is_Password_Encrypted = SqlBoolean.True;
                    }

                    // Users failing IsValid_Read are left out of the returned list.
                    if (_Retrieved_Item.IsValid_Read)
                    {
                        retVal.Add(_Retrieved_Item);
                    }
                }
                reader.Close();
                return retVal;
            }
        }

        /// <summary>
        /// Returns (primary, related) property type ID pairs, one per row. Both IDs are read
        /// through .Value on a SqlInt32 with a Null fallback, so a NULL in either column throws
        /// SqlNullValueException.
        /// </summary>
        public List<KeyValuePair<int, int>> Select_Document_Property_Type_Relationship_List()
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Type_Relationship_List);

            DA_Data_Engine dataEngine = null; if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand))
            {
                if (reader == null)
                {
                    return null;
                }
                
                List<KeyValuePair<int, int>> retVal = new List<KeyValuePair<int, int>>();
                while (dataEngine.Read(reader))
                {
                    KeyValuePair<int, int> _Relationship = new KeyValuePair<int, int>(DA_Utility.GetSqlInt32FromDataReader(reader, "Primary_Property_Type_ID", SqlInt32.Null).Value, DA_Utility.GetSqlInt32FromDataReader(reader, "Related_Property_Type_ID", SqlInt32.Null).Value);
                    retVal.Add(_Relationship);
                }
                reader.Close();
                return retVal;
            }
        }

        /// <summary>
        /// Returns Document_Count from the first row. The column is read as Int32 and widened to
        /// long, so the count stays within Int32 range even though the return type is long.
        /// </summary>
        public long Select_Document_Info_List_Count()
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_Count);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand);

            // The result of Read is not checked, so the command must return a row with a non-null
            // Document_Count; otherwise .Value on SqlInt32.Null throws.
            reader.Read();
            long retVal = DA_Utility.GetSqlInt32FromDataReader(reader, "Document_Count", SqlInt32.Null).Value;

            reader.Close();
            return retVal;
        }

        /// <summary>
        /// Runs caller-supplied SQL text as it is, with no parameters, through the engine's
        /// ExecuteNonQuery, and discards any row count.
        /// </summary>
        public void Execute_Sql_Script(String script)
        {
            SqlCommand sqlCommand = new SqlCommand(script);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery(sqlCommand);
        }

        /// <summary>
        /// Works like Execute_Sql_Script but calls ExecuteNonQuery_withNoTrans. The engine is still
        /// built on the open transaction when there is one, so the engine decides whether the
        /// script runs outside it.
        /// </summary>
        public void Execute_Sql_Script_WithNoTrans(String script)
        {
            SqlCommand sqlCommand = new SqlCommand(script);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery_withNoTrans(sqlCommand);
        }

        /// <summary>
        /// Runs the script through ExecuteNonQuery_Asynch and returns the int that the engine gives
        /// back unchanged.
        /// </summary>
        public int Execute_Sql_ScriptAsynch(String script)
        {
            SqlCommand sqlCommand = new SqlCommand(script);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return dataEngine.ExecuteNonQuery_Asynch(sqlCommand);
        }

        /// <summary>
        /// Returns Version_Name from the first row, with String.Empty as the helper's fallback. As
        /// with the document count, the command must return a row.
        /// </summary>
        public String Select_DB_Version_Latest()
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_DB_Version_Latest);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand);

            reader.Read();
            String retVal = DA_Utility.GetSqlStringFromDataReader(reader, "Version_Name", String.Empty).ToString();

            reader.Close();
            return retVal;
        }

        public bool Copy_Security_Access(long copyFromObjectID,
            int copyFromObjectType,
            long copyToObjectID,
            int copyToObjectType,
            bool replace)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Copy_Security_Access);
            sqlCommand.Parameters.Add("@CopyFromObjectID", SqlDbType.BigInt).Value = copyFromObjectID;
            sqlCommand.Parameters.Add("@CopyFromObjectType", SqlDbType.Int).Value = copyFromObjectType;
            sqlCommand.Parameters.Add("@CopyToObjectID", SqlDbType.BigInt).Value = copyToObjectID;
            sqlCommand.Parameters.Add("@CopyToObjectType", SqlDbType.Int).Value = copyToObjectType;
            sqlCommand.Parameters.Add("@Replace", SqlDbType.Bit).Value = replace;

            DA_Data_Engine dataEngine = null; 
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery(sqlCommand);

            return true;
        }

        /// <summary>
        /// Applies one access entry to objects under nodeID, optionally recursively and filtered by
        /// object type. It returns Items_Changed from the first result row, widened from Int32 to
        /// long, and reads through the synchronous reader.
        /// </summary>
        public long Save_Security_Access_ToObjects_WithParentNodeID(IDASecurityAccess access,
            long nodeID,
            bool recursive,
            int objectTypeFilter,
            int userID,
            long checkBit)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Security_Access_ToObjects_WithParentNodeID);
            // @NodeID is Int, so nodeID must fit in 32 bits. userID and objectTypeFilter are sent
            // as SmallInt and must fit in -32768..32767.
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@Recursive", SqlDbType.Bit).Value = recursive;
            sqlCommand.Parameters.Add("@ObjectTypeFilter", SqlDbType.SmallInt).Value = objectTypeFilter;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            // The entity ID, the entity type and both masks come from the access object.
            // Bit_Access_Mask and Bit_Is_Set_Access_Mask are sent as two separate BigInt values.
            sqlCommand.Parameters.Add("@EntityID", SqlDbType.Int).Value = access.Entity_ID;
            sqlCommand.Parameters.Add("@EntityType", SqlDbType.TinyInt).Value = access.Entity_Type;
            sqlCommand.Parameters.Add("@BitAccessMask", SqlDbType.BigInt).Value = access.Bit_Access_Mask;
            sqlCommand.Parameters.Add("@BitIsSetAccessMask", SqlDbType.BigInt).Value = access.Bit_Is_Set_Access_Mask;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            SqlDataReader reader = dataEngine.Read_Record_Item(sqlCommand);
            // The first row must exist and hold a non-null Items_Changed, or .Value on
            // SqlInt32.Null throws.
            reader.Read();
            long retVal = DA_Utility.GetSqlInt32FromDataReader(reader, "Items_Changed", SqlInt32.Null).Value;
            reader.Close();
            return retVal;
        }

        /// <summary>
        /// Takes the same parameters as the Save variant but runs the insert command. Before
        /// reading, it registers the engine in the running list under this command and takes its
        /// reader from the asynchronous path.
        /// </summary>
        public long Insert_Security_Access_ToObjects_WithParentNodeID(IDASecurityAccess access,
            long nodeID,
            bool recursive,
            int objectTypeFilter,
            int userID,
            long checkBit)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Security_Access_ToObjects_WithParentNodeID);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@Recursive", SqlDbType.Bit).Value = recursive;
            sqlCommand.Parameters.Add("@ObjectTypeFilter", SqlDbType.SmallInt).Value = objectTypeFilter;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            sqlCommand.Parameters.Add("@EntityID", SqlDbType.Int).Value = access.Entity_ID;
            sqlCommand.Parameters.Add("@EntityType", SqlDbType.TinyInt).Value = access.Entity_Type;
            sqlCommand.Parameters.Add("@BitAccessMask", SqlDbType.BigInt).Value = access.Bit_Access_Mask;
            sqlCommand.Parameters.Add("@BitIsSetAccessMask", SqlDbType.BigInt).Value = access.Bit_Is_Set_Access_Mask;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            //add data engine to running list
            dataEngine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Security_Access_ToObjects_WithParentNodeID);

            SqlDataReader reader = dataEngine.Read_Record_Item_Asynch(sqlCommand);
            reader.Read();
            long retVal = DA_Utility.GetSqlInt32FromDataReader(reader, "Items_Changed", SqlInt32.Null).Value;
            reader.Close();
            return retVal;
        }

        /// <summary>
        /// Changes access bits for one entity on the objects under nodeID, with the same node,
        /// recursion, filter, user and check-bit parameters as the Save and Insert variants.
        /// </summary>
        public long Save_Bit_Change_ToObjects_WithParentNodeID(long bitAccessMask,
            int entityID,
            int entityType,
            string valueType,
            long nodeID,
            bool recursive,
            int objectTypeFilter,
            int userID,
            long checkBit)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Bit_Change_ToObjects_WithParentNodeID);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@Recursive", SqlDbType.Bit).Value = recursive;
            sqlCommand.Parameters.Add("@ObjectTypeFilter", SqlDbType.SmallInt).Value = objectTypeFilter;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            sqlCommand.Parameters.Add("@EntityID", SqlDbType.Int).Value = entityID;
            sqlCommand.Parameters.Add("@EntityType", SqlDbType.TinyInt).Value = entityType;
            sqlCommand.Parameters.Add("@BitAccessMask", SqlDbType.BigInt).Value = bitAccessMask;
            // The same mask fills both @BitAccessMask and @BitIsSetAccessMask. For example, a
            // bitAccessMask of 4 sends 4 in both parameters.
            sqlCommand.Parameters.Add("@BitIsSetAccessMask", SqlDbType.BigInt).Value = bitAccessMask;

            // valueType goes to @Value as VarChar. No size is given, so the parameter's size
            // follows the length of the string.
            sqlCommand.Parameters.Add("@Value", SqlDbType.VarChar).Value = valueType;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction()); else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            //add data engine to running list
            dataEngine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Bit_Change_ToObjects_WithParentNodeID);

            // The reader comes from the asynchronous path after registration, and the result must
            // hold a non-null Items_Changed in its first row.
            SqlDataReader reader = dataEngine.Read_Record_Item_Asynch(sqlCommand);
            reader.Read();
            long retVal = DA_Utility.GetSqlInt32FromDataReader(reader, "Items_Changed", SqlInt32.Null).Value;
            reader.Close();
            return retVal;
        }

        /// <summary>
        /// Records a database version name and reports success only when exactly one row is
        /// affected. For example, 1 gives true, while 0 or 2 give false.
        /// </summary>
        public bool Insert_DB_Version(String versionName)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_DB_Version);
            sqlCommand.Parameters.Add("@VersionName", SqlDbType.NChar, 10).Value = versionName;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null) dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            int recordsAffected = dataEngine.ExecuteNonQuery(sqlCommand);
            if (recordsAffected == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
