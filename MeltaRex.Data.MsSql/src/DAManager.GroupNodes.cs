/*
 * Reads and writes document group nodes, views, node-document links, node user/group access
 * records, document locks and system object types in SQL Server on behalf of DAManager. Every
 * method takes a prepared SqlCommand from DA_Data_Access_Command by enum key and adds typed
 * parameters. It then runs the command through a DA_Data_Engine built either on the transaction
 * _transManager currently holds or on a new connection from _Connection_String and
 * _Command_Timeout_Seconds. Lookup methods map the first result row onto a DA object and hand it
 * back only if its IsValid_Read check passes. Write methods turn the engine's affected-row count
 * into a bool.
 */
#region NameSpaces

using MeltaRex.DataInterface.Managers;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.Data.MsSql.Helpers;
using System.Data;
using System;
using MeltaRex.DataInterface.Objects;

#endregion

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        #region Document Group Node

        /// <summary>
        /// Looks up one node by ID. It returns null in three cases: Read_Record_Item gives no
        /// reader, the query yields no row, or the mapped DADocumentGroupNode fails IsValid_Read.
        /// Only the first row is read, and any later rows are ignored.
        /// </summary>
        public IDADocumentGroupNode Select_Document_Group_Node_ByID(long nodeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Node);
            // The long ID is bound as an SQL int, the same width as the Node_ID column read back
            // below through GetSqlInt32FromDataReader.
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;

            // When _transManager holds a transaction, the engine is built on it so this read runs
            // inside that transaction. Otherwise the engine opens its own connection with the
            // configured command timeout. Every method in this file chooses its engine the same
            // way.
            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            // The using block disposes the reader on every return path, including the early null
            // returns. The explicit Close calls below just release it before the result is
            // returned.
            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                // A null reader is reported the same way as a missing row, so callers see null in
                // both cases.
                if (rdr == null)
                {
                    return null;
                }
                // When there is no row, the reader is closed before returning null, so the engine
                // is not left holding an open result set.
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DADocumentGroupNode();

                // Each column goes through a DA_Utility helper that takes a fallback value. Most
                // fields fall back to SQL null, but Node_Static and Node_Active fall back to true.
                tmp.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_ID", SqlInt32.Null);
                tmp.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_System_Name", SqlString.Null);
                tmp.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_Display_Name", SqlString.Null);
                // Tree_ID is read as a byte, matching the TinyInt used for @TreeID in the
                // display-name lookup below.
                tmp.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(rdr, "Tree_ID", SqlByte.Null);
                tmp.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Parent_Node_ID", SqlInt32.Null);
                tmp.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Level", SqlInt32.Null);
                tmp.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Order", SqlInt32.Null);
                // The fallback here is true rather than null, so whenever the helper uses its
                // fallback the node is treated as static.
                tmp.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Static", (SqlBoolean)true);
                tmp.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Active", (SqlBoolean)true);
                // The creator ID is read as Int16, the same width as the SmallInt @UserID passed
                // when deleting a node with its contents.
                tmp.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(rdr, "User_ID_Creator", SqlInt16.Null);

                // The reader is closed before validation because the mapped object no longer needs
                // it; all values have already been copied out as Sql types.
                rdr.Close();

                // IsValid_Read is the only gate between a populated row and a returned node. A row
                // that fails it comes back as null, exactly like a missing row, so callers cannot
                // tell the two apart.
                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Follows the same read, map and validate flow as the ID lookup, but matches on the node's
        /// system name. The name is bound as VarChar with no explicit size, so its length comes
        /// from the string itself.
        /// </summary>
        public IDADocumentGroupNode Read_Document_Group_Node_BySystemName(string systemName)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Group_Node_BySystemName);
            _DA_Data_Access_Command.Parameters.Add("@SystemName", SqlDbType.VarChar).Value = systemName;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            // As in the ID lookup, the reader is disposed on all paths and only the first row is
            // mapped.
            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                if (rdr == null)
                {
                    return null;
                }
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DADocumentGroupNode();

                // The column mapping is identical to the ID lookup, so a change to the node's
                // columns must be made in all three node readers.
                tmp.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_ID", SqlInt32.Null);
                tmp.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_System_Name", SqlString.Null);
                tmp.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_Display_Name", SqlString.Null);
                tmp.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(rdr, "Tree_ID", SqlByte.Null);
                tmp.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Parent_Node_ID", SqlInt32.Null);
                tmp.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Level", SqlInt32.Null);
                tmp.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Order", SqlInt32.Null);
                tmp.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Static", (SqlBoolean)true);
                tmp.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Active", (SqlBoolean)true);
                tmp.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(rdr, "User_ID_Creator", SqlInt16.Null);

                rdr.Close();

                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Finds a node by display name within one tree. Both values are sent, so the same display
        /// name can be looked up separately for different trees. The result follows the same null
        /// rules as the other node lookups.
        /// </summary>
        public IDADocumentGroupNode Read_Document_Group_Node_ByDisplayName(int treeID, string displayName)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Document_Group_Node_ByDisplayName);
            _DA_Data_Access_Command.Parameters.Add("@DisplayName", SqlDbType.VarChar).Value = displayName;
            // The int tree ID is bound as TinyInt, the same width as the Tree_ID column read as a
            // byte below.
            _DA_Data_Access_Command.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                if (rdr == null)
                {
                    return null;
                }
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DADocumentGroupNode();

                tmp.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_ID", SqlInt32.Null);
                tmp.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_System_Name", SqlString.Null);
                tmp.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Node_Display_Name", SqlString.Null);
                tmp.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(rdr, "Tree_ID", SqlByte.Null);
                tmp.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Parent_Node_ID", SqlInt32.Null);
                tmp.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Level", SqlInt32.Null);
                tmp.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(rdr, "Node_Order", SqlInt32.Null);
                // User_ID_Creator is assigned before the two flags here, unlike the other readers.
                // Each assignment is independent, so the order changes nothing.
                tmp.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(rdr, "User_ID_Creator", SqlInt16.Null);
                tmp.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Static", (SqlBoolean)true);
                tmp.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(rdr, "Node_Active", (SqlBoolean)true);

                rdr.Close();

                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Points a document's node link at a new node. It succeeds only when exactly one row is
        /// affected. For example, 0 affected rows or 2 affected rows both return false.
        /// </summary>
        public bool Update_Document_Group_Node_Document_Record_ByDocumentID(long documentID, long newNodeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Group_Node_Document_Record_ByDocumentID);
            _DA_Data_Access_Command.Parameters.Add("@Document_ID", SqlDbType.BigInt).Value = documentID;
            // Both IDs go out as BigInt here. The insert and delete of the same link record bind
            // node and document IDs as Int.
            _DA_Data_Access_Command.Parameters.Add("@Node_ID", SqlDbType.BigInt).Value = newNodeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            // ExecuteNonQuery's row count is the only success signal; the command returns no rows
            // for this method to inspect.
            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }


        /// <summary>
        /// Deletes a node row. Unlike the other deletes, it treats any positive row count as
        /// success. For example, 3 affected rows returns true, while 0 returns false.
        /// </summary>
        public bool Delete_Document_Group_Node(long nodeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Group_Node);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            // The `> 0` test, rather than `== 1`, lets the command remove more than one row and
            // still report success.
            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) > 0)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }

        }

        /// <summary>
        /// Deletes a node together with its contents, passing the acting user and the checkBit
        /// value to the command. It returns the Items_Changed count from the command's first result
        /// row. The count is read as SqlInt32 and widened to Int64 for the return.
        /// </summary>
        public Int64 Delete_Document_Group_Node_AndAllContents(Int64 nodeID, int userID, Int64 checkBit)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_AndAllContents);
            // The Int64 node ID is bound as SQL int, the same width as the node lookups above.
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            // The user ID is bound as SmallInt, the same width as the User_ID_Creator value read
            // into nodes.
            _DA_Data_Access_Command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            // checkBit is passed through unchanged as a 64-bit value; this method does not
            // interpret it.
            _DA_Data_Access_Command.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            // Here the reader is taken directly rather than in a using block, so the Close call
            // below is what releases it.
            SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command);
            rdr.Read();
            // Only the Items_Changed column of the first row is used. Any further rows or columns
            // the command returns are ignored.
            var changedItems = (Int64)DA_Utility.GetSqlInt32FromDataReader(rdr, "Items_Changed", SqlInt32.Null);
            rdr.Close();
            return changedItems;
        }




        #endregion
        #region Document Views

        /// <summary>
        /// Deletes a named view. The affected-row count from ExecuteNonQuery is discarded, and true
        /// is returned whenever the call returns, so failures reach the caller only as exceptions.
        /// </summary>
        public bool Delete_View(string viewName)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_View);
            // The view name is bound as VarChar with no explicit size, like the node name
            // parameters.
            _DA_Data_Access_Command.Parameters.Add("@ViewName", SqlDbType.VarChar).Value = viewName;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command);
            return true;
        }

        #endregion
        #region Document Group Node Document

        public bool Insert_Document_Group_Node_Document_Record(long nodeID, long documentID, string displayRule)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Group_Node_Document_Record);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            // The document ID is bound as Int here, while the node-move update above binds it as
            // BigInt.
            _DA_Data_Access_Command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        /// <summary>
        /// Records a legacy ID and legacy type for a document. The legacy ID is the only BigInt
        /// parameter; the document ID and type ID go out as Int. It returns true only when exactly
        /// one row is inserted.
        /// </summary>
        public bool Insert_Document_Info_Legacy_Record(long documentID, long legacyID, int legacyTypeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Info_Legacy_Record);
            _DA_Data_Access_Command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            _DA_Data_Access_Command.Parameters.Add("@LegacyID", SqlDbType.BigInt).Value = legacyID;
            _DA_Data_Access_Command.Parameters.Add("@LegacyTypeID", SqlDbType.Int).Value = legacyTypeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        /// <summary>
        /// Removes the link between one node and one document, identified by the pair. It returns
        /// false unless exactly one row was deleted, so removing a link that does not exist gives
        /// false.
        /// </summary>
        public bool Delete_Document_Group_Node_Document_Record(long nodeID, long documentID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_Document_Record);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            _DA_Data_Access_Command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        #endregion
        #region Document Group Node User Group

        /// <summary>
        /// Inserts an access record for a node, keyed by node ID, userGroupID and the isUser flag,
        /// and carrying a 64-bit access value. It returns true only when exactly one row is
        /// inserted.
        /// </summary>
        public bool Insert_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser, long accessValue)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Group_Node_User_Group_Record);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            _DA_Data_Access_Command.Parameters.Add("@UserGroupID", SqlDbType.Int).Value = userGroupID;
            // The bool isUser is sent as a Bit parameter. The same three key values are passed
            // again by the update and delete below.
            _DA_Data_Access_Command.Parameters.Add("@IsUser", SqlDbType.Bit).Value = isUser;
            // The access value is sent as BigInt, so all 64 bits of the long reach the command
            // unchanged.
            _DA_Data_Access_Command.Parameters.Add("@AccessValue", SqlDbType.BigInt).Value = accessValue;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        /// <summary>
        /// Takes the same four values as the insert but runs the update command. It returns true
        /// only for exactly one affected row, so an update that matches no record returns false.
        /// </summary>
        public bool Update_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser, long accessValue)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Group_Node_User_Group_Record);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            _DA_Data_Access_Command.Parameters.Add("@UserGroupID", SqlDbType.Int).Value = userGroupID;
            _DA_Data_Access_Command.Parameters.Add("@IsUser", SqlDbType.Bit).Value = isUser;
            _DA_Data_Access_Command.Parameters.Add("@AccessValue", SqlDbType.BigInt).Value = accessValue;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        /// <summary>
        /// Identifies the access record by node ID, userGroupID and isUser, the same values the
        /// insert and update send besides accessValue. It returns true only when exactly one row is
        /// removed.
        /// </summary>
        public bool Delete_Document_Group_Node_User_Group_Record(long nodeID, int userGroupID, bool isUser)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_User_Group_Record);
            _DA_Data_Access_Command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            _DA_Data_Access_Command.Parameters.Add("@UserGroupID", SqlDbType.Int).Value = userGroupID;
            _DA_Data_Access_Command.Parameters.Add("@IsUser", SqlDbType.Bit).Value = isUser;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        #endregion
        #region Document Lock

        /// <summary>
        /// Reads the lock record for a document. It returns null when there is no reader, when no
        /// row comes back, or when the mapped DADocumentLock fails IsValid_Read.
        /// </summary>
        public IDADocumentLock Select_Document_Lock(long documentID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Lock);
            // The long document ID is bound as SQL int, matching the Int32 Document_ID read back
            // below.
            _DA_Data_Access_Command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                if (rdr == null)
                {
                    return null;
                }
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DADocumentLock();

                // Lock fields are copied exactly as stored. No expiry check using Time_Start,
                // Time_Out_Second or Time_Last_Activity happens in this method.
                tmp.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Document_ID", SqlInt32.Null);
                tmp.X_Lock_Type = DA_Utility.GetSqlStringFromDataReader(rdr, "Lock_Type", SqlString.Null);
                // The locking user is read as Int16, the same width as the creator ID on nodes.
                tmp.X_Locking_User_ID = DA_Utility.GetSqlInt16FromDataReader(rdr, "Locking_User_ID", SqlInt16.Null);
                tmp.X_Time_Start = DA_Utility.GetSqlDateTimeFromDataReader(rdr, "Time_Start", SqlDateTime.Null);
                tmp.X_Time_Out_Second = DA_Utility.GetSqlInt32FromDataReader(rdr, "Time_Out_Second", SqlInt32.Null);
                tmp.X_Time_Last_Activity = DA_Utility.GetSqlDateTimeFromDataReader(rdr, "Time_Last_Activity", SqlDateTime.Null);

                rdr.Close();

                // As with nodes, an invalid lock row is reported as null, the same as when no lock
                // exists.
                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Deletes a document's lock row. It returns true only when exactly one row goes away, so
        /// deleting a lock that is not there returns false.
        /// </summary>
        public bool Delete_Document_Lock(long documentID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Lock);
            _DA_Data_Access_Command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        #endregion
        #region System Object Type

        /// <summary>
        /// Looks up a system object type by numeric ID and returns a DASystemObjectType only if it
        /// passes IsValid_Read. Otherwise it returns null, including when no row is found.
        /// </summary>
        public IDASystemObjectType Select_System_Object_Type_ByID(int objectTypeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Object_Type_ByID);
            _DA_Data_Access_Command.Parameters.Add("@TypeID", SqlDbType.Int).Value = objectTypeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                if (rdr == null)
                {
                    return null;
                }
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DASystemObjectType();

                tmp.X_Object_Type_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Object_Type_ID", SqlInt32.Null);
                tmp.X_Object_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Object_Type_System_Name", SqlString.Null);
                tmp.X_Object_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Object_Type_Display_Name", SqlString.Null);
                // The type GUID is read as SqlGuid with a SQL-null fallback, like the other
                // columns of this record.
                tmp.X_Object_Type_GUID = DA_Utility.GetSqlGuidFromDataReader(rdr, "Object_Type_GUID", SqlGuid.Null);

                rdr.Close();

                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Follows the same flow as the ID lookup for object types, but matches on the type's
        /// system name.
        /// </summary>
        public IDASystemObjectType Select_System_Object_Type_BySystemName(string objectTypeSystemName)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Object_Type_BySystemName);
            // Unlike the node name parameters, this one is NVarChar with a fixed size of 255.
            // SqlClient truncates a longer input value to that size before sending it, so names
            // differing only after 255 characters are looked up as the same name.
            _DA_Data_Access_Command.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 255).Value = objectTypeSystemName;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            using (SqlDataReader rdr = objDataProvider.Read_Record_Item(_DA_Data_Access_Command))
            {
                #region record reading
                if (rdr == null)
                {
                    return null;
                }
                if (rdr.Read() == false)
                {
                    rdr.Close();
                    return null;
                }
                var tmp = new DASystemObjectType();

                // The column mapping is identical to the ID lookup, so both object-type readers
                // need matching changes if the columns change.
                tmp.X_Object_Type_ID = DA_Utility.GetSqlInt32FromDataReader(rdr, "Object_Type_ID", SqlInt32.Null);
                tmp.X_Object_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Object_Type_System_Name", SqlString.Null);
                tmp.X_Object_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(rdr, "Object_Type_Display_Name", SqlString.Null);
                tmp.X_Object_Type_GUID = DA_Utility.GetSqlGuidFromDataReader(rdr, "Object_Type_GUID", SqlGuid.Null);

                rdr.Close();

                if (tmp.IsValid_Read)
                {
                    return tmp;
                }
                else
                {
                    return null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Deletes a system object type by ID. It returns true only when exactly one row is
        /// removed; an unknown ID, which affects 0 rows, gives false.
        /// </summary>
        public bool Delete_System_Object_Type(int objectTypeID)
        {
            SqlCommand _DA_Data_Access_Command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_System_Object_Type);
            _DA_Data_Access_Command.Parameters.Add("@TypeID", SqlDbType.Int).Value = objectTypeID;

            DA_Data_Engine objDataProvider = null;
            if (this._transManager.GetTransaction() != null) objDataProvider = new DA_Data_Engine(this._transManager.GetTransaction());
            else objDataProvider = new DA_Data_Engine(_Connection_String, this._Command_Timeout_Seconds);

            if (objDataProvider.ExecuteNonQuery(_DA_Data_Access_Command) == 1)
            {
                //success
                return true;
            }
            else
            {
                //failed
                return false;
            }
        }

        #endregion
    }
}
