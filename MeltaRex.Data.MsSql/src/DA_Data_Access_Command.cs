/*
 * Turns a DA_E_DataAccessCommand key into a SQL Server command. Get_CommandText chooses the text,
 * Get_CommandType chooses how SqlClient reads that text, and Get_Command joins both into a new
 * SqlCommand. Most keys map to a stored procedure that has the key's own name in the DataAccess
 * schema. Five keys carry inline T-SQL instead: two seed a row with an empty 0x value, two patch
 * that value with .WRITE, and one asks whether the current login holds the sysadmin server role. A
 * key with no text mapping makes Get_Command return null rather than throw, and the returned
 * command has no connection or parameters, so the caller attaches both before executing it.
 */
using System;
using System.Linq;

using System.Data.SqlClient;
using System.Data;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Holds no fields and keeps no state between calls. Every member is static and its answer
    /// depends only on the key it receives, so equal keys always give equal text and type, though
    /// Get_Command builds a distinct object each time.
    /// </summary>
    public class DA_Data_Access_Command
    {
        #region Get Command

        /// <summary>
        /// Resolves the text first and the type second. When the text comes back empty the method
        /// returns null; otherwise it returns a new SqlCommand with only CommandText and
        /// CommandType set. Callers must test for null before using the result.
        /// </summary>
        public static SqlCommand Get_Command(DA_E_DataAccessCommand key)
        {
            // Example: for IO_Select_Document_Info (1) this yields
            // "DataAccess.IO_Select_Document_Info" and the next line yields StoredProcedure, so
            // the command calls that procedure once the caller gives it a connection and
            // parameters.
            string s_CommandText = Get_CommandText(key);
            // The type is looked up even when the text turns out empty, and in that case it is
            // simply dropped. For the Build_ keys, for example, it would be StoredProcedure with
            // no procedure name to go with it.
            CommandType e_CommandType = Get_CommandType(key);

            // Empty text is the only failure signal. It comes from the default branch of
            // Get_CommandText, which is reached by IO_Empty_Command, the Access_Rule keys 48 to
            // 55, IO_Insert_Access_Rule, IO_Select_Document_Info_List_BySearchCriteria, the Build_
            // keys 500 to 505, or an int cast to the enum that names no member.
            if (s_CommandText == string.Empty)
            {
                // Returning null instead of throwing means a caller that skips the check fails
                // later, with a NullReferenceException at its first member access, away from the
                // key that caused it.
                return null;
            }
            else
            {
                // Data Command
                SqlCommand command = new SqlCommand(s_CommandText);
                // The one-string constructor sets only CommandText. Connection stays unset and
                // Parameters starts empty, so the caller must assign an open SqlConnection and add
                // every parameter the procedure or statement names, such as @DocumentID and
                // @Extension for Text_Insert_Blank_Document_Data.
                command.CommandType = e_CommandType;

                // Each call hands a fresh SqlCommand to the caller, who then owns it. SqlCommand
                // is IDisposable, and nothing here keeps a reference to dispose of it later.
                return command;
            } // End If
        } // End Get Command

        /// <summary>
        /// Logic could vary from one Command Key to the next.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static CommandType Get_CommandType(DA_E_DataAccessCommand key)
        {
            // Starting from StoredProcedure means every key not named in a case below, mapped or
            // not, is sent as a procedure call. A new procedure key therefore needs no change
            // here, but a new inline-SQL key does: if it were left out of this switch, SqlClient
            // would send the whole SQL statement as a procedure name and execution would fail.
            CommandType e_CommandType = CommandType.StoredProcedure;

            // Exactly five keys switch to Text. They are the same five whose case in
            // Get_CommandText holds a SQL statement instead of a "DataAccess." procedure name, so
            // the two lists have to be edited together.
            switch (key)
            {
                // Stored Procedures
                default:
                    // Default to Stored Procedure
                    e_CommandType = CommandType.StoredProcedure;
                    // C# takes the default branch only when no case label equals the key, so
                    // listing it first has no effect on which keys reach the Text cases below.
                    break;

                // This is the blank-row INSERT for Document_Data. As Text, SqlClient runs the
                // string as SQL and binds @DocumentID and @Extension from the command's
                // Parameters.
                case DA_E_DataAccessCommand.Text_Insert_Blank_Document_Data:
                    e_CommandType = CommandType.Text;
                    break;

                // This is the .WRITE update for Document_Data. It names @Data, @Offset, @Length
                // and @DocumentID, and the caller must supply all four.
                case DA_E_DataAccessCommand.Text_Update_Document_Data_Write:
                    e_CommandType = CommandType.Text;
                    break;

                // The preview counterpart of the .WRITE update, with the same four parameters
                // applied to Document_Preview_Data.
                case DA_E_DataAccessCommand.Text_Update_Preview_Data_Write:
                    e_CommandType = CommandType.Text;
                    break;

                // The preview counterpart of the blank-row INSERT. It needs only @DocumentID
                // because the statement writes no type column.
                case DA_E_DataAccessCommand.Text_Insert_Blank_Preview_Data:
                    e_CommandType = CommandType.Text;
                    break;

                // The sysadmin role check takes no parameters and returns one scalar. It has to be
                // Text because its command text is a SELECT statement, not a procedure name.
                case DA_E_DataAccessCommand.IsSysAdmin:
                    e_CommandType = CommandType.Text;
                    break;

            } // End Switch

            // The result is always one of two values, StoredProcedure or Text; no other
            // CommandType is ever returned.
            return e_CommandType;
        } // End Get Command Type

        /// <summary>
        /// Returns the command text for a key: "DataAccess." plus the key's own name for each
        /// procedure key, a SQL statement for the five Text keys, or an empty string when the key
        /// has no case. The names are string literals, so renaming an enum member leaves its
        /// procedure name untouched. Renaming only the procedure in the database makes the call
        /// fail at execution because the procedure is not found.
        /// </summary>
        public static string Get_CommandText(DA_E_DataAccessCommand key)
        {
            // Starting empty makes an unmatched key come back as "" rather than null, which is
            // what Get_Command tests for. A result of this method is therefore never null.
            string s_CommandText = string.Empty;

            // C# rejects duplicate case labels at compile time, so each key maps to at most one
            // text, and the order of the cases below carries no meaning.
            switch (key)
            {
                // An unmapped key lands here and gets empty text without any exception, so this
                // method alone never reports an unknown key as an error; only the empty result
                // shows it.
                default:
                    s_CommandText = string.Empty;
                    break;

                // A typical procedure mapping: key 1 returns "DataAccess.IO_Select_Document_Info",
                // a schema-qualified name that SqlClient passes as the procedure to call when
                // CommandType is StoredProcedure.
                case DA_E_DataAccessCommand.IO_Select_Document_Info:
                    s_CommandText = "DataAccess.IO_Select_Document_Info";
                    break;

                // Key 87 is numbered beside the node-list keys 85 and 86 in the enum but is listed
                // second here. Because switch order is irrelevant, new cases can be added anywhere
                // without affecting the others.
                case DA_E_DataAccessCommand.IO_Update_Document_Group_Node_Document_Record_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Update_Document_Group_Node_Document_Record_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_ByNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Data:
                    s_CommandText = "DataAccess.IO_Select_Document_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Preview:
                    s_CommandText = "DataAccess.IO_Select_Document_Preview";
                    break;

                // Info, data and preview each have an Insert and an Update key (4 to 9) that
                // resolve to separate procedures, plus the Save keys 143 and 144 for data and
                // preview. The caller's choice of key alone decides which of these procedures
                // runs.
                case DA_E_DataAccessCommand.IO_Insert_Document_Info:
                    s_CommandText = "DataAccess.IO_Insert_Document_Info";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Info:
                    s_CommandText = "DataAccess.IO_Update_Document_Info";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Data:
                    s_CommandText = "DataAccess.IO_Insert_Document_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Data:
                    s_CommandText = "DataAccess.IO_Update_Document_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Preview:
                    s_CommandText = "DataAccess.IO_Insert_Document_Preview";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Preview:
                    s_CommandText = "DataAccess.IO_Update_Document_Preview";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Document_Data:
                    s_CommandText = "DataAccess.IO_Save_Document_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Document_Preview:
                    s_CommandText = "DataAccess.IO_Save_Document_Preview";
                    break;

                // Inserts the row with the literal 0x, an empty binary value rather than NULL. The
                // order matters: the SQL Server .WRITE clause cannot update a NULL value, so
                // Text_Update_Document_Data_Write only works on a row that already exists with a
                // non-NULL value. Table, column and parameter names are fixed in the string, so
                // the caller's parameters must be named exactly @DocumentID and @Extension.
                case DA_E_DataAccessCommand.Text_Insert_Blank_Document_Data:
                    s_CommandText = "INSERT INTO [Document].[Document_Data]([Document_ID], [Document_Type], [Document_Data]) VALUES(@DocumentID, @Extension, 0x)";
                    break;

                // .WRITE(@Data, @Offset, @Length) replaces @Length bytes starting at the
                // zero-based @Offset with @Data. Example: a 10-byte value updated with a 4-byte
                // @Data, @Offset 10 and @Length 0 grows to 14 bytes. A NULL @Offset appends at the
                // end and ignores @Length, and a NULL @Length replaces everything from @Offset to
                // the end. An @Offset past the current length raises an error, while a @DocumentID
                // with no row updates nothing and raises nothing.
                case DA_E_DataAccessCommand.Text_Update_Document_Data_Write:
                    s_CommandText = "UPDATE Document.Document_Data SET Document_Data .WRITE (@Data, @Offset, @Length) WHERE Document_ID = @DocumentID";
                    break;

                // The preview version of the blank row takes one parameter, @DocumentID, and
                // stores the empty 0x value in Document_Preview_Data for
                // Text_Update_Preview_Data_Write to extend later. Running the write before this
                // insert matches no row and updates nothing.
                case DA_E_DataAccessCommand.Text_Insert_Blank_Preview_Data:
                    s_CommandText = "INSERT INTO [Document].[Document_Preview]([Document_ID], [Document_Preview_Data]) VALUES(@DocumentID, 0x)";
                    break;

                // Follows the same .WRITE rules as the document update, on Document_Preview_Data.
                // Chunks must arrive in an order that never leaves a gap. On a blank row, three
                // 4-byte chunks at offsets 0, 4 and 8 build a 12-byte value, while sending offset
                // 8 first fails because 8 is past the current length of 0.
                case DA_E_DataAccessCommand.Text_Update_Preview_Data_Write:
                    s_CommandText = "UPDATE Document.Document_Preview SET Document_Preview_Data .WRITE (@Data, @Offset, @Length) WHERE Document_ID = @DocumentID";
                    break;

                // Log keys 12 and 13 map by the usual rule. As with every procedure key, their
                // parameters are not declared here and must match the procedure's own parameter
                // list by name.
                case DA_E_DataAccessCommand.IO_Select_Document_Log:
                    s_CommandText = "DataAccess.IO_Select_Document_Log";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Log:
                    s_CommandText = "DataAccess.IO_Insert_Document_Log";
                    break;

                // Property type keys 14 to 18 resolve to five procedures. The ByID and
                // BySystemName lookups are distinct keys, each tied to its own database procedure.
                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_ByID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Type:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Property_Type:
                    s_CommandText = "DataAccess.IO_Update_Document_Property_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Property_Type:
                    s_CommandText = "DataAccess.IO_Delete_Document_Property_Type";
                    break;

                // The Access_Rule keys 48 to 55 sit in the enum between the lock keys and the
                // system object keys, but they have no case anywhere in this switch, so asking for
                // them returns "".
                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByStartString:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_List_ByStartString";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Value:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Value";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Property_Value:
                    s_CommandText = "DataAccess.IO_Update_Document_Property_Value";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Property_Value:
                    s_CommandText = "DataAccess.IO_Delete_Document_Property_Value";
                    break;

                // Property record keys 25 and 26 map here. The other record keys (Delete_All 124,
                // Save 136, Select list 208 and Delete_All ByTypeId 212) are separate cases
                // further down with their own procedures.
                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Record:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Property_Record:
                    s_CommandText = "DataAccess.IO_Delete_Document_Property_Record";
                    break;

                // Version relationship keys 27 to 29 are numbered apart from their later variants
                // (88, 103 to 105 and 177). Each variant has its own procedure name, so any
                // difference between them is decided in the database, not in this class.
                case DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_ByID:
                    s_CommandText = "DataAccess.IO_Select_Document_Version_Relationship_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_ByVersion:
                    s_CommandText = "DataAccess.IO_Select_Document_Version_Relationship_ByVersion";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship:
                    s_CommandText = "DataAccess.IO_Insert_Document_Version_Relationship";
                    break;

                // Group tree keys 30 to 33 form a full select, insert, update and delete set, and
                // IO_Select_Document_Group_Tree_BySystemName (102) adds one more lookup below.
                case DA_E_DataAccessCommand.IO_Select_Document_Group_Tree:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Tree";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Group_Tree:
                    s_CommandText = "DataAccess.IO_Insert_Document_Group_Tree";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Group_Tree:
                    s_CommandText = "DataAccess.IO_Update_Document_Group_Tree";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Group_Tree:
                    s_CommandText = "DataAccess.IO_Delete_Document_Group_Tree";
                    break;

                // IO_Select_Document_Group_Node_List (35) and
                // IO_Select_Document_Group_Node_List_NoCheck (97) map to different procedures.
                // This class applies no checks of its own, so the key a caller picks is the only
                // thing that chooses between them.
                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_Child_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_Child_List";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Group_Node:
                    s_CommandText = "DataAccess.IO_Insert_Document_Group_Node";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Group_Node:
                    s_CommandText = "DataAccess.IO_Update_Document_Group_Node";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Group_Node:
                    s_CommandText = "DataAccess.IO_Delete_Document_Group_Node";
                    break;

                // Node document record keys 39 and 40 map directly here. The ByDocumentID update
                // for the same record (87) appears near the top of the switch.
                case DA_E_DataAccessCommand.IO_Insert_Document_Group_Node_Document_Record:
                    s_CommandText = "DataAccess.IO_Insert_Document_Group_Node_Document_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_Document_Record:
                    s_CommandText = "DataAccess.IO_Delete_Document_Group_Node_Document_Record";
                    break;

                // Node user group record keys 41 to 43 cover insert, update and delete; the enum
                // has no select key for this record.
                case DA_E_DataAccessCommand.IO_Insert_Document_Group_Node_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Insert_Document_Group_Node_User_Group_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Group_Node_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Update_Document_Group_Node_User_Group_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Delete_Document_Group_Node_User_Group_Record";
                    break;

                // Lock keys 44 to 47 form a full set. IO_Check_File_Lock_TimeOut (159) is a
                // separate procedure further down.
                case DA_E_DataAccessCommand.IO_Select_Document_Lock:
                    s_CommandText = "DataAccess.IO_Select_Document_Lock";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Lock:
                    s_CommandText = "DataAccess.IO_Insert_Document_Lock";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Lock:
                    s_CommandText = "DataAccess.IO_Update_Document_Lock";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Lock:
                    s_CommandText = "DataAccess.IO_Delete_Document_Lock";
                    break;

                // System object type keys 56 to 60 and system object keys 61 to 65 follow the same
                // pattern of ByID, BySystemName, Insert, Update and Delete, each with its own
                // procedure.
                case DA_E_DataAccessCommand.IO_Select_System_Object_Type_ByID:
                    s_CommandText = "DataAccess.IO_Select_System_Object_Type_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_System_Object_Type_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_System_Object_Type_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_System_Object_Type:
                    s_CommandText = "DataAccess.IO_Insert_System_Object_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Update_System_Object_Type:
                    s_CommandText = "DataAccess.IO_Update_System_Object_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_System_Object_Type:
                    s_CommandText = "DataAccess.IO_Delete_System_Object_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Select_System_Object_ByID:
                    s_CommandText = "DataAccess.IO_Select_System_Object_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_System_Object_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_System_Object_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_System_Object:
                    s_CommandText = "DataAccess.IO_Insert_System_Object";
                    break;

                case DA_E_DataAccessCommand.IO_Update_System_Object:
                    s_CommandText = "DataAccess.IO_Update_System_Object";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_System_Object:
                    s_CommandText = "DataAccess.IO_Delete_System_Object";
                    break;

                // User info keys 66 to 69 include no delete key. Further user lookups by group
                // (98), as a full list (111) and by email address (214) come later in the switch.
                case DA_E_DataAccessCommand.IO_Select_User_Info_ByID:
                    s_CommandText = "DataAccess.IO_Select_User_Info_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Info_ByLogin:
                    s_CommandText = "DataAccess.IO_Select_User_Info_ByLogin";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_User_Info:
                    s_CommandText = "DataAccess.IO_Insert_User_Info";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_Info:
                    s_CommandText = "DataAccess.IO_Update_User_Info";
                    break;

                // User group keys 70 to 74 are followed by the membership record keys 75 to 77.
                // The group list keys 96 and 101 appear further down.
                case DA_E_DataAccessCommand.IO_Select_User_Group_ByID:
                    s_CommandText = "DataAccess.IO_Select_User_Group_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Group_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_User_Group_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_User_Group:
                    s_CommandText = "DataAccess.IO_Insert_User_Group";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_Group:
                    s_CommandText = "DataAccess.IO_Update_User_Group";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_User_Group:
                    s_CommandText = "DataAccess.IO_Delete_User_Group";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Insert_User_Group_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Update_User_Group_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_User_Group_Record:
                    s_CommandText = "DataAccess.IO_Delete_User_Group_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Select_System_Object_List_ByObjectTypeID:
                    s_CommandText = "DataAccess.IO_Select_System_Object_List_ByObjectTypeID";
                    break;

                // The profile keys for users (79 to 81) and for groups (82 to 84) each use one
                // Save key where other entities have an Insert and Update pair.
                case DA_E_DataAccessCommand.IO_Select_User_Profile_ByUserID:
                    s_CommandText = "DataAccess.IO_Select_User_Profile_ByUserID";
                    break;

                case DA_E_DataAccessCommand.IO_Save_User_Profile:
                    s_CommandText = "DataAccess.IO_Save_User_Profile";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_User_Profile:
                    s_CommandText = "DataAccess.IO_Delete_User_Profile";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Group_Profile_ByGroupID:
                    s_CommandText = "DataAccess.IO_Select_User_Group_Profile_ByGroupID";
                    break;

                case DA_E_DataAccessCommand.IO_Save_User_Group_Profile:
                    s_CommandText = "DataAccess.IO_Save_User_Group_Profile";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_User_Group_Profile:
                    s_CommandText = "DataAccess.IO_Delete_User_Group_Profile";
                    break;

                // Key 88 maps to a different procedure from key 27 above, even though the two
                // names differ only by "_List".
                case DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_List_ByID:
                    s_CommandText = "DataAccess.IO_Select_Document_Version_Relationship_List_ByID";
                    break;

                // This case serves IO_Insert_Security_Rule (139). IO_Insert_Access_Rule (106) is a
                // different enum value with no case, so it returns "".
                case DA_E_DataAccessCommand.IO_Insert_Security_Rule:
                    s_CommandText = "DataAccess.IO_Insert_Security_Rule";
                    break;

                // System information keys 89 to 91 map here, with the list key 203 further down.
                case DA_E_DataAccessCommand.IO_Select_System_Information:
                    s_CommandText = "DataAccess.IO_Select_System_Information";
                    break;

                case DA_E_DataAccessCommand.IO_Save_System_Information:
                    s_CommandText = "DataAccess.IO_Save_System_Information";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_System_Information:
                    s_CommandText = "DataAccess.IO_Delete_System_Information";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_List_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByTypeID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_List_ByTypeID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Group_List_ByUserID:
                    s_CommandText = "DataAccess.IO_Select_User_Group_List_ByUserID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_NoCheck:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_List_NoCheck";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Info_List_ByGroupID:
                    s_CommandText = "DataAccess.IO_Select_User_Info_List_ByGroupID";
                    break;

                // IO_Select_Folder_List (99) and IO_Select_Folder_List_NoSecurity (209) are
                // separate procedures, and the caller's key alone decides which one runs.
                case DA_E_DataAccessCommand.IO_Select_Folder_List:
                    s_CommandText = "DataAccess.IO_Select_Folder_List";
                    break;

                case DA_E_DataAccessCommand.IO_Copy_Document_Group_Node_Access_FromParent:
                    s_CommandText = "DataAccess.IO_Copy_Document_Group_Node_Access_FromParent";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Group_List:
                    s_CommandText = "DataAccess.IO_Select_User_Group_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Tree_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Tree_BySystemName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship_NextVersion:
                    s_CommandText = "DataAccess.IO_Insert_Document_Version_Relationship_NextVersion";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_LatestVersion_ByID:
                    s_CommandText = "DataAccess.IO_Select_Document_Version_Relationship_LatestVersion_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship_SetVersion:
                    s_CommandText = "DataAccess.IO_Insert_Document_Version_Relationship_SetVersion";
                    break;

                // Security access keys 107 to 113 resolve to procedures in the usual way. Value
                // 114, between 113 and 115, belongs to no enum member.
                case DA_E_DataAccessCommand.IO_Select_Security_Access_List:
                    s_CommandText = "DataAccess.IO_Select_Security_Access_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Security_Access_Parent_List:
                    s_CommandText = "DataAccess.IO_Select_Security_Access_Parent_List";
                    break;

                // The three effective permission keys (109, 110 and 180) resolve to three
                // different procedure names.
                case DA_E_DataAccessCommand.IO_Read_Effective_Permission:
                    s_CommandText = "DataAccess.IO_Read_Effective_Permission";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Effective_Permission_Change_Access:
                    s_CommandText = "DataAccess.IO_Read_Effective_Permission_Change_Access";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Info_List:
                    s_CommandText = "DataAccess.IO_Select_User_Info_List";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Security_Access:
                    s_CommandText = "DataAccess.IO_Save_Security_Access";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Security_Access:
                    s_CommandText = "DataAccess.IO_Delete_Security_Access";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Document_Group_Node_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Read_Document_Group_Node_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Security_Access_ParentID_ByObject:
                    s_CommandText = "DataAccess.IO_Read_Security_Access_ParentID_ByObject";
                    break;

                // Group nodes can be read by document (115), system name (117) or display name
                // (123), and each lookup is its own key and procedure.
                case DA_E_DataAccessCommand.IO_Read_Document_Group_Node_BySystemName:
                    s_CommandText = "DataAccess.IO_Read_Document_Group_Node_BySystemName";
                    break;

                // IO_Select_Preview_Data (121) and IO_Select_Document_Preview (3) are both mapped,
                // each to its own procedure name.
                case DA_E_DataAccessCommand.IO_Select_Preview_Data:
                    s_CommandText = "DataAccess.IO_Select_Preview_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_By_PropertyValueDisplayName:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_By_PropertyValueDisplayName";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Document_Group_Node_ByDisplayName:
                    s_CommandText = "DataAccess.IO_Read_Document_Group_Node_ByDisplayName";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_All_Document_Property_Record:
                    s_CommandText = "DataAccess.IO_Delete_All_Document_Property_Record";
                    break;

                // The WithParentNodeID keys 128 to 132 resolve to five procedures. Values 125 and
                // 126, just before IO_Copy_Security_Access, are used by no member.
                case DA_E_DataAccessCommand.IO_Copy_Security_Access:
                    s_CommandText = "DataAccess.IO_Copy_Security_Access";
                    break;

                case DA_E_DataAccessCommand.IO_Copy_Security_Access_ToObjects_WithParentNodeID:
                    s_CommandText = "DataAccess.IO_Copy_Security_Access_ToObjects_WithParentNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Security_Access_ToObjects_WithParentNodeID:
                    s_CommandText = "DataAccess.IO_Save_Security_Access_ToObjects_WithParentNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Security_Access_FromObjects_WithParentNodeID:
                    s_CommandText = "DataAccess.IO_Delete_Security_Access_FromObjects_WithParentNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Security_Access_ToObjects_WithParentNodeID:
                    s_CommandText = "DataAccess.IO_Insert_Security_Access_ToObjects_WithParentNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Bit_Change_ToObjects_WithParentNodeID:
                    s_CommandText = "DataAccess.IO_Save_Bit_Change_ToObjects_WithParentNodeID";
                    break;

                // View keys 133 to 135 map by the usual rule and, like the other procedure keys,
                // need their parameters supplied by the caller.
                case DA_E_DataAccessCommand.IO_Delete_View:
                    s_CommandText = "DataAccess.IO_Delete_View";
                    break;

                case DA_E_DataAccessCommand.IO_Create_Property_View:
                    s_CommandText = "DataAccess.IO_Create_Property_View";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Group_Nodes_For_Property_Text_View:
                    s_CommandText = "DataAccess.IO_Insert_Document_Group_Nodes_For_Property_Text_View";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Document_Property_Record:
                    s_CommandText = "DataAccess.IO_Save_Document_Property_Record";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Group_Node_AndAllContents:
                    s_CommandText = "DataAccess.IO_Delete_Document_Group_Node_AndAllContents";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Info:
                    s_CommandText = "DataAccess.IO_Delete_Document_Info";
                    break;

                // IO_Update_Security_Access (140) and IO_Insert_Security_Access (141) exist
                // alongside IO_Save_Security_Access (112), and each maps to its own procedure.
                case DA_E_DataAccessCommand.IO_Update_Security_Access:
                    s_CommandText = "DataAccess.IO_Update_Security_Access";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Security_Access:
                    s_CommandText = "DataAccess.IO_Insert_Security_Access";
                    break;

                // Icon keys for group nodes (142, 145, 153 and 198) and property values (186, 187
                // and 199) are spread through the switch; each maps to its own procedure.
                case DA_E_DataAccessCommand.IO_Save_Document_Group_Node_Icon:
                    s_CommandText = "DataAccess.IO_Save_Document_Group_Node_Icon";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_Icon_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_Icon_List";
                    break;

                // Saved-search keys 146 to 150 form a full set, and the by-user list (202) appears
                // further down.
                case DA_E_DataAccessCommand.IO_Select_Search_ByID:
                    s_CommandText = "DataAccess.IO_Select_Search_ByID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Search_List:
                    s_CommandText = "DataAccess.IO_Select_Search_List";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Search:
                    s_CommandText = "DataAccess.IO_Delete_Search";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Search:
                    s_CommandText = "DataAccess.IO_Update_Search";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Search:
                    s_CommandText = "DataAccess.IO_Insert_Search";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_List_ByDocumentID";
                    break;

                // IO_Select_Document_Info_List_By_SearchAnywhere (152) and
                // IO_Select_Document_Info_Ids_BySearchAnywhere (182) are distinct procedures.
                // Build_Select_Document_Info_Ids_BySearchAnywhere_Command_Text (503) has no case
                // in this switch.
                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_By_SearchAnywhere:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_By_SearchAnywhere";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Document_Group_Node_Icon_By_Default_Node_System_Name:
                    s_CommandText = "DataAccess.IO_Read_Document_Group_Node_Icon_By_Default_Node_System_Name";
                    break;

                // User log keys 154, 155 and 160 map to three procedures.
                case DA_E_DataAccessCommand.IO_Insert_User_Log:
                    s_CommandText = "DataAccess.IO_Insert_User_Log";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Log_List:
                    s_CommandText = "DataAccess.IO_Select_User_Log_List";
                    break;

                // Listing by node has several keys (86, 156, 158, 161, 172 and 178), each tied to
                // a different procedure.
                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_WithIndexes:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_ByNodeID_WithIndexes";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_ByNodeID_Recursively:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_List_ByNodeID_Recursively";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_Recursively:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_ByNodeID_Recursively";
                    break;

                case DA_E_DataAccessCommand.IO_Check_File_Lock_TimeOut:
                    s_CommandText = "DataAccess.IO_Check_File_Lock_TimeOut";
                    break;

                case DA_E_DataAccessCommand.IO_Read_User_Log_Document_Last_Deleted_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Read_User_Log_Document_Last_Deleted_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity";
                    break;

                // Property type relationship keys 162 to 166 map here. Key 164 inserts a value
                // relationship but follows the same naming rule.
                case DA_E_DataAccessCommand.IO_Select_Related_Document_Property_Type_List_ByPrimaryTypeID:
                    s_CommandText = "DataAccess.IO_Select_Related_Document_Property_Type_List_ByPrimaryTypeID";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Type_Relationship:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Type_Relationship";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Value_Relationship:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Value_Relationship";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_Relationship_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_Relationship_List";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Property_Type_Relationship:
                    s_CommandText = "DataAccess.IO_Delete_Document_Property_Type_Relationship";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_Category_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_Category_List";
                    break;

                // The Value_And_Type variants (168, 169, 170, 192, 197, 216 and 219) are separate
                // keys. The choice among them is made only by the caller's key.
                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_List_ByTypeID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_List_ByTypeID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_BySystemName:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_BySystemName";
                    break;

                // Key 178 maps to a procedure. The similarly named
                // Build_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID_Command_Text
                // (502) has no case, so it yields "".
                case DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_List_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_List_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_List_Count:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_List_Count";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List_ByNodeID:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_IDs_List_ByNodeID";
                    break;

                case DA_E_DataAccessCommand.IO_Update_All_Document_Display_File_Names_ByPropertyTypeIDList:
                    s_CommandText = "DataAccess.IO_Update_All_Document_Display_File_Names_ByPropertyTypeIDList";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Info_Legacy_Record:
                    s_CommandText = "DataAccess.IO_Insert_Document_Info_Legacy_Record";
                    break;

                // The copy keys 175 and 176 resolve to two procedures, alongside the earlier
                // security copy keys 127 and 128.
                case DA_E_DataAccessCommand.IO_Copy_Document_To_Node:
                    s_CommandText = "DataAccess.IO_Copy_Document_To_Node";
                    break;

                case DA_E_DataAccessCommand.IO_Copy_Node_To_Node:
                    s_CommandText = "DataAccess.IO_Copy_Node_To_Node";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Version_Relationship_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Update_Document_Version_Relationship_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_IDs_List";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Effective_Permission_ByGroupID:
                    s_CommandText = "DataAccess.IO_Read_Effective_Permission_ByGroupID";
                    break;

                case DA_E_DataAccessCommand.IO_Merge_Document_Property_Value:
                    s_CommandText = "DataAccess.IO_Merge_Document_Property_Value";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_Ids_BySearchAnywhere:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_Ids_BySearchAnywhere";
                    break;

                // The database version keys 183 and 184 and IO_ReadDatabaseVersion (204) map to
                // three separate procedures.
                case DA_E_DataAccessCommand.IO_Select_DB_Version_Latest:
                    s_CommandText = "DataAccess.IO_Select_DB_Version_Latest";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_DB_Version:
                    s_CommandText = "DataAccess.IO_Insert_DB_Version";
                    break;

                // Full-text keys 185 and 211 are numbered far apart in the enum but are listed
                // next to each other here, which is possible because case order has no effect.
                case DA_E_DataAccessCommand.IO_Is_FullTextSearch_InstalledWithData:
                    s_CommandText = "DataAccess.IO_Is_FullTextSearch_InstalledWithData";
                    break;

                case DA_E_DataAccessCommand.IO_Is_FullTextSearch_Installed:
                    s_CommandText = "DataAccess.IO_Is_FullTextSearch_Installed";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_Icon_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_Icon_List";
                    break;

                case DA_E_DataAccessCommand.IO_Save_Document_Property_Value_Icon:
                    s_CommandText = "DataAccess.IO_Save_Document_Property_Value_Icon";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Data_FromDisk:
                    s_CommandText = "DataAccess.IO_Insert_Document_Data_FromDisk";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByDisplayName:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_ByDisplayName";
                    break;

                case DA_E_DataAccessCommand.IO_Insert_Document_Property_Value_Data_Type:
                    s_CommandText = "DataAccess.IO_Insert_Document_Property_Value_Data_Type";
                    break;

                case DA_E_DataAccessCommand.IO_Update_Document_Property_Value_Data_Type:
                    s_CommandText = "DataAccess.IO_Update_Document_Property_Value_Data_Type";
                    break;

                // SqlFileStream keys 193 to 195 resolve to procedures. The only inline statements
                // in this switch that change rows are the four Text_ keys above.
                case DA_E_DataAccessCommand.IO_Insert_SqlFileStream:
                    s_CommandText = "DataAccess.IO_Insert_SqlFileStream";
                    break;

                case DA_E_DataAccessCommand.IO_Write_SqlFileStream_ToDisk:
                    s_CommandText = "DataAccess.IO_Write_SqlFileStream_ToDisk";
                    break;

                case DA_E_DataAccessCommand.IO_Update_SqlFileStream:
                    s_CommandText = "DataAccess.IO_Update_SqlFileStream";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDisplayName:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_ByDisplayName";
                    break;

                // The ByDateTime lookups (196 and 197) each map to their own procedure.
                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_ByDateTime:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_ByDateTime";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDateTime:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_ByDateTime";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Document_Group_Node_Icon_By_NodeId:
                    s_CommandText = "DataAccess.IO_Read_Document_Group_Node_Icon_By_NodeId";
                    break;

                case DA_E_DataAccessCommand.IO_Read_Document_Property_Value_Icon_By_ValueId:
                    s_CommandText = "DataAccess.IO_Read_Document_Property_Value_Icon_By_ValueId";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List_ByPropertyValueId:
                    s_CommandText = "DataAccess.IO_Select_Document_Info_IDs_List_ByPropertyValueId";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_List_ByCategoryID:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_List_ByCategoryID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Search_List_ByUserID:
                    s_CommandText = "DataAccess.IO_Select_Search_List_ByUserID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_System_Information_List:
                    s_CommandText = "DataAccess.IO_Select_System_Information_List";
                    break;

                case DA_E_DataAccessCommand.IO_ReadDatabaseVersion:
                    s_CommandText = "DataAccess.IO_ReadDatabaseVersion";
                    break;

                // The User_View_Access update keys 205, 207, 507 and 508 resolve to four
                // procedures, distinguished by the suffixes ByDocumentID, ByUserID,
                // ByPropertyValueId and ByPropertyValueIds.
                case DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Update_User_View_Access_To_Document_Info_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Select_Document_Group_Node_List_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByUserID:
                    s_CommandText = "DataAccess.IO_Update_User_View_Access_To_Document_Info_ByUserID";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Record_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Record_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Folder_List_NoSecurity:
                    s_CommandText = "DataAccess.IO_Select_Folder_List_NoSecurity";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_Document_Data:
                    s_CommandText = "DataAccess.IO_Delete_Document_Data";
                    break;

                case DA_E_DataAccessCommand.IO_Delete_All_Document_Property_Record_ByTypeId:
                    s_CommandText = "DataAccess.IO_Delete_All_Document_Property_Record_ByTypeId";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_NoSecurity:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_List_NoSecurity";
                    break;

                case DA_E_DataAccessCommand.IO_Select_User_Info_ByEmailAddress:
                    s_CommandText = "DataAccess.IO_Select_User_Info_ByEmailAddress";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_ByParentPropertyTypeId:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_List_ByParentPropertyTypeId";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDisplayName_WithCaseSensitivity:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_ByDisplayName_WithCaseSensitivity";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Type_List_WithPropertyDetailTypes:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Type_List_WithPropertyDetailTypes";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Detail_Parent_Type_List:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Detail_Parent_Type_List";
                    break;

                case DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ById:
                    s_CommandText = "DataAccess.IO_Select_Document_Property_Value_And_Type_ById";
                    break;

                // Keys 506 to 509 are numbered above the Build_ block, but they have cases and map
                // to procedures like the low-numbered keys.
                case DA_E_DataAccessCommand.IO_Select_Security_My_Access_Multi_Document_WithActiveCheck_ByDocumentID:
                    s_CommandText = "DataAccess.IO_Select_Security_My_Access_Multi_Document_WithActiveCheck_ByDocumentID";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueId:
                    s_CommandText = "DataAccess.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueId";
                    break;

                case DA_E_DataAccessCommand.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueIds:
                    s_CommandText = "DataAccess.IO_Update_User_View_Access_To_Document_Info_ByPropertyValueIds";
                    break;

                // This name drops the underscores between words after IO_, but the mapping still
                // copies the key name exactly into the procedure name.
                case DA_E_DataAccessCommand.IO_DeleteAllSecurityAccessForObject:
                    s_CommandText = "DataAccess.IO_DeleteAllSecurityAccessForObject";
                    break;

                // Misc
                case DA_E_DataAccessCommand.IsSysAdmin:
                    // IS_SRVROLEMEMBER('sysadmin') checks the login running the batch and gives 1
                    // for a member, 0 for a non-member and NULL when the role or login is not
                    // valid. ISNULL turns that NULL into 0, so the single scalar is always 0 or 1
                    // and can be read with ExecuteScalar.
                    s_CommandText = "select ISNULL(IS_SRVROLEMEMBER ('sysadmin'),0)";
                    break;

            } // End Switch

            // The result is a procedure name, a SQL statement or "", never null, and Get_Command
            // relies on the "" case to return null.
            return s_CommandText;
        } // End Get Command Text

        #endregion

        #region Command Key Enumerator

        /// <summary>
        /// Every member has an explicit int value, so adding or reordering members never renumbers
        /// existing ones. The values are not contiguous: 114, 125, 126 and 220 to 499 are unused.
        /// C# allows casting any int to this enum, and an unused value such as
        /// (DA_E_DataAccessCommand)114 reaches both default branches, giving empty text,
        /// StoredProcedure and a null command. C# also allows two members to share a value, but
        /// giving both of them cases in one switch would fail to compile as a duplicate label.
        /// </summary>
        public enum DA_E_DataAccessCommand : int
        {
            /// <summary>
            /// Zero is the default value of the enum, so an unassigned key field or
            /// default(DA_E_DataAccessCommand) is IO_Empty_Command. That key has no text mapping
            /// and yields null from Get_Command.
            /// </summary>
            IO_Empty_Command = 0,

            IO_Select_Document_Info = 1,
            IO_Select_Document_Data = 2,
            IO_Select_Document_Preview = 3,

            IO_Insert_Document_Info = 4,
            IO_Update_Document_Info = 5,

            IO_Insert_Document_Data = 6,
            IO_Update_Document_Data = 7,

            IO_Insert_Document_Preview = 8,
            IO_Update_Document_Preview = 9,
            /// <summary>
            /// Keys 10 and 11 sit among procedure keys, but their numbers do not decide the command
            /// type; only their listing in Get_CommandType does.
            /// </summary>
            Text_Insert_Blank_Document_Data = 10,
            Text_Update_Document_Data_Write = 11,

            IO_Select_Document_Log = 12,
            IO_Insert_Document_Log = 13,

            IO_Select_Document_Property_Type_ByID = 14,
            IO_Select_Document_Property_Type_BySystemName = 15,
            IO_Insert_Document_Property_Type = 16,
            IO_Update_Document_Property_Type = 17,
            IO_Delete_Document_Property_Type = 18,

            IO_Select_Document_Property_Value_ByID = 19,
            IO_Select_Document_Property_Value_BySystemName = 20,
            IO_Select_Document_Property_Value_List_ByStartString = 21,
            IO_Insert_Document_Property_Value = 22,
            IO_Update_Document_Property_Value = 23,
            IO_Delete_Document_Property_Value = 24,

            IO_Insert_Document_Property_Record = 25,
            IO_Delete_Document_Property_Record = 26,

            IO_Select_Document_Version_Relationship_ByID = 27,
            IO_Select_Document_Version_Relationship_ByVersion = 28,
            IO_Insert_Document_Version_Relationship = 29,

            IO_Select_Document_Group_Tree = 30,
            IO_Insert_Document_Group_Tree = 31,
            IO_Update_Document_Group_Tree = 32,
            IO_Delete_Document_Group_Tree = 33,

            IO_Select_Document_Group_Node = 34,
            IO_Select_Document_Group_Node_List = 35,
            IO_Insert_Document_Group_Node = 36,
            IO_Update_Document_Group_Node = 37,
            IO_Delete_Document_Group_Node = 38,

            IO_Insert_Document_Group_Node_Document_Record = 39,
            IO_Delete_Document_Group_Node_Document_Record = 40,

            IO_Insert_Document_Group_Node_User_Group_Record = 41,
            IO_Update_Document_Group_Node_User_Group_Record = 42,
            IO_Delete_Document_Group_Node_User_Group_Record = 43,

            IO_Select_Document_Lock = 44,
            IO_Insert_Document_Lock = 45,
            IO_Update_Document_Lock = 46,
            IO_Delete_Document_Lock = 47,

            /// <summary>
            /// None of the eight Access_Rule keys (48 to 55) has a case in Get_CommandText, so each
            /// yields empty text and a null command.
            /// </summary>
            IO_Select_Document_Property_Type_Access_Rule = 48,
            IO_Insert_Document_Property_Type_Access_Rule = 49,
            IO_Update_Document_Property_Type_Access_Rule = 50,
            IO_Delete_Document_Property_Type_Access_Rule = 51,

            IO_Select_Document_Property_Value_Access_Rule = 52,
            IO_Insert_Document_Property_Value_Access_Rule = 53,
            IO_Update_Document_Property_Value_Access_Rule = 54,
            IO_Delete_Document_Property_Value_Access_Rule = 55,

            IO_Select_System_Object_Type_ByID = 56,
            IO_Select_System_Object_Type_BySystemName = 57,
            IO_Insert_System_Object_Type = 58,
            IO_Update_System_Object_Type = 59,
            IO_Delete_System_Object_Type = 60,

            IO_Select_System_Object_ByID = 61,
            IO_Select_System_Object_BySystemName = 62,
            IO_Insert_System_Object = 63,
            IO_Update_System_Object = 64,
            IO_Delete_System_Object = 65,

            IO_Select_User_Info_ByID = 66,
            IO_Select_User_Info_ByLogin = 67,
            IO_Insert_User_Info = 68,
            IO_Update_User_Info = 69,

            IO_Select_User_Group_ByID = 70,
            IO_Select_User_Group_BySystemName = 71,
            IO_Insert_User_Group = 72,
            IO_Update_User_Group = 73,
            IO_Delete_User_Group = 74,

            IO_Insert_User_Group_Record = 75,
            IO_Update_User_Group_Record = 76,
            IO_Delete_User_Group_Record = 77,

            IO_Select_System_Object_List_ByObjectTypeID = 78,

            IO_Select_User_Profile_ByUserID = 79,
            IO_Save_User_Profile = 80,
            IO_Delete_User_Profile = 81,

            IO_Select_User_Group_Profile_ByGroupID = 82,
            IO_Save_User_Group_Profile = 83,
            IO_Delete_User_Group_Profile = 84,

            IO_Select_Document_Group_Node_Child_List = 85,
            IO_Select_Document_Info_List_ByNodeID = 86,
            IO_Update_Document_Group_Node_Document_Record_ByDocumentID = 87,

            IO_Select_Document_Version_Relationship_List_ByID = 88,

            IO_Select_System_Information = 89,
            IO_Save_System_Information = 90,
            IO_Delete_System_Information = 91,

            IO_Select_Document_Property_Type_List = 92,

            IO_Select_Document_Property_Value_List = 93,
            IO_Select_Document_Property_Value_List_ByDocumentID = 94,
            IO_Select_Document_Property_Value_List_ByTypeID = 95,

            IO_Select_User_Group_List_ByUserID = 96,

            IO_Select_Document_Group_Node_List_NoCheck = 97,

            IO_Select_User_Info_List_ByGroupID = 98,
            IO_Select_Folder_List = 99,
            IO_Copy_Document_Group_Node_Access_FromParent = 100,
            IO_Select_User_Group_List = 101,

            IO_Select_Document_Group_Tree_BySystemName = 102,
            IO_Insert_Document_Version_Relationship_NextVersion = 103,
            IO_Select_Document_Version_Relationship_LatestVersion_ByID = 104,
            IO_Insert_Document_Version_Relationship_SetVersion = 105,

            /// <summary>
            /// This key has no case in Get_CommandText; the mapped insert for rules is
            /// IO_Insert_Security_Rule (139).
            /// </summary>
            IO_Insert_Access_Rule = 106,
            IO_Select_Security_Access_List = 107,
            IO_Select_Security_Access_Parent_List = 108,
            IO_Read_Effective_Permission = 109,
            IO_Read_Effective_Permission_Change_Access = 110,
            IO_Select_User_Info_List = 111,
            IO_Save_Security_Access = 112,
            IO_Delete_Security_Access = 113,

            IO_Read_Document_Group_Node_ByDocumentID = 115,
            IO_Read_Security_Access_ParentID_ByObject = 116,
            IO_Read_Document_Group_Node_BySystemName = 117,

            /// <summary>
            /// Key 118 has no case in Get_CommandText, so it produces no command.
            /// </summary>
            IO_Select_Document_Info_List_BySearchCriteria = 118,

            /// <summary>
            /// These are the preview counterparts of keys 10 and 11. 119 pairs with the blank
            /// insert and 120 with the .WRITE update, so for each document 119 must run before any
            /// 120.
            /// </summary>
            Text_Insert_Blank_Preview_Data = 119,
            Text_Update_Preview_Data_Write = 120,
            IO_Select_Preview_Data = 121,

            IO_Select_Document_Info_List_By_PropertyValueDisplayName = 122,
            IO_Read_Document_Group_Node_ByDisplayName = 123,

            IO_Delete_All_Document_Property_Record = 124,

            IO_Copy_Security_Access = 127,
            IO_Copy_Security_Access_ToObjects_WithParentNodeID = 128,
            IO_Save_Security_Access_ToObjects_WithParentNodeID = 129,
            IO_Delete_Security_Access_FromObjects_WithParentNodeID = 130,
            IO_Insert_Security_Access_ToObjects_WithParentNodeID = 131,
            IO_Save_Bit_Change_ToObjects_WithParentNodeID = 132,

            IO_Delete_View = 133,
            IO_Create_Property_View = 134,
            IO_Insert_Document_Group_Nodes_For_Property_Text_View = 135,

            IO_Save_Document_Property_Record = 136,
            IO_Delete_Document_Group_Node_AndAllContents = 137,
            IO_Delete_Document_Info = 138,

            IO_Insert_Security_Rule = 139,
            IO_Update_Security_Access = 140,
            IO_Insert_Security_Access = 141,

            IO_Save_Document_Group_Node_Icon = 142,
            IO_Save_Document_Data = 143,
            IO_Save_Document_Preview = 144,
            IO_Select_Document_Group_Node_Icon_List = 145,

            IO_Select_Search_ByID = 146,
            IO_Select_Search_List = 147,
            IO_Delete_Search = 148,
            IO_Update_Search = 149,
            IO_Insert_Search = 150,
            IO_Select_Document_Property_Type_List_ByDocumentID = 151,
            IO_Select_Document_Info_List_By_SearchAnywhere = 152,
            IO_Read_Document_Group_Node_Icon_By_Default_Node_System_Name = 153,
            IO_Insert_User_Log = 154,
            IO_Select_User_Log_List = 155,
            IO_Select_Document_Info_List_ByNodeID_WithIndexes = 156,
            IO_Select_Document_Group_Node_List_ByNodeID_Recursively = 157,
            IO_Select_Document_Info_List_ByNodeID_Recursively = 158,
            IO_Check_File_Lock_TimeOut = 159,
            IO_Read_User_Log_Document_Last_Deleted_ByDocumentID = 160,
            IO_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity = 161,

            IO_Select_Related_Document_Property_Type_List_ByPrimaryTypeID = 162,
            IO_Insert_Document_Property_Type_Relationship = 163,
            IO_Insert_Document_Property_Value_Relationship = 164,
            IO_Select_Document_Property_Type_Relationship_List = 165,
            IO_Delete_Document_Property_Type_Relationship = 166,
            IO_Select_Document_Property_Type_Category_List = 167,
            IO_Select_Document_Property_Value_And_Type_List_ByTypeID = 168,
            IO_Select_Document_Property_Value_And_Type_BySystemName = 169,
            IO_Select_Document_Property_Value_And_Type_List_ByDocumentID = 170,
            IO_Select_Document_Info_List_Count = 171,
            IO_Select_Document_Info_IDs_List_ByNodeID = 172,
            IO_Update_All_Document_Display_File_Names_ByPropertyTypeIDList = 173,
            IO_Insert_Document_Info_Legacy_Record = 174,
            IO_Copy_Document_To_Node = 175,
            IO_Copy_Node_To_Node = 176,
            IO_Update_Document_Version_Relationship_ByDocumentID = 177,
            IO_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID = 178,
            IO_Select_Document_Info_IDs_List = 179,
            IO_Read_Effective_Permission_ByGroupID = 180,
            IO_Merge_Document_Property_Value = 181,
            IO_Select_Document_Info_Ids_BySearchAnywhere = 182,
            IO_Select_DB_Version_Latest = 183,

            IO_Insert_DB_Version = 184,
            IO_Is_FullTextSearch_InstalledWithData = 185,
            IO_Select_Document_Property_Value_Icon_List = 186,
            IO_Save_Document_Property_Value_Icon = 187,
            IO_Insert_Document_Data_FromDisk = 188,
            IO_Select_Document_Property_Value_ByDisplayName = 189,
            IO_Insert_Document_Property_Value_Data_Type = 190,
            IO_Update_Document_Property_Value_Data_Type = 191,
            IO_Select_Document_Property_Value_And_Type_ByDisplayName = 192,
            IO_Insert_SqlFileStream = 193,
            IO_Write_SqlFileStream_ToDisk = 194,
            IO_Update_SqlFileStream = 195,
            IO_Select_Document_Property_Value_ByDateTime = 196,
            IO_Select_Document_Property_Value_And_Type_ByDateTime = 197,
            IO_Read_Document_Group_Node_Icon_By_NodeId = 198,
            IO_Read_Document_Property_Value_Icon_By_ValueId = 199,
            IO_Select_Document_Info_IDs_List_ByPropertyValueId = 200,
            IO_Select_Document_Property_Value_List_ByCategoryID = 201,
            IO_Select_Search_List_ByUserID = 202,
            IO_Select_System_Information_List = 203,
            IO_ReadDatabaseVersion = 204,
            IO_Update_User_View_Access_To_Document_Info_ByDocumentID = 205,
            IO_Select_Document_Group_Node_List_ByDocumentID = 206,
            IO_Update_User_View_Access_To_Document_Info_ByUserID = 207,
            IO_Select_Document_Property_Record_List = 208,
            IO_Select_Folder_List_NoSecurity = 209,
            IO_Delete_Document_Data = 210,
            IO_Is_FullTextSearch_Installed = 211,
            IO_Delete_All_Document_Property_Record_ByTypeId = 212,
            IO_Select_Document_Property_Type_List_NoSecurity = 213,
            IO_Select_User_Info_ByEmailAddress = 214,
            IO_Select_Document_Property_Type_List_ByParentPropertyTypeId = 215,
            IO_Select_Document_Property_Value_And_Type_ByDisplayName_WithCaseSensitivity = 216,
            IO_Select_Document_Property_Type_List_WithPropertyDetailTypes = 217,
            IO_Select_Document_Property_Detail_Parent_Type_List = 218,
            IO_Select_Document_Property_Value_And_Type_ById = 219,

            /// <summary>
            /// The Build_ keys 500 to 505 have no case in either switch. Get_CommandText returns
            /// "", Get_CommandType returns StoredProcedure, and Get_Command returns null for each
            /// of them.
            /// </summary>
            Build_Select_Document_Property_Values_BySearchCriteraAndPropertyTypeID_WithJoinOperation_Command_Text = 500,
            Build_Select_Document_Info_Ids_BySearchCriteria_Command_Text = 501,
            Build_Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID_Command_Text = 502,
            Build_Select_Document_Info_Ids_BySearchAnywhere_Command_Text = 503,
            Build_Search_Command_Text = 504,
            Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text = 505,

            /// <summary>
            /// Numbering resumes at 506 after the Build_ block. These four keys are mapped to
            /// procedures in Get_CommandText, unlike the six just above them.
            /// </summary>
            IO_Select_Security_My_Access_Multi_Document_WithActiveCheck_ByDocumentID = 506,
            IO_Update_User_View_Access_To_Document_Info_ByPropertyValueId = 507,
            IO_Update_User_View_Access_To_Document_Info_ByPropertyValueIds = 508,
            IO_DeleteAllSecurityAccessForObject = 509,

            // Misc
            IsSysAdmin = 510,
        }

        #endregion
    } // End Class
}
