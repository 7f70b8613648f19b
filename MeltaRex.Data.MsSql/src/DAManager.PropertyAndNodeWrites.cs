/*
 * Writes document property types and values, version relationships, group trees and nodes,
 * document locks, and system object types and objects to SQL Server for the data-access manager.
 * Every public method follows one pattern: cast the interface argument to its concrete data
 * object, return a failure value if the object's own validity check fails, fetch a prepared
 * SqlCommand from DA_Data_Access_Command by enum key, add typed parameters from the object's X_
 * fields, and run it through a DA_Data_Engine. The engine is built on the transaction returned by
 * the shared _transManager when there is one, otherwise on the shared _Connection_String and
 * _Command_Timeout_Seconds. Inserts that get a new key back write it onto the passed object; the
 * other methods judge success by the result of the engine's ExecuteNonQuery.
 */
using System;
using MeltaRex.DataInterface.Managers;
using System.Data.SqlClient;
using System.Data;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Data.MsSql.Helpers;
using System.Data.SqlTypes;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : IDAManager
    {
        #region Update_Document_Property_Type
        /// <summary>
        /// Updates a property type definition. Returns false without touching the database when the
        /// object fails IsValid_Update; otherwise returns true when the ExecuteNonQuery result is
        /// greater than zero. A result of 2 therefore also counts as success here, unlike the
        /// methods below that demand exactly 1.
        /// </summary>
        public bool Update_Document_Property_Type(MeltaRex.DataInterface.Objects.IDADocumentPropertyType arg)
        {
            // A direct cast, not "as": an argument of another IDADocumentPropertyType
            // implementation throws InvalidCastException, and a null argument passes the cast and
            // then throws NullReferenceException on the validity check. The same holds for the
            // cast at the top of every method in this file.
            DADocumentPropertyType _dado_ObjTemp = (DADocumentPropertyType)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            // Get_Command supplies the command for this operation; only the parameters are added
            // here, and their names must match what that command expects.
            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Property_Type);
            _sqlCmd_Temp.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 200).Value = _dado_ObjTemp.X_Type_System_Name;
            _sqlCmd_Temp.Parameters.Add("@TypeDisplayName", SqlDbType.NVarChar, 200).Value = _dado_ObjTemp.X_Type_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@TypeDescription", SqlDbType.NVarChar, 500).Value = _dado_ObjTemp.X_Type_Description;
            _sqlCmd_Temp.Parameters.Add("@TypeDataType", SqlDbType.NVarChar, 50).Value = _dado_ObjTemp.X_Type_Data_Type;
            _sqlCmd_Temp.Parameters.Add("@TypeFormatString", SqlDbType.NVarChar, 200).Value = _dado_ObjTemp.X_Type_Format_String;
            _sqlCmd_Temp.Parameters.Add("@TypeOrderType", SqlDbType.NVarChar, 50).Value = _dado_ObjTemp.X_Type_Order_Type;
            _sqlCmd_Temp.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Type_ID;
            _sqlCmd_Temp.Parameters.Add("@TypeOrdering", SqlDbType.Int).Value = _dado_ObjTemp.X_Type_Ordering;
            _sqlCmd_Temp.Parameters.Add("@TypeCategoryID",SqlDbType.TinyInt).Value=_dado_ObjTemp.X_Type_Category_ID;
            // The casing id is added only when positive. For 0 or a negative value the command
            // carries no @TextCasingEnumId parameter at all, rather than a NULL one; for example 3
            // is sent as TinyInt 3 while 0 sends nothing.
            if (_dado_ObjTemp.X_TextCasingEnumId > 0)
            {
                _sqlCmd_Temp.Parameters.Add("@TextCasingEnumId", SqlDbType.TinyInt).Value = _dado_ObjTemp.X_TextCasingEnumId;

            }

            // The colour parameter is added only when TextColour has visible characters; null,
            // empty or whitespace-only text leaves it off the command entirely.
            if (!string.IsNullOrWhiteSpace(_dado_ObjTemp.TextColour))
            {
                _sqlCmd_Temp.Parameters.Add("@TextColour", SqlDbType.VarChar, 50).Value = _dado_ObjTemp.X_TextColour;
            }

            #endregion

            DA_Data_Engine _dade = default(DA_Data_Engine);

            // Engine selection, repeated in each method: a non-null transaction from _transManager
            // makes the command run inside that transaction; with none, the engine is built from
            // _Connection_String and _Command_Timeout_Seconds and runs outside any transaction.
            // GetTransaction is called twice, once to test and once to build.
            if(_transManager.GetTransaction()!=null)
                _dade =new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade =  new DA_Data_Engine(_Connection_String,_Command_Timeout_Seconds);

            if (_dade.ExecuteNonQuery(_sqlCmd_Temp) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_Document_Property_Value
        /// <summary>
        /// Inserts a property value and returns its new ID, or -1 when the object fails
        /// IsValid_Insert. After the main insert, the new ID is written onto the passed object and
        /// reused as the key for an optional grade row and an optional file row. Example: an insert
        /// returning 57 with a grade present writes grade row (57, grade) and the method returns
        /// 57.
        /// </summary>
        public int Insert_Document_Property_Value(MeltaRex.DataInterface.Objects.IDADocumentPropertyValue propertyValue, bool isIndexValueLoggingOn, Int16 userId)
        {
            var _dado_ObjTemp = (DADocumentPropertyValue)propertyValue;

            #region Test_Object

            // -1 marks a validation failure only; nothing is sent to the database in that case.
            if (_dado_ObjTemp.IsValid_Insert == false)
                return -1;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Property_Value);
            _sqlCmd_Temp.Parameters.Add("@ValueDisplayName", SqlDbType.NVarChar, 400).Value = _dado_ObjTemp.X_Value_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Property_Type_ID;
            // All six typed value columns are sent on every insert. The fields are SqlTypes values
            // assigned straight to Parameter.Value, so a null field reaches the server as database
            // NULL instead of failing here.
            _sqlCmd_Temp.Parameters.Add("@ValueBit", SqlDbType.Bit).Value = _dado_ObjTemp.X_Value_Bit;
            _sqlCmd_Temp.Parameters.Add("@ValueInt", SqlDbType.Int).Value = _dado_ObjTemp.X_Value_Int;
            _sqlCmd_Temp.Parameters.Add("@ValueBigInt", SqlDbType.BigInt).Value = _dado_ObjTemp.X_Value_BigInt;
            _sqlCmd_Temp.Parameters.Add("@ValueDouble", SqlDbType.Float).Value = _dado_ObjTemp.X_Value_Double;
            _sqlCmd_Temp.Parameters.Add("@ValueDecimal", SqlDbType.Decimal).Value = _dado_ObjTemp.X_Value_Decimal;
            _sqlCmd_Temp.Parameters.Add("@ValueDateTime", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Value_DateTime;
            // The logging flag and user ID come from the caller, not from the value object, and
            // are passed to the insert command unchanged.
            _sqlCmd_Temp.Parameters.Add("@IsIndexValueLoggingOn", SqlDbType.Bit).Value = isIndexValueLoggingOn;
            _sqlCmd_Temp.Parameters.Add("@UserId", SqlDbType.SmallInt).Value = userId;
            #endregion

            DA_Data_Engine _dade = null;

            // Same transaction-or-connection choice as above; the engine is kept in _dade because
            // the grade and file inserts below reuse it.
            if (_transManager.GetTransaction() != null)
                _dade = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            {
                // The Int32 returned by the insert becomes X_Value_ID on the caller's own object,
                // so the caller sees the new ID through its reference; the grade, file and return
                // steps all read it from there.
                _dado_ObjTemp.X_Value_ID = (SqlInt32)_dade.RunGetReturnInt32ValueInsert(_sqlCmd_Temp);
            }
            // A grade row is written only when the value object carries a grade; with no grade,
            // only the value and possibly a file row are inserted.
            if (!_dado_ObjTemp.X_Value_Grade.IsNull)
            {
                // The entity is used only to carry the two values into the parameters; it is not
                // passed anywhere else.
                MeltaRex.NetTiers.Entities.DocumentPropertyValueGrade _e_GradeTemp = new DocumentPropertyValueGrade();
                // The explicit SqlInt32-to-int conversion throws SqlNullValueException if the
                // insert left the ID null, so no grade row is written with a null key.
                _e_GradeTemp.PropertyValueId = (int)_dado_ObjTemp.X_Value_ID;
                _e_GradeTemp.Grade = (short)_dado_ObjTemp.X_ValueGrade;
                // The grade row is written by the same engine as the value, so it joins the
                // transaction held by _transManager when there is one.
                SqlCommand _sqlCmd_Grade = new SqlCommand("INSERT INTO [Document].[Document_Property_Value_Grade] ([PropertyValueId], [Grade]) VALUES (@PropertyValueId, @Grade)");
                _sqlCmd_Grade.Parameters.Add("@PropertyValueId", SqlDbType.Int).Value = _e_GradeTemp.PropertyValueId;
                _sqlCmd_Grade.Parameters.Add("@Grade", SqlDbType.SmallInt).Value = _e_GradeTemp.Grade;
                // The result of this insert is not examined; the method's return value depends
                // only on the value ID.
                _dade.ExecuteNonQuery(_sqlCmd_Grade);
            }
            // The file row follows the same pattern: written only when file content is present,
            // keyed by the new value ID.
            if (!_dado_ObjTemp.X_Value_File.IsNull)
            {
                MeltaRex.NetTiers.Entities.DocumentPropertyValueDataTypeFile _e_file = new DocumentPropertyValueDataTypeFile();
                _e_file.PropValueId = (int)_dado_ObjTemp.X_Value_ID;
                _e_file.File = _dado_ObjTemp.X_Value_File.Buffer;
                _e_file.Filename = _dado_ObjTemp.X_Value_File_Filename.ToString();
                // Like the grade row, this joins the transaction held by _transManager when there is one.
                SqlCommand _sqlCmd_File = new SqlCommand("INSERT INTO [Document].[Document_Property_Value_Data_Type_File] ([PropValueId], [File], [Filename]) VALUES (@PropValueId, @File, @Filename)");
                _sqlCmd_File.Parameters.Add("@PropValueId", SqlDbType.Int).Value = _e_file.PropValueId;
                // Size -1 declares the parameter as varbinary(max), so the parameter itself puts
                // no length limit on the bytes sent.
                _sqlCmd_File.Parameters.Add("@File", SqlDbType.VarBinary, -1).Value = _e_file.File;
                _sqlCmd_File.Parameters.Add("@Filename", SqlDbType.NVarChar, 400).Value = _e_file.Filename;
                _dade.ExecuteNonQuery(_sqlCmd_File);
            }

            // Returns the ID set above. Reading Value on a null SqlInt32 throws
            // SqlNullValueException, so a null insert result ends in an exception here rather than
            // in -1.
            return _dado_ObjTemp.X_Value_ID.Value;
        }
        #endregion

        #region Update_Document_Property_Value_Data_Type
        public bool Update_Document_Property_Value_Data_Type(MeltaRex.DataInterface.Objects.IDADocumentPropertyValue arg)
        {
            DADocumentPropertyValue _dado_ObjTemp = (DADocumentPropertyValue)arg;
            #region Test_Object

            // The precondition here is the object's insert validity check, IsValid_Insert; an
            // object that fails it gets false and no command is run.
            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            // Unlike the insert, this command carries no display name, type, logging flag or user;
            // the row is identified only by @ValueID.
            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Property_Value_Data_Type);
            _sqlCmd_Temp.Parameters.Add("@ValueID", SqlDbType.Int).Value = _dado_ObjTemp.X_Value_ID;
            _sqlCmd_Temp.Parameters.Add("@ValueBit", SqlDbType.Bit).Value = _dado_ObjTemp.X_Value_Bit;
            _sqlCmd_Temp.Parameters.Add("@ValueInt", SqlDbType.Int).Value = _dado_ObjTemp.X_Value_Int;
            _sqlCmd_Temp.Parameters.Add("@ValueBigInt", SqlDbType.BigInt).Value = _dado_ObjTemp.X_Value_BigInt;
            _sqlCmd_Temp.Parameters.Add("@ValueDouble", SqlDbType.Float).Value = _dado_ObjTemp.X_Value_Double;
            _sqlCmd_Temp.Parameters.Add("@ValueDecimal", SqlDbType.Decimal).Value = _dado_ObjTemp.X_Value_Decimal;
            _sqlCmd_Temp.Parameters.Add("@ValueDateTime", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Value_DateTime;
            #endregion

            DA_Data_Engine _dade = null;

            if (_transManager.GetTransaction() != null)
                _dade = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Update_Document_Property_Value
        /// <summary>
        /// Updates a value in two steps: display name and type by ID, then, only if at least one
        /// typed value is set, the typed columns through Update_Document_Property_Value_Data_Type.
        /// Returns false if either step fails, true otherwise.
        /// </summary>
        public bool Update_Document_Property_Value(MeltaRex.DataInterface.Objects.IDADocumentPropertyValue arg)
        {
            DADocumentPropertyValue _dado_ObjTemp = (DADocumentPropertyValue)arg;
            #region Test_Object
            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Property_Value);
            _sqlCmd_Temp.Parameters.Add("@ValueDisplayName", SqlDbType.NVarChar, 400).Value = _dado_ObjTemp.X_Value_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@ValueID", SqlDbType.Int).Value = _dado_ObjTemp.X_Value_ID;
            _sqlCmd_Temp.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Property_Type_ID;
            #endregion

            DA_Data_Engine _dade_Temp = null;

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Any nonzero result counts as success for this first step; 0 returns false before the
            // typed columns are touched.
            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 0)
                return false;

            #region Update_Document_Property_Value_Data_Type

            // True when at least one of the six typed values is non-null. Example: with only
            // X_Value_Int set to 5 the second update runs; with all six null it is skipped and the
            // method returns true after the name update alone.
            if (!(_dado_ObjTemp.X_Value_Bit.IsNull && _dado_ObjTemp.X_Value_Int.IsNull && _dado_ObjTemp.X_Value_BigInt.IsNull && _dado_ObjTemp.X_Value_Double.IsNull && _dado_ObjTemp.X_Value_Decimal.IsNull && _dado_ObjTemp.X_Value_DateTime.IsNull))
            {
                // The nested call casts and validates the same object again, builds its own engine
                // with the same transaction choice, and needs exactly one affected row. If it
                // fails, the name update above has already run and this method does not reverse
                // it.
                if (!Update_Document_Property_Value_Data_Type(_dado_ObjTemp))
                    return false;
            }

            #endregion

            return true;
        }
        #endregion

        #region Insert_Document_Version_Relationship
        /// <summary>
        /// Records a link between a document version and its parent and initial documents. Returns
        /// false when IsValid_Insert fails, otherwise true only when ExecuteNonQuery returns
        /// exactly 1.
        /// </summary>
        public bool Insert_Document_Version_Relationship(MeltaRex.DataInterface.Objects.IDADocumentVersionRelationship arg)
        {
            DADocumentVersionRelationship _dado_ObjTemp = (DADocumentVersionRelationship)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship);
            _sqlCmd_Temp.Parameters.Add("@DocumentID", SqlDbType.Int).Value = _dado_ObjTemp.X_Document_ID;
            // The version is unwrapped with .Value rather than passed as is, so an unset version
            // throws here before anything is sent.
            _sqlCmd_Temp.Parameters.Add("@DocumentVersion", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Document_Version.Value;
            _sqlCmd_Temp.Parameters.Add("@ParentDocumentID", SqlDbType.Int).Value = _dado_ObjTemp.X_Parent_Document_ID;
            _sqlCmd_Temp.Parameters.Add("@InitialDocumentID", SqlDbType.Int).Value = _dado_ObjTemp.X_Initial_Document_ID;
            _sqlCmd_Temp.Parameters.Add("@DocumentType", SqlDbType.NVarChar, 50).Value = _dado_ObjTemp.X_Document_Type;
            #endregion

            DA_Data_Engine _dade = null;

            if (_transManager.GetTransaction() != null)
                _dade = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_Document_Group_Tree
        public bool Insert_Document_Group_Tree(MeltaRex.DataInterface.Objects.IDADocumentGroupTree arg)
        {
            DADocumentGroupTree _dado_ObjTemp = (DADocumentGroupTree)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Group_Tree);
            _sqlCmd_Temp.Parameters.Add("@TreeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Tree_System_Name;
            _sqlCmd_Temp.Parameters.Add("@TreeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Tree_Display_Name;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            _dado_ObjTemp.X_Tree_ID = (SqlByte)_dade_Temp.RunGetReturnByteValueInsert(_sqlCmd_Temp);

            return DA_Utility.IsValid_ReturnValue_SqlInt32(_dado_ObjTemp.X_Tree_ID);

        }
        #endregion

        #region Update_Document_Group_Tree
        public bool Update_Document_Group_Tree(MeltaRex.DataInterface.Objects.IDADocumentGroupTree arg)
        {
            DADocumentGroupTree _dado_ObjTemp = (DADocumentGroupTree)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Group_Tree);
            _sqlCmd_Temp.Parameters.Add("@TreeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Tree_System_Name;
            _sqlCmd_Temp.Parameters.Add("@TreeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Tree_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = _dado_ObjTemp.X_Tree_ID;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_Document_Group_Node
        /// <summary>
        /// Creates a node in tree X_Tree_ID with parent, level, static and active flags, order and
        /// creator, and stores the returned Int32 on the object as X_Node_ID. The result is
        /// DA_Utility's check of that ID.
        /// </summary>
        public bool Insert_Document_Group_Node(MeltaRex.DataInterface.Objects.IDADocumentGroupNode arg)
        {
            DADocumentGroupNode _dado_ObjTemp = (DADocumentGroupNode)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Group_Node);
            _sqlCmd_Temp.Parameters.Add("@NodeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Node_System_Name;
            _sqlCmd_Temp.Parameters.Add("@NodeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Node_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = _dado_ObjTemp.X_Tree_ID;
            _sqlCmd_Temp.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = _dado_ObjTemp.X_Parent_Node_ID;
            _sqlCmd_Temp.Parameters.Add("@NodeLevel", SqlDbType.Int).Value = _dado_ObjTemp.X_Node_Level;
            _sqlCmd_Temp.Parameters.Add("@NodeStatic", SqlDbType.Bit).Value = _dado_ObjTemp.X_Node_Static;
            _sqlCmd_Temp.Parameters.Add("@NodeActive", SqlDbType.Bit).Value = _dado_ObjTemp.X_Node_Active;
            // Node order is sent only when DA_Utility accepts it as a valid value; otherwise
            // @NodeOrder is still added but set to DBNull. The parameter is therefore always
            // present, unlike the optional parameters in Update_Document_Property_Type.
            if (DA_Utility.IsValid_ReturnValue_SqlInt32(_dado_ObjTemp.X_Node_Order))
            {
                _sqlCmd_Temp.Parameters.Add("@NodeOrder", SqlDbType.Int).Value = _dado_ObjTemp.X_Node_Order;
            }
            else
            {
                _sqlCmd_Temp.Parameters.Add("@NodeOrder", SqlDbType.Int).Value = DBNull.Value;
            }
            // Only the insert sends a creator; Update_Document_Group_Node passes no user
            // parameter.
            _sqlCmd_Temp.Parameters.Add("@UserIDCreator", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_User_ID_Creator;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            _dado_ObjTemp.X_Node_ID = (SqlInt32)_dade_Temp.RunGetReturnInt32ValueInsert(_sqlCmd_Temp);

            return DA_Utility.IsValid_ReturnValue_SqlInt64(_dado_ObjTemp.X_Node_ID);
        }
        #endregion

        #region Update_Document_Group_Node
        public bool Update_Document_Group_Node(MeltaRex.DataInterface.Objects.IDADocumentGroupNode arg)
        {
            DADocumentGroupNode _dado_ObjTemp = (DADocumentGroupNode)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Group_Node);
            _sqlCmd_Temp.Parameters.Add("@NodeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Node_System_Name;
            _sqlCmd_Temp.Parameters.Add("@NodeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Node_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = _dado_ObjTemp.X_Tree_ID;
            _sqlCmd_Temp.Parameters.Add("@ParentNodeID", SqlDbType.Int).Value = _dado_ObjTemp.X_Parent_Node_ID;
            _sqlCmd_Temp.Parameters.Add("@NodeLevel", SqlDbType.Int).Value = _dado_ObjTemp.X_Node_Level;
            _sqlCmd_Temp.Parameters.Add("@NodeOrder", SqlDbType.Int).Value = _dado_ObjTemp.X_Node_Order;
            _sqlCmd_Temp.Parameters.Add("@NodeID", SqlDbType.Int).Value = _dado_ObjTemp.X_Node_ID;
            _sqlCmd_Temp.Parameters.Add("@NodeStatic", SqlDbType.Bit).Value = _dado_ObjTemp.X_Node_Static;
            _sqlCmd_Temp.Parameters.Add("@NodeActive", SqlDbType.Bit).Value = _dado_ObjTemp.X_Node_Active;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_Document_Lock
        /// <summary>
        /// Adds a lock row for a document with lock type, locking user, start time, timeout in
        /// seconds and last activity time; true only when ExecuteNonQuery returns exactly 1.
        /// </summary>
        public bool Insert_Document_Lock(MeltaRex.DataInterface.Objects.IDADocumentLock arg)
        {
            DADocumentLock _dado_ObjTemp = (DADocumentLock)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Lock);
            _sqlCmd_Temp.Parameters.Add("@DocumentID", SqlDbType.Int).Value = _dado_ObjTemp.X_Document_ID;
            _sqlCmd_Temp.Parameters.Add("@LockType", SqlDbType.NVarChar, 50).Value = _dado_ObjTemp.X_Lock_Type;
            _sqlCmd_Temp.Parameters.Add("@LockingUserID", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Locking_User_ID;
            // The start time is unwrapped with .Value, so an unset start throws before the command
            // runs; Update_Document_Lock passes X_Time_Start without unwrapping.
            _sqlCmd_Temp.Parameters.Add("@TimeStart", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Time_Start.Value;
            _sqlCmd_Temp.Parameters.Add("@TimeOutSecond", SqlDbType.Int).Value = _dado_ObjTemp.X_Time_Out_Second;
            _sqlCmd_Temp.Parameters.Add("@TimeLastActivity", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Time_Last_Activity;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Update_Document_Lock
        public bool Update_Document_Lock(MeltaRex.DataInterface.Objects.IDADocumentLock arg)
        {
            DADocumentLock _dado_ObjTemp = (DADocumentLock)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Lock);
            _sqlCmd_Temp.Parameters.Add("@DocumentID", SqlDbType.Int).Value = _dado_ObjTemp.X_Document_ID;
            _sqlCmd_Temp.Parameters.Add("@LockType", SqlDbType.NVarChar, 50).Value = _dado_ObjTemp.X_Lock_Type;
            _sqlCmd_Temp.Parameters.Add("@LockingUserID", SqlDbType.SmallInt).Value = _dado_ObjTemp.X_Locking_User_ID;
            _sqlCmd_Temp.Parameters.Add("@TimeStart", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Time_Start;
            _sqlCmd_Temp.Parameters.Add("@TimeOutSecond", SqlDbType.Int).Value = _dado_ObjTemp.X_Time_Out_Second;
            _sqlCmd_Temp.Parameters.Add("@TimeLastActivity", SqlDbType.DateTime).Value = _dado_ObjTemp.X_Time_Last_Activity;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_System_Object_Type
        /// <summary>
        /// Adds an object type by system and display name and stores the returned Int32 on the
        /// object as X_Object_Type_ID; the result is DA_Utility's check of that ID.
        /// </summary>
        public bool Insert_System_Object_Type(MeltaRex.DataInterface.Objects.IDASystemObjectType arg)
        {
            DASystemObjectType _dado_ObjTemp = (DASystemObjectType)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_System_Object_Type);
            _sqlCmd_Temp.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Type_System_Name;
            _sqlCmd_Temp.Parameters.Add("@TypeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Type_Display_Name;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            _dado_ObjTemp.X_Object_Type_ID = (SqlInt32)_dade_Temp.RunGetReturnInt32ValueInsert(_sqlCmd_Temp);

            return DA_Utility.IsValid_ReturnValue_SqlInt32(_dado_ObjTemp.X_Object_Type_ID);
        }
        #endregion

        #region Update_System_Object_Type
        public bool Update_System_Object_Type(MeltaRex.DataInterface.Objects.IDASystemObjectType arg)
        {
            DASystemObjectType _dado_ObjTemp = (DASystemObjectType)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_System_Object_Type);
            _sqlCmd_Temp.Parameters.Add("@TypeID", SqlDbType.Int).Value = _dado_ObjTemp.X_Object_Type_ID;
            _sqlCmd_Temp.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Type_System_Name;
            _sqlCmd_Temp.Parameters.Add("@TypeDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Type_Display_Name;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion

        #region Insert_System_Object
        /// <summary>
        /// Inserts a system object under X_Object_Type_ID with names, description, an XML operation
        /// document and a 64-bit access mask. The engine's Int64 return becomes X_Object_ID on the
        /// passed object, and the result is DA_Utility's SqlInt64 check of it.
        /// </summary>
        public bool Insert_System_Object(MeltaRex.DataInterface.Objects.IDASystemObject arg)
        {
            DASystemObject _dado_ObjTemp = (DASystemObject)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Insert == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_System_Object);
            _sqlCmd_Temp.Parameters.Add("@ObjectTypeID", SqlDbType.Int).Value = _dado_ObjTemp.X_Object_Type_ID;
            _sqlCmd_Temp.Parameters.Add("@ObjectSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_System_Name;
            _sqlCmd_Temp.Parameters.Add("@ObjectDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@ObjectDescription", SqlDbType.NVarChar, 400).Value = _dado_ObjTemp.X_Object_Description;
            // Sent as SqlDbType.Xml, so the server receives the value as the xml type and content
            // that does not parse as XML makes the command fail.
            _sqlCmd_Temp.Parameters.Add("@ObjectOperation", SqlDbType.Xml).Value = _dado_ObjTemp.X_Object_Operation;
            // The access mask is passed whole as a 64-bit value; its bits are not interpreted in
            // this method.
            _sqlCmd_Temp.Parameters.Add("@AccessMask", SqlDbType.BigInt).Value = _dado_ObjTemp.X_Access_Mask;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            _dado_ObjTemp.X_Object_ID = (SqlInt64)_dade_Temp.RunGetReturnInt64ValueInsert(_sqlCmd_Temp);

            return DA_Utility.IsValid_ReturnValue_SqlInt64(_dado_ObjTemp.X_Object_ID);
        }
        #endregion

        #region Update_System_Object
        public bool Update_System_Object(MeltaRex.DataInterface.Objects.IDASystemObject arg)
        {
            DASystemObject _dado_ObjTemp = (DASystemObject)arg;
            #region Test_Object

            if (_dado_ObjTemp.IsValid_Update == false)
                return false;

            #endregion

            #region Get_Sql_Command

            SqlCommand _sqlCmd_Temp = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_System_Object);
            _sqlCmd_Temp.Parameters.Add("@ObjectID", SqlDbType.Int).Value = _dado_ObjTemp.X_Object_ID;
            _sqlCmd_Temp.Parameters.Add("@ObjectSystemName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_System_Name;
            _sqlCmd_Temp.Parameters.Add("@ObjectDisplayName", SqlDbType.NVarChar, 255).Value = _dado_ObjTemp.X_Object_Display_Name;
            _sqlCmd_Temp.Parameters.Add("@ObjectDescription", SqlDbType.NVarChar, 400).Value = _dado_ObjTemp.X_Object_Description;
            _sqlCmd_Temp.Parameters.Add("@ObjectOperation", SqlDbType.Xml).Value = _dado_ObjTemp.X_Object_Operation;
            _sqlCmd_Temp.Parameters.Add("@AccessMask", SqlDbType.BigInt).Value = _dado_ObjTemp.X_Access_Mask;
            #endregion

            DA_Data_Engine _dade_Temp = default(DA_Data_Engine);

            if (_transManager.GetTransaction() != null)
                _dade_Temp = new DA_Data_Engine(_transManager.GetTransaction());
            else
                _dade_Temp = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (_dade_Temp.ExecuteNonQuery(_sqlCmd_Temp) == 1)
                return true;
            else
                return false;
        }
        #endregion
    }
}
