/*
 * Runs the security part of the data layer: it deletes and copies access rules under a node, reads
 * groups, document group trees, security rules and access lists, updates rules and view-access
 * data, and checks a user's permissions. Each method builds a SqlCommand, either from a named
 * command returned by DA_Data_Access_Command.Get_Command or from inline SQL text, and adds typed
 * parameters. It then creates a DA_Data_Engine bound to the transaction held by _transManager, or
 * to _Connection_String and _Command_Timeout_Seconds when there is none. Mapped rows pass through
 * DA_Utility getters and are kept only if IsValid_Read holds. Methods that return an IDataReader
 * leave closing that reader to the caller.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;
using ZendaRex.Helper.Xml;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        /// <summary>
        /// This remove all security access rules from objects and sets them to inherited
        /// </summary>
        public long Delete_Security_Access_FromObjects_WithParentNodeID(IDASecurityAccess access, long nodeID, bool recursive, int objectTypeFilter, int userID, long checkBit)
        {
            // The named command arrives preconfigured for the delete procedure, so this method
            // only adds parameter values; the parameter names must match what that procedure
            // declares.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Security_Access_FromObjects_WithParentNodeID);
            // nodeID is a long but the parameter is typed Int, so the value must lie within the
            // 32-bit range for the command to run.
            command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            command.Parameters.Add("@Recursive", SqlDbType.Bit).Value = recursive;
            command.Parameters.Add("@ObjectTypeFilter", SqlDbType.SmallInt).Value = objectTypeFilter;
            command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            command.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            // Entity and mask values come from the access object; both masks travel as BigInt, so
            // the full 64 bits of each mask reach the procedure.
            command.Parameters.Add("@EntityID", SqlDbType.Int).Value = access.Entity_ID;
            command.Parameters.Add("@EntityType", SqlDbType.TinyInt).Value = access.Entity_Type;
            command.Parameters.Add("@BitAccessMask", SqlDbType.BigInt).Value = access.Bit_Access_Mask;
            command.Parameters.Add("@BitIsSetAccessMask", SqlDbType.BigInt).Value = access.Bit_Is_Set_Access_Mask;
            DA_Data_Engine engine = null;
            // Joining an existing transaction makes the delete commit or roll back together with
            // the caller's other work; without one the engine opens its own connection with the
            // configured command timeout.
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The engine is registered under the same command key that selected the procedure,
            // before the asynchronous read starts.
            engine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Security_Access_FromObjects_WithParentNodeID);
            SqlDataReader reader = engine.Read_Record_Item_Asynch(command);
            // Only the first result row is consulted; the procedure is expected to return a single
            // row carrying the count.
            reader.Read();
            // Casting a null SqlInt32 to int throws SqlNullValueException, so the row must hold a
            // non-null Items_Changed; the int is then widened to the long return value.
            long itemsChanged = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Items_Changed", SqlInt32.Null);
            // The reader is closed before returning, so only the count leaves the method.
            reader.Close();
            return itemsChanged; 
        }


        /// <summary>
        /// This copies the security access rules of the node to the objects below it
        /// </summary>
        public long Copy_Security_Access_ToObjects_WithParentNodeID(long nodeID, bool replace, bool recursive, int objectTypeFilter, int userID, long checkBit)
        {
            // Follows the same steps as the delete above, but the procedure copies the node's own
            // rules downward instead of taking an access object.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Copy_Security_Access_ToObjects_WithParentNodeID);
            command.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            // The replace flag goes to the procedure as a Bit next to the recursive flag, and the
            // procedure alone decides what it does with it.
            command.Parameters.Add("@Replace", SqlDbType.Bit).Value = replace;
            command.Parameters.Add("@Recursive", SqlDbType.Bit).Value = recursive;
            command.Parameters.Add("@ObjectTypeFilter", SqlDbType.SmallInt).Value = objectTypeFilter;
            // userID is sent as SmallInt, so it must fit in -32768 to 32767.
            command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            command.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit; 
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Copy_Security_Access_ToObjects_WithParentNodeID);
            // The asynchronous read goes through the engine registered on the line above.
            SqlDataReader reader = engine.Read_Record_Item_Asynch(command);

            reader.Read();
            // As in the delete, a null Items_Changed would make the int cast throw, so the
            // procedure must report a count.
            long itemsChanged = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Items_Changed", SqlInt32.Null);

            reader.Close();
            return itemsChanged;
        }


        /// <summary>
        /// This function is used when a security form need to set or unset group type access
        /// </summary>
        public List<IDAUserGroup> Select_User_Group_List(int activeEnum)
        {
            // Reads every user group that matches the active filter and maps each row into a
            // DAUserGroup.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Group_List);
            command.Parameters.Add("@ActiveEnum", SqlDbType.Int).Value = activeEnum;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The using block disposes the reader even if mapping a row throws partway through the
            // loop.
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                // A null reader yields null, which callers can tell apart from an empty list
                // returned when no rows match.
                if (reader == null) return null;
                List<IDAUserGroup> groupList = new List<IDAUserGroup>();
                // Rows are advanced through the engine's Read rather than the reader's own Read.
                while (engine.Read(reader))
                {
                    DAUserGroup selectedGroup = new DAUserGroup();
                    selectedGroup.X_Group_ID = DA_Utility.GetSqlInt16FromDataReader(reader, "Group_ID", SqlInt16.Null);
                    selectedGroup.X_Group_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Group_System_Name", SqlString.Null);
                    selectedGroup.X_Group_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Group_Display_Name", SqlString.Null);
                    selectedGroup.X_Group_Description = DA_Utility.GetSqlStringFromDataReader(reader, "Group_Description", SqlString.Null);
                    // Unlike the other columns, which default to Null, Group_Active is read with
                    // SqlBoolean.True as its default argument.
                    selectedGroup.X_Group_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "Group_Active", SqlBoolean.True);
                    // Rows that fail IsValid_Read are dropped silently, so the list can be shorter
                    // than the number of rows returned.
                    if (selectedGroup.IsValid_Read) groupList.Add(selectedGroup);
                }
                reader.Close();
                return groupList;
            }
        }

        /// <summary>
        /// This function is used when a security form need to show which document groups are allowed for the person
        /// </summary>
        public IDADocumentGroupTree Select_Document_Group_Tree_BySystemName(string treeSystemName)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Tree_BySystemName);
            // The name is sent as NVarChar with size 255, and SqlParameter cuts longer input
            // strings to that size when sending.
            command.Parameters.Add("@TreeSystemName", SqlDbType.NVarChar, 255).Value = treeSystemName;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                if (reader == null) return null;
                // An empty result gives null. When the procedure returns several rows, only the
                // first one is used.
                if (!reader.Read())
                {
                    reader.Close();
                    return null;
                }
                DADocumentGroupTree selectedObject = new DADocumentGroupTree();
                // Tree_ID is read as a byte, so tree identifiers here range from 0 to 255.
                selectedObject.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(reader, "Tree_ID", SqlByte.Null);
                selectedObject.X_Tree_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Tree_System_Name", SqlString.Null);
                selectedObject.X_Tree_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Tree_Display_Name", SqlString.Null);
                reader.Close();
                // An object that fails IsValid_Read is treated the same as a missing row and
                // returns null.
                if (selectedObject.IsValid_Read) return selectedObject;
                return null;
            }
        }

        /// <summary>
        /// The group system name whose membership decides the branch taken in
        /// Read_User_Group_List_ByUserID.
        /// </summary>
        public static string String_Group_Administrators { get { return "Administrators"; } }

        /// <summary>
        /// Runs two queries on one engine: the first tests whether the user belongs to the
        /// Administrators group, and the second returns either all groups or only the user's own
        /// groups.
        /// </summary>
        public IDataReader Read_User_Group_List_ByUserID(int userID)
        {
            var command = new SqlCommand("SELECT * FROM [Operation].[User_Group_Record] UGR JOIN [Operation].[User_Group] UG ON UGR.Group_ID = UG.Group_ID WHERE Group_System_Name = @groupSystemName AND User_ID = @UserID");
            command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            command.Parameters.Add("@GroupSystemName", SqlDbType.NVarChar, 255).Value = String_Group_Administrators;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                // A null reader counts as not an administrator. Otherwise having any row at all is
                // enough, so membership is decided without reading a single column.
                var isAdmin = reader == null ? false : reader.HasRows ? true : false;
                // The membership reader is closed before the second query is issued, so it does
                // not stay open while the caller uses the returned reader.
                if (reader != null) reader.Close();

                if (isAdmin)
                {
                    //User is an administrator so return all groups
                    command = new SqlCommand("SELECT * FROM [Operation].[User_Group]");
                    // The using block covers only the first reader variable, so this returned
                    // reader is not disposed here and the caller must close it.
                    return engine.Read_Record_Item(command);
                }
                else
                {
                    //User is not an administrator so return groups the user belongs to
                    command = new SqlCommand("SELECT * FROM [Operation].[User_Group_Record] UGR JOIN [Operation].[User_Group] UG ON UGR.Group_ID = UG.Group_ID WHERE User_ID = @UserID");
                    // The two branches return different column shapes: administrators get only
                    // User_Group columns, while other users get those columns joined with
                    // User_Group_Record. Callers should read by name only the columns both shapes
                    // share.
                    command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
                    return engine.Read_Record_Item(command);
                }
            }
        }

        //Read a list of users by a group
        public IDataReader Read_User_List_ByGroupID(int groupID)
        {
            // Returns one row per membership of the group, joined to the user's info. The caller
            // owns and must close the reader.
            var command = new SqlCommand("SELECT * FROM [Operation].[User_Group_Record] UGR JOIN [Operation].[User_Info] U ON UGR.User_ID = U.User_ID WHERE Group_ID = @GroupID");
            // groupID is sent as SmallInt, so it must fit in -32768 to 32767.
            command.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            return engine.Read_Record_Item(command);
        }

        //Read a list of property types
        public IDataReader Read_Document_Property_Type_List()
        {
            // Unfiltered read of every document property type; the caller closes the reader.
            var command = new SqlCommand("SELECT * FROM [Document].[Document_Property_Type]");
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            return engine.Read_Record_Item(command);
        }

        public IDataReader Test_Search_Document_Reader()
        {
            // The inner joins keep only active documents that have a property value matched with
            // Property_Type_ID 1 and a creator found in User_Info. A document with several such
            // values appears once per value.
            var command = new SqlCommand(@"SELECT * FROM Document.Document_Info D JOIN Document.Document_Property_Record DPR ON D.Document_ID = DPR.Document_ID
            JOIN Document.Document_Property_Value DPV ON DPR.Property_Value_ID = DPV.Property_Value_ID AND Property_Type_ID = 1
            JOIN Operation.User_Info U ON D.User_ID_Creator = U.User_ID WHERE Document_Active = 1");

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            return engine.Read_Record_Item(command);
        }

        public DataSet Test_Search_Document_Set()
        {
            // Same query as Test_Search_Document_Reader, but the rows are loaded into a DataSet
            // instead of being streamed.
            var command = new SqlCommand(@"SELECT * FROM Document.Document_Info D JOIN Document.Document_Property_Record DPR ON D.Document_ID = DPR.Document_ID
            JOIN Document.Document_Property_Value DPV ON DPR.Property_Value_ID = DPV.Property_Value_ID AND Property_Type_ID = 1
            JOIN Operation.User_Info U ON D.User_ID_Creator = U.User_ID WHERE Document_Active = 1");

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            return engine.ReadRecordSet(command);
        }

        /// <summary>
        /// This function is used when a security form collects the security rules
        /// </summary>
        public DataSet Select_Security_Rule_List()
        {
            // AppendLine ends each fragment with a newline, which keeps keywords and identifiers
            // from running together in the final SQL text.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT");
            sb.AppendLine("Object_Type_Display_Name,");
            sb.AppendLine("Entity_Type_Display_Name,");
            sb.AppendLine("Has_Access");
            sb.AppendLine("FROM [Operation].[Security_Rule] sr");
            sb.AppendLine("INNER JOIN [Operation].Security_Access_Entity_Type saet");
            sb.AppendLine("ON sr.Entity_Type = saet.Entity_Type_ID");
            sb.AppendLine("INNER JOIN [Operation].Security_Access_Object_Type saot");
            sb.AppendLine("ON sr.Object_Type = saot.Object_Type_ID");
            // Inactive rules are left out, so rules switched off through Update_Security_Rule(id,
            // false) disappear from this list.
            sb.AppendLine("where Active = 1");
            // The sort groups rules by object type and orders each group by Priority_Order, which
            // is the value Update_Security_Rule(id, priority) changes.
            sb.AppendLine("order by Object_Type_Display_Name, Priority_Order");
            SqlCommand command = new SqlCommand(sb.ToString());
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            return engine.ReadRecordSet(command);
        }

        /// <summary>
        /// This function is used when a security form need to update the priority order of rules
        /// </summary>
        public void Update_Security_Rule(int id, int priority)
        {
            // An id that matches no row updates nothing, and the affected-row count is not
            // returned to the caller.
            SqlCommand command = new SqlCommand("UPDATE [Operation].[Security_Rule] SET Priority_Order = @Priority WHERE ID = @ID");
            command.Parameters.Add("@Priority", SqlDbType.Int).Value = priority;
            command.Parameters.Add("@ID", SqlDbType.BigInt).Value = id;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        public void Update_User_View_Access_To_Document_Info_ByDocumentID(long documentId)
        {
            // Refreshes stored view-access data for one document through a named procedure;
            // nothing is returned.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByDocumentID);
            // documentId is a long sent as Int, so it must lie within the 32-bit range.
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentId;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }


        public void Update_User_View_Access_To_Document_Info_ByPropertyValueID(long valueId)
        {
            // Same refresh as the document version, but keyed by a single property value ID that
            // is sent as Int.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueId);
            command.Parameters.Add("@ValueId", SqlDbType.Int).Value = valueId;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        public void Update_User_View_Access_To_Document_Info_ByPropertyValueIds(List<long> valueIds)
        {
            // The whole ID list is turned into XML and passed as one Xml parameter, so a single
            // call covers every value instead of one call per ID.
            string valueXml = Utility.ConvertIdsListToXml(valueIds);
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueIds);
            command.Parameters.Add("@ValueXml", SqlDbType.Xml).Value = valueXml.ToString();
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        public void Update_User_View_Access_To_Document_Info_ByUserID(long userId)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByUserID);
            // userId is a long sent as SmallInt, so only values from -32768 to 32767 can be sent.
            command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userId;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        /// <summary>
        /// This function is used when a security form need to activate or deactivate a rule
        /// </summary>
        public void Update_Security_Rule(int id, bool active)
        {
            // This overload differs from the priority update only by its bool parameter; both
            // identify the rule by ID.
            SqlCommand command = new SqlCommand("UPDATE [Operation].[Security_Rule] SET Active = @Active WHERE ID = @ID");
            command.Parameters.Add("@Active", SqlDbType.Int).Value = active;
            command.Parameters.Add("@ID", SqlDbType.BigInt).Value = id;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        /// <summary>
        /// This function is used when a security form need to post a new security rule
        /// </summary>
        public bool Insert_Access_Rule(IDASecurityRule rule)
        {
            // The rule's fields map one-to-one onto the insert procedure's parameters;
            // Access_Level and Object_Type are sent as VarChar with no fixed size.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Security_Rule);
            command.Parameters.Add("@AccessLevel", SqlDbType.VarChar).Value = rule.Access_Level;
            command.Parameters.Add("@Active", SqlDbType.Bit).Value = rule.Active;
            command.Parameters.Add("@BitAccessMask", SqlDbType.BigInt).Value = rule.Bit_Access_Mask;
            command.Parameters.Add("@EntityType", SqlDbType.TinyInt).Value = rule.Entity_Type;
            command.Parameters.Add("@HasAccess", SqlDbType.Bit).Value = rule.Has_Access;
            command.Parameters.Add("@ObjectType", SqlDbType.VarChar).Value = rule.Object_Type;
            command.Parameters.Add("@PriorityOrder", SqlDbType.Int).Value = rule.Priority_Order;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The engine reports how many rows the command affected.
            int result = engine.ExecuteNonQuery(command);
            // Only a count of exactly one counts as success; any other count, including 0, returns
            // false.
            return result == 1 ? true : false;
        }

        /// <summary>
        /// This function is used when a security form need to show which users and groups are allowed for the item
        /// </summary>
        public List<IDASecurityAccess> Select_Security_Access_List(long objectID, int objectType)
        {
            // Lists the explicit access entries on one object; the object ID, a long, must fit the
            // Int parameter.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Security_Access_List);
            command.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;
            command.Parameters.Add("@ObjectType", SqlDbType.TinyInt).Value = objectType;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                if (reader == null) return null;
                List<IDASecurityAccess> returnList = new List<IDASecurityAccess>();
                while (engine.Read(reader))
                {
                    DASecurityAccess selectedItem = new DASecurityAccess();
                    selectedItem.X_Object_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Object_ID", SqlInt32.Null);
                    selectedItem.X_Object_Type = DA_Utility.GetSqlByteFromDataReader(reader, "Object_Type", SqlByte.Null);
                    selectedItem.X_Entity_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Entity_ID", SqlInt32.Null);
                    selectedItem.X_Entity_Type = DA_Utility.GetSqlByteFromDataReader(reader, "Entity_Type", SqlByte.Null);
                    // The mask columns are read as Int32 here, whereas the delete method sends its
                    // masks to the database as BigInt.
                    selectedItem.X_Bit_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(reader, "Bit_Access_Mask", SqlInt32.Null);
                    // The Bit_Is_Set_Access_Mask column fills X_Bit_Change_Access_Mask.
                    selectedItem.X_Bit_Change_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(reader, "Bit_Is_Set_Access_Mask", SqlInt32.Null);
                    // Entries that fail IsValid_Read are skipped, so the list holds only the rows
                    // that pass that check.
                    if (selectedItem.IsValid_Read) returnList.Add(selectedItem);
                }
                reader.Close();
                return returnList; 
            }
        }

        /// <summary>
        /// This function is used when a security form need to show which users and groups are allowed for the item
        /// </summary>
        public List<IDASecurityAccess> Select_Security_Access_Parent_List(long objectID, int objectType)
        {
            // Maps rows exactly like Select_Security_Access_List but runs a different procedure,
            // so any change to the column mapping should be made in both methods.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Security_Access_Parent_List);
            command.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;
            command.Parameters.Add("@ObjectType", SqlDbType.TinyInt).Value = objectType;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                if (reader == null) return null;
                List<IDASecurityAccess> returnList = new List<IDASecurityAccess>();
                while (engine.Read(reader))
                {
                    DASecurityAccess selectedItem = new DASecurityAccess();
                    selectedItem.X_Object_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Object_ID", SqlInt32.Null);
                    selectedItem.X_Object_Type = DA_Utility.GetSqlByteFromDataReader(reader, "Object_Type", SqlByte.Null);
                    selectedItem.X_Entity_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Entity_ID", SqlInt32.Null);
                    selectedItem.X_Entity_Type = DA_Utility.GetSqlByteFromDataReader(reader, "Entity_Type", SqlByte.Null);
                    selectedItem.X_Bit_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(reader, "Bit_Access_Mask", SqlInt32.Null);
                    selectedItem.X_Bit_Change_Access_Mask = DA_Utility.GetSqlInt32FromDataReader(reader, "Bit_Is_Set_Access_Mask", SqlInt32.Null);
                    if (selectedItem.IsValid_Read) returnList.Add(selectedItem);
                }
                reader.Close();
                return returnList;
            }
        }


        /// <summary>
        /// Asks the database whether the user holds the check bit on one document, taking the
        /// active flag into account.
        /// </summary>
        public bool Select_My_Access_Multi_Document_WithActiveCheck_ByDocumentID(long userID, long checkBit, long documentId, byte isActive)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Security_My_Access_Multi_Document_WithActiveCheck_ByDocumentID);
            // The explicit long-to-int casts are unchecked by default, so out-of-range values
            // wrap: 2147483648 becomes -2147483648 before it is sent.
            command.Parameters.Add("@UserID", SqlDbType.Int).Value = (int)userID;
            command.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = (int)documentId;
            command.Parameters.Add("@IsActive", SqlDbType.TinyInt).Value = isActive;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The scalar is unboxed straight to int, so the procedure's first column must hold an
            // int value. Only a value of 1 grants access.
            int result = (int)engine.ExecuteScalar(command);
            return result == 1 ? true : false;
        }

        /// <summary>
        /// This function is a stored procedure to determine the access to the selected object
        /// </summary>
        public bool Read_Effective_Permission_By_UserID(long checkBit, long objectID, int objectType, long userID)
        {
            // Runs the effective-permission procedure for one object; unlike the other methods, it
            // sends the user ID as BigInt.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_Effective_Permission);
            command.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            command.Parameters.Add("@ObjectID", SqlDbType.Int).Value = objectID;
            command.Parameters.Add("@ObjectType", SqlDbType.TinyInt).Value = objectType;
            command.Parameters.Add("@UserID", SqlDbType.BigInt).Value = userID;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null) engine = new DA_Data_Engine(_transManager.GetTransaction()); else engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader reader = engine.Read_Record_Item(command))
            {
                // A null reader or an empty result both return false, so the user is denied access
                // when there is no answer.
                if (reader == null) return false;
                if (!reader.Read())
                {
                    reader.Close();
                    return false;
                }
                // Casting SqlBoolean.Null to bool throws SqlNullValueException, so the returned
                // row must carry a non-null Has_Access.
                bool result = (bool)DA_Utility.GetSqlBooleanFromDataReader(reader, "Has_Access", SqlBoolean.Null);
                reader.Close();
                return result;
            }
        }


    }
}
