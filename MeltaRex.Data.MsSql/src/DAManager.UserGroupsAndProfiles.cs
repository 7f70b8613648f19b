/*
 * Maps user-group memberships, user and group profiles, system-information entries, document-group
 * trees and nodes, and group members onto named database commands for DAManager. Each method gets
 * a prepared SqlCommand from DA_Data_Access_Command by enum value and binds typed parameters. It
 * then builds a DA_Data_Engine that is given the transaction from _transManager when one exists,
 * and otherwise uses the connection string and timeout fields. Writes go through ExecuteNonQuery.
 * Reads open a SqlDataReader, copy columns by name into DA objects through DA_Utility, and keep
 * only objects whose IsValid_Read holds. A null reader gives null; a reader with no rows gives
 * null for single lookups and an empty list for list lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Managers;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        /// <summary>
        /// Adds a membership row for the user and group over the given date range. The engine's
        /// result is not inspected, so true comes back whenever ExecuteNonQuery returns without an
        /// exception.
        /// </summary>
        public bool Insert_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_User_Group_Record);

            // User and group IDs are bound as SmallInt even though the arguments are int, so
            // callers must pass values within the 16-bit range of -32768 to 32767.
            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
            sqlComm.Parameters.Add("@DateStart", SqlDbType.DateTime).Value = dateStart;
            // @DateEnd is added without a value first so the null check below can choose between
            // DBNull.Value and the date. Assigning a C# null would leave the parameter without a
            // value rather than sending SQL NULL.
            sqlComm.Parameters.Add("@DateEnd", SqlDbType.DateTime);
            if (dateEnd is null)
                sqlComm.Parameters["@DateEnd"].Value = DBNull.Value;
            else
                sqlComm.Parameters["@DateEnd"].Value = dateEnd;

            DA_Data_Engine dataEngine = null;
            // When _transManager holds a transaction, the engine is given it so this command runs
            // inside that transaction. Without one, the engine is built from _Connection_String
            // and _Command_Timeout_Seconds.
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery(sqlComm);
            return true;
        }

        /// <summary>
        /// Binds the same four parameters as the insert but reports success only when
        /// ExecuteNonQuery returns exactly 1. A result of 0 and a result of 2 both give false.
        /// </summary>
        public bool Update_User_Group_Record(int userID, int groupID, DateTime dateStart, DateTime? dateEnd)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_User_Group_Record);

            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
            sqlComm.Parameters.Add("@DateStart", SqlDbType.DateTime).Value = dateStart;
            sqlComm.Parameters.Add("@DateEnd", SqlDbType.DateTime);
            if (dateEnd is null)
                sqlComm.Parameters["@DateEnd"].Value = DBNull.Value;
            else
                sqlComm.Parameters["@DateEnd"].Value = dateEnd;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (dataEngine.ExecuteNonQuery(sqlComm) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the membership identified by user and group, with no dates involved. Like the
        /// insert, it returns true regardless of the engine's result, unlike the profile deletes,
        /// which check for exactly 1.
        /// </summary>
        public bool Delete_User_Group_Record(int userID, int groupID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_User_Group_Record);

            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery(sqlComm);
            return true;
        }

        /// <summary>
        /// Reads at most one profile: only the first row is mapped and any further rows are
        /// ignored.
        /// </summary>
        public IDAUserProfile Select_User_Profile_ByUserID(int userID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Profile_ByUserID);

            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The using block disposes the reader on every return path, including the early null
            // returns; the explicit Close calls end it before the object is mapped or returned.
            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                // A null reader and an empty result both come back as null, so callers cannot tell
                // them apart.
                if (sqlReader is null)
                    return null;

                if (!sqlReader.Read())
                {
                    sqlReader.Close();
                    return null;
                }

                var daUserProfile = new DAUserProfile();
                // User_ID is read as a 16-bit value, matching the SmallInt parameter. The
                // remaining seven columns are read as SqlString with SqlString.Null as default,
                // and their names must match the result set exactly, including
                // UserUiMenuLayoutXmlText, which lacks the underscores of the others.
                daUserProfile.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(sqlReader, "User_ID", SqlInt16.Null);
                daUserProfile.X_User_Profile_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_Profile_XML_Text", SqlString.Null);
                daUserProfile.X_User_Settings_XML = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_Settings_XML", SqlString.Null);
                daUserProfile.X_User_UI_Form_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_UI_Form_XML_Text", SqlString.Null);
                daUserProfile.X_User_UI_Search_Header_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_UI_Search_Header_XML_Text", SqlString.Null);
                daUserProfile.X_UserUiMenuLayoutXmlText = DA_Utility.GetSqlStringFromDataReader(sqlReader, "UserUiMenuLayoutXmlText", SqlString.Null);
                daUserProfile.X_User_UI_Document_View_Header_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_UI_Document_View_Header_XML_Text", SqlString.Null);
                daUserProfile.X_User_Additional_TakeUp_Folders_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_Additional_TakeUp_Folders_XML_Text", SqlString.Null);
                sqlReader.Close();

                // A row that fails IsValid_Read is discarded and null is returned, the same as
                // when no row exists.
                if (daUserProfile.IsValid_Read)
                    return daUserProfile;
                return null;
            }
        }

        /// <summary>
        /// Returns true only when ExecuteNonQuery reports exactly 1, so deleting for a user with no
        /// profile row gives false.
        /// </summary>
        public bool Delete_User_Profile(int userID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_User_Profile);

            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (dataEngine.ExecuteNonQuery(sqlComm) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same single-row pattern as the user profile lookup. It maps the first row
        /// into DAUserGroupProfile, including Group_UI_Config_File read as SqlBytes, and ignores
        /// any later rows.
        /// </summary>
        public IDAUserGroupProfile Select_User_Group_Profile_ByGroupID(int groupID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Group_Profile_ByGroupID);

            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                // As in the user profile lookup, a null reader, no row, or a row failing
                // IsValid_Read all give null.
                if (sqlReader is null)
                    return null;

                if (!sqlReader.Read())
                {
                    sqlReader.Close();
                    return null;
                }

                var dauserGroupProfile = new DAUserGroupProfile();
                dauserGroupProfile.X_Group_ID = DA_Utility.GetSqlInt32FromDataReader(sqlReader, "Group_ID", SqlInt32.Null);
                dauserGroupProfile.X_Group_Profile_XML_Text = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Group_Profile_XML_Text", SqlString.Null);
                dauserGroupProfile.X_Group_UI_Config_File = DA_Utility.GetSqlBytesFromDataReader(sqlReader, "Group_UI_Config_File", SqlBytes.Null);
                sqlReader.Close();

                if (dauserGroupProfile.IsValid_Read)
                    return dauserGroupProfile;
                return null;
            }
        }

        /// <summary>
        /// Returns true only on a result of exactly 1. For example, a group with no profile row
        /// yields 0 and therefore false.
        /// </summary>
        public bool Delete_User_Group_Profile(int groupID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_User_Group_Profile);

            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (dataEngine.ExecuteNonQuery(sqlComm) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up one system-information entry by key, bound as NVarChar with size 200. Only the
        /// first returned row is mapped.
        /// </summary>
        public IDASystemInformation Select_System_Information_ByKey_FromDb(string informationKey)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Information);

            sqlComm.Parameters.Add("@InformationKey", SqlDbType.NVarChar, 200).Value = informationKey;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                if (sqlReader == null)
                    return null;

                if (!sqlReader.Read())
                {
                    sqlReader.Close();
                    return null;
                }

                var daSystemInformation = new DASystemInformation();
                daSystemInformation.X_Information_Key = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Information_Key", SqlString.Null);
                daSystemInformation.X_Information_Value = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Information_Value", SqlString.Null);
                sqlReader.Close();

                if (daSystemInformation.IsValid_Read)
                    return daSystemInformation;
                return null;
            }
        }

        /// <summary>
        /// Takes no parameters and returns every row that passes IsValid_Read. Rows that fail are
        /// skipped without error, so the list can be shorter than the result set.
        /// </summary>
        public List<IDASystemInformation> Select_System_Information_List()
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_System_Information_List);
            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                // Null here means no reader was obtained; a query that returns no rows gives an
                // empty list instead.
                if (sqlReader == null)
                    return null;
                var returnList = new List<IDASystemInformation>();

                // Rows are advanced through dataEngine.Read rather than sqlReader.Read, unlike the
                // single-row lookups above.
                while (dataEngine.Read(sqlReader))
                {
                    // A new DASystemInformation is created for each row so list entries never
                    // share one object.
                    var daSystemInformation = new DASystemInformation();
                    daSystemInformation.X_Information_Key = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Information_Key", SqlString.Null);
                    daSystemInformation.X_Information_Value = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Information_Value", SqlString.Null);
                    if (daSystemInformation.IsValid_Read)
                        returnList.Add(daSystemInformation);
                }
                sqlReader.Close();

                return returnList;
            }
        }

        /// <summary>
        /// Returns true unconditionally after ExecuteNonQuery, so a key that matches nothing is not
        /// reported to the caller.
        /// </summary>
        public bool Delete_System_Information(string informationKey)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_System_Information);

            sqlComm.Parameters.Add("@InformationKey", SqlDbType.NVarChar, 200).Value = informationKey;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataEngine.ExecuteNonQuery(sqlComm);
            return true;
        }
        /// <summary>
        /// Lists the groups linked to a user. activeEnum is passed through as an Int parameter and
        /// is not interpreted in this method.
        /// </summary>
        public List<IDAUserGroup> Select_User_Group_List_ByUserID(int userID, int activeEnum)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Group_List_ByUserID);

            sqlComm.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlComm.Parameters.Add("@ActiveEnum", SqlDbType.Int).Value = activeEnum;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                if (sqlReader == null)
                    return null;
                var returnList = new List<IDAUserGroup>();

                while (dataEngine.Read(sqlReader))
                {
                    var daUserGroup = new DAUserGroup();
                    daUserGroup.X_Group_ID = DA_Utility.GetSqlInt16FromDataReader(sqlReader, "Group_ID", SqlInt16.Null);
                    daUserGroup.X_Group_System_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Group_System_Name", SqlString.Null);
                    daUserGroup.X_Group_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Group_Display_Name", SqlString.Null);
                    daUserGroup.X_Group_Description = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Group_Description", SqlString.Null);
                    // Group_Active is the only column in this method given SqlBoolean.True as its
                    // default instead of a Null value.
                    daUserGroup.X_Group_Active = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "Group_Active", SqlBoolean.True);

                    if (daUserGroup.IsValid_Read)
                        returnList.Add(daUserGroup);
                }
                sqlReader.Close();

                return returnList;
            }
        }

        public List<IDADocumentGroupNode> Select_Document_Group_Node_List(int? treeID, int? nodeLevel, long? parentNodeID)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_NoCheck);

            // treeID is bound as TinyInt, so a non-null value must fit in 0 to 255.
            if (treeID is null)
                sqlComm.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;
            else
                sqlComm.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;

            if (nodeLevel is null)
                sqlComm.Parameters.Add("@NodeLevel", SqlDbType.Int).Value = DBNull.Value;
            else
                sqlComm.Parameters.Add("@NodeLevel", SqlDbType.Int).Value = nodeLevel;

            if (parentNodeID is null)
                sqlComm.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = DBNull.Value;
            else
                sqlComm.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = parentNodeID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // This lookup alone uses Read_Record_Item_Asynch. The reader it returns is consumed
            // the same way as the others, including the null check.
            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item_Asynch(sqlComm))
            {
                if (sqlReader == null)
                    return null;

                var returnList = new List<IDADocumentGroupNode>();

                while (dataEngine.Read(sqlReader))
                {
                    var daDocumentGroupNode = new DADocumentGroupNode();
                    daDocumentGroupNode.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlReader, "Node_ID", SqlInt32.Null);
                    daDocumentGroupNode.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Node_System_Name", SqlString.Null);
                    daDocumentGroupNode.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Node_Display_Name", SqlString.Null);
                    daDocumentGroupNode.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(sqlReader, "Tree_ID", SqlByte.Null);
                    daDocumentGroupNode.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(sqlReader, "Parent_Node_ID", SqlInt32.Null);
                    daDocumentGroupNode.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(sqlReader, "Node_Level", SqlInt32.Null);
                    daDocumentGroupNode.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(sqlReader, "Node_Order", SqlInt32.Null);
                    daDocumentGroupNode.X_Has_Children = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "Has_Children", SqlBoolean.Null);
                    // User_ID_Creator is read as 16-bit like the other user IDs, and Tree_ID is
                    // read as a byte to match the TinyInt parameter.
                    daDocumentGroupNode.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(sqlReader, "User_ID_Creator", SqlInt16.Null);
                    // Node_Static and Node_Active pass a plain true as default, unlike
                    // Has_Children, which passes SqlBoolean.Null.
                    daDocumentGroupNode.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "Node_Static", true);
                    daDocumentGroupNode.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "Node_Active", true);
                    if (daDocumentGroupNode.IsValid_Read)
                        returnList.Add(daDocumentGroupNode);
                }
                sqlReader.Close();
                return returnList;
            }
        }

        public List<IDADocumentGroupTree> Select_Document_Group_Tree_List()
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Tree);

            sqlComm.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                if (sqlReader == null)
                    return null;

                var returnList = new List<IDADocumentGroupTree>();

                while (dataEngine.Read(sqlReader))
                {
                    var daDocumentGroupTree = new DADocumentGroupTree();
                    daDocumentGroupTree.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(sqlReader, "Tree_ID", SqlByte.Null);
                    daDocumentGroupTree.X_Tree_System_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Tree_System_Name", SqlString.Null);
                    daDocumentGroupTree.X_Tree_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Tree_Display_Name", SqlString.Null);
                    if (daDocumentGroupTree.IsValid_Read)
                        returnList.Add(daDocumentGroupTree);
                }
                sqlReader.Close();

                return returnList;
            }
        }
        /// <summary>
        /// Lists the users of a group filtered by activeEnum, mapping fifteen fields per row into
        /// DAUserInfo.
        /// </summary>
        public List<IDAUserInfo> Select_User_Info_List_ByGroupID(int groupID, int activeEnum)
        {
            SqlCommand sqlComm = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_User_Info_List_ByGroupID);

            sqlComm.Parameters.Add("@GroupID", SqlDbType.SmallInt).Value = groupID;
            sqlComm.Parameters.Add("@ActiveEnum", SqlDbType.Int).Value = activeEnum;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader sqlReader = dataEngine.Read_Record_Item(sqlComm))
            {
                if (sqlReader == null)
                    return null;
                var returnList = new List<IDAUserInfo>();

                while (dataEngine.Read(sqlReader))
                {
                    var daUserInfo = new DAUserInfo();
                    daUserInfo.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(sqlReader, "User_ID", SqlInt16.Null);
                    daUserInfo.X_User_Login_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_Login_Name", SqlString.Null);
                    daUserInfo.X_User_Password = DA_Utility.GetSqlStringFromDataReader(sqlReader, "User_Password", SqlString.Null);
                    daUserInfo.X_First_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "First_Name", SqlString.Null);
                    daUserInfo.X_Middle_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Middle_Name", SqlString.Null);
                    daUserInfo.X_Last_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Last_Name", SqlString.Null);
                    daUserInfo.X_EmailAddress = DA_Utility.GetSqlStringFromDataReader(sqlReader, "EmailAddress", SqlString.Null);
                    daUserInfo.X_Display_Name = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Display_Name", SqlString.Null);
                    // The ActiveDirectoryLogonName column is stored in X_AdLoginName. The property
                    // and column names differ, so a rename on either side must keep this pairing.
                    daUserInfo.X_AdLoginName = DA_Utility.GetSqlStringFromDataReader(sqlReader, "ActiveDirectoryLogonName", SqlString.Null);
                    daUserInfo.X_Title = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Title", SqlString.Null);
                    daUserInfo.X_Gender = DA_Utility.GetSqlStringFromDataReader(sqlReader, "Gender", SqlString.Null);
                    daUserInfo.X_DOB = DA_Utility.GetSqlDateTimeFromDataReader(sqlReader, "DOB", SqlDateTime.Null);
                    daUserInfo.X_User_Active = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "User_Active", SqlBoolean.Null);
                    daUserInfo.X_Login_Time = DA_Utility.GetSqlDateTimeFromDataReader(sqlReader, "Login_Time", SqlDateTime.Null);
                    // ColumnExists is checked first so the same mapping works whether or not the
                    // result set includes Is_Password_Encrypted. When the column is present,
                    // SqlBoolean.Null is passed as the default rather than the True used when it
                    // is absent.
                    if (DA_Utility.ColumnExists(sqlReader, "Is_Password_Encrypted"))
                        daUserInfo.X_Is_Password_Encrypted = DA_Utility.GetSqlBooleanFromDataReader(sqlReader, "Is_Password_Encrypted", SqlBoolean.Null);
                    else
                    {
                        // if not sent from database for some reason default to it being encrypted
                        daUserInfo.X_Is_Password_Encrypted = SqlBoolean.True;
                    }

                    // Users failing IsValid_Read are dropped from the list without error.
                    if (daUserInfo.IsValid_Read)
                        returnList.Add(daUserInfo);
                }
                // The reader is closed only after the loop; returning from inside the using block
                // still disposes it.
                sqlReader.Close();

                return returnList;
            }
        }
    }
}
