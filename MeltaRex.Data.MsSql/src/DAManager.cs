/*
 * Reads and writes document data in SQL Server for the IDAManager interface. Most data methods
 * follow one path: get a SqlCommand from DA_Data_Access_Command, add typed parameters, pick a
 * DA_Data_Engine, then execute or read. The engine is built on the transaction that TransManager
 * reports, if there is one, or else on the connection string and timeout. The connection,
 * connection string, timeout and TransManager are set by the constructors and shared by every
 * call. Starting a transaction here makes later calls run inside it while GetTransaction returns
 * it. Rows are mapped to document info, property value and group node objects, and rows are
 * grouped by Document_ID where a document spans several rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.Data.MsSql.Helpers;

namespace MeltaRex.Data.MsSql
{
    public partial class DAManager : MeltaRex.DataInterface.Managers.IDAManager
    {
        /// <summary>
        /// Gives the engine's default timeout, which the one-argument constructor copies into the
        /// instance.
        /// </summary>
        public static int Default_Command_Timeout_Seconds { get { return DA_Data_Engine.Default_Command_Timeout_Seconds; } }

        /// <summary>
        /// The 0 initializer never stays in place, because both constructors assign this field.
        /// </summary>
        private readonly int _Command_Timeout_Seconds = 0;
        /// <summary>
        /// This connection is handed to TransManager. Engines created without a transaction use
        /// _Connection_String and open their own connection instead.
        /// </summary>
        private readonly SqlConnection _Connection;
        private readonly string _Connection_String;
        /// <summary>
        /// Every data method asks this object for its current transaction to choose how to build
        /// its engine, so its state decides whether a call joins a transaction.
        /// </summary>
        public TransManager _transManager;

        /// <summary>
        /// Same as the two-argument constructor, but with Default_Command_Timeout_Seconds as the
        /// timeout.
        /// </summary>
        public DAManager(string connString)
        {
            _Connection_String = connString;
            _Command_Timeout_Seconds = DAManager.Default_Command_Timeout_Seconds;
            _Connection = new SqlConnection(connString);
            _transManager = new TransManager(_Connection);
        }

        /// <summary>
        /// The timeout reaches only engines built from the connection string. Engines built on a
        /// transaction are given no timeout here.
        /// </summary>
        public DAManager(string connString, Int32 commandTimeoutSeconds)
        {
            _Connection_String = connString;
            _Command_Timeout_Seconds = commandTimeoutSeconds;
            _Connection = new SqlConnection(connString);
            _transManager = new TransManager(_Connection);
        }

        /// <summary>
        /// Once TransManager holds a transaction, each later call here finds it through
        /// GetTransaction and runs on it, until it is committed or rolled back.
        /// </summary>
        public void Start_Transaction()
        {
            _transManager.Start_Transaction();
        }

        /// <summary>
        /// Same as Start_Transaction, but passes the isolation level on to TransManager.
        /// </summary>
        public void Start_Transaction(IsolationLevel isolationLevel)
        {
            _transManager.Start_Transaction(isolationLevel);
        }

        /// <summary>
        /// Passes the commit to TransManager.
        /// </summary>
        public void Commit_Transaction()
        {
            _transManager.Commit_Transaction();
        }

        /// <summary>
        /// Passes the rollback to TransManager, which names the method RollbackTransaction.
        /// </summary>
        public void Rollback_Transaction()
        {
            _transManager.RollbackTransaction();
        }

        public string Get_String(string input)
        {
            // Prefixes the input, so "abc" gives "return abc". A null input gives "return ", as
            // string concatenation treats null as empty.
            return "return " + input;
        }

        /// <summary>
        /// Test database for connection and (if testFileStream is true) also tests that user has full write access to databse.
        /// </summary>
        public void Test_Connection(bool testFileStream)
        {
            // Joins the current transaction if there is one, so the test runs on the same
            // connection and transaction as the other calls.
            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Runs the basic connection test first, so its exception is thrown before any
            // FileStream check.
            engine.Test_Connection();

            if (testFileStream)
            {
                // The FileStream check runs only when this setting is exactly "1". A missing row
                // (null) or any other value skips it without error.
                var s = Select_System_Information_ByKey_FromDb("IsFileStreamInstalled");

                if (s != null && s.Information_Value == "1")
                {
                    if (!engine.IsSqlFileStreamConnectionValid())
                    {
                        // The setting is "1" but the engine reports that the FileStream connection
                        // is not valid, so a plain Exception with this message is thrown.
                        throw new Exception(" You do not have permission to read/write to the MeltaRex database. When using SqlFileStream databases you must be logged onto a domain and use windows authentication. If you do not run a domain environment please create a new database with 'use filestream' unticked. Please contact your IT administrator for further help.");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Test_Connection, this skips the basic connection test. It reads the setting first
        /// and builds an engine only when the setting is "1".
        /// </summary>
        public void TestFileStreamPermission()
        {
            var s = Select_System_Information_ByKey_FromDb("IsFileStreamInstalled");

            if (s != null && s.Information_Value == "1")
            {
                DA_Data_Engine engine = null;

                if (_transManager.GetTransaction() != null)
                    engine = new DA_Data_Engine(_transManager.GetTransaction());
                else
                    engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

                if (!engine.IsSqlFileStreamConnectionValid())
                {
                    throw new Exception(" You do not have permission to read/write to the MeltaRex database. When using SqlFileStream databases you must be logged onto a domain and use windows authentication. If you do not run a domain environment please create a new database with 'use filestream' unticked. Please contact your IT administrator for further help.");
                }
            }
        }

        public void CancelDADataEnginesByDataAccessCommand(int commandId)
        {
            // Static call on DA_Data_Engine: it acts on engines by command id and does not use
            // this instance's connection or transaction.
            DA_Data_Engine.CancelDADataEnginesByDataAccessCommand(commandId);
        }

        public void Check_File_Lock_TimeOut()
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Check_File_Lock_TimeOut);

            // DateTime.Now is local machine time, so the timeout check on the server compares
            // against the client's clock.
            command.Parameters.Add("@Now", SqlDbType.DateTime).Value = DateTime.Now;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // No result is read: only the side effect of the command matters.
            engine.ExecuteNonQuery(command);
        }

        //=============================================================================================

        public MeltaRex.DataInterface.Objects.IDADocumentInfo Read_Document_Info_ByID(Int64 documentID, string propTypeFilter)
        {
            // The result set has one row per property value, and each row also repeats the
            // document's own columns.
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            // A null filter is sent as DBNull, because a parameter value of null would not be sent
            // as SQL NULL.
            if (propTypeFilter == null)
                sqlCommand.Parameters.Add("@PropTypeFilter", SqlDbType.VarChar).Value = DBNull.Value;
            else
                sqlCommand.Parameters.Add("@PropTypeFilter", SqlDbType.VarChar).Value = propTypeFilter;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // A null reader from the engine gives a null result, not an empty document.
            using (SqlDataReader reader = engine.Read_Record_Item(sqlCommand))
            {
                if (reader == null)
                    return null;

                DADocumentInfo docInfo = null;

                // The first row creates the document info, and every row may add one property
                // value. For example, three rows give one document with up to three values.
                while (engine.Read(reader))
                {
                    docInfo = ReadDocInfoWithPropValues(docInfo, reader);
                }
                reader.Close();

                // No rows were read, so there is no document and null is returned.
                if (docInfo == null)
                    return null;

                // there will also be sub values like icons
                // they are easy to find.
                var subPropValues = docInfo.PropValueAndTypeFromDataLayer.FindAll(val => val.ParentTypeIdForDetailTypes != null);

                // Each sub value is also left in the top-level list. For example, a value whose
                // ParentTypeIdForDetailTypes is 12 is attached under the first value with
                // Property_Type_ID 12 and still appears on its own.
                foreach (var subPropValue in subPropValues)
                {
                    // Find returns the first value whose type id matches. When no value of the
                    // parent type was read, parentValue is null and the sub value is not
                    // attached.
                    var parentValue = docInfo.PropValueAndTypeFromDataLayer.Find(val => val.Property_Type_ID == subPropValue.ParentTypeIdForDetailTypes.Value);
                    // With no matching parent, the sub value stays only in the top-level list.
                    if (parentValue != null)
                        parentValue.SubPropValues.Add(subPropValue);
                }

                return docInfo;
            }
        }

        /// <summary>
        /// Builds the document info only on the first call, while docInfo is null. Later calls
        /// reuse it, so document columns on later rows are ignored. A row whose
        /// ReadPropValueAndType result is null (Property_Value_ID null, or not a valid read) adds
        /// no value.
        /// </summary>
        private static DADocumentInfo ReadDocInfoWithPropValues(DADocumentInfo docInfo, SqlDataReader reader)
        {
            if (docInfo == null)
                docInfo = ReadDocInfo(reader);

            var propVal = ReadPropValueAndType(reader);

            if (propVal != null)
                docInfo.PropValueAndTypeFromDataLayer.Add(propVal);

            return docInfo;
        }

        /// <summary>
        /// Maps each row to one document info without property values, so a document that appears
        /// on several rows is added several times.
        /// </summary>
        public System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo> Select_Document_Info_List_ByNodeID(Int64 nodeID, int userID, Int64 checkBit, int? treeID)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            // TreeID is optional: without a value it is sent as DBNull.
            if (!treeID.HasValue)
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;
            }
            else
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            }

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Uses the engine's asynchronous read, where Read_Document_Info_ByID uses
            // Read_Record_Item.
            using (SqlDataReader reader = engine.Read_Record_Item_Asynch(sqlCommand))
            {
                if (reader == null)
                    return null;

                var list = new System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo>();

                // Each row becomes one list entry.
                while (engine.Read(reader))
                    list.Add(ReadDocInfo(reader));

                reader.Close();

                // With no rows, the result is an empty list, not null.
                return list;
            }
        }

        public System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo> Select_Document_Info_List_ByNodeID_WithIndexes(Int64 nodeID, int userID, Int64 checkBit, int? treeID, bool isActive)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_WithIndexes);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;

            if (!treeID.HasValue)
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;
            }
            else
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            }
            sqlCommand.Parameters.Add("@IsActive", SqlDbType.Bit).Value = isActive;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            using (SqlDataReader reader = engine.Read_Record_Item_Asynch(sqlCommand))
            {
                // As in the other list readers, a null reader gives a null result.
                if (reader == null)
                    return null;

                // Rows are grouped into documents by Document_ID, with their property values
                // attached.
                var list = ReadDocInfosWithPropValues(engine, reader);

                reader.Close();

                return list;
            }
        }

        /// <summary>
        /// Returns null when Property_Value_ID is null, because then the row carries no value. The
        /// columns checked with ColumnExists are optional, so the same method can read result sets
        /// with or without them. The IsValid_Read check decides at the end whether the object is
        /// returned.
        /// </summary>
        private static DADocumentPropertyValue ReadPropValue(SqlDataReader reader)
        {
            DADocumentPropertyValue propValue = new DADocumentPropertyValue();
            //Mandatory
            propValue.X_Value_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Property_Value_ID", SqlInt32.Null);

            if (propValue.X_Value_ID.IsNull) //if ValueID is null the other values are also null.
                return null;

            // Optional
            propValue.X_Value_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Property_Value_ID", SqlInt32.Null);
            propValue.X_Value_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Property_Value_Display_Name", SqlString.Null);
            propValue.X_Property_Type_ID = DA_Utility.GetSqlInt16FromDataReader(reader, "Property_Type_ID", SqlInt16.Null);
            propValue.X_Value_Bit = DA_Utility.GetSqlBooleanFromDataReader(reader, "Property_Value_Bit", SqlBoolean.Null);
            propValue.X_Value_Int = DA_Utility.GetSqlInt32FromDataReader(reader, "Property_Value_Int", SqlInt32.Null);
            propValue.X_Value_BigInt = DA_Utility.GetSqlInt64FromDataReader(reader, "Property_Value_BigInt", SqlInt32.Null);
            propValue.X_Value_Double = DA_Utility.GetSqlDoubleFromDataReader(reader, "Property_Value_Double", SqlDouble.Null);
            propValue.X_Value_Decimal = DA_Utility.GetSqlDecimalFromDataReader(reader, "Property_Value_Decimal", SqlDecimal.Null);
            propValue.X_Value_DateTime = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Property_Value_DateTime", SqlDateTime.Null);

            // File is read only when the result set has that column, since reading a missing
            // column by name would fail.
            if (DA_Utility.ColumnExists(reader, "File"))
            {
                propValue.X_Value_File = DA_Utility.GetSqlBytesFromDataReader(reader, "File", SqlBytes.Null);
            }
            if (DA_Utility.ColumnExists(reader, "Default_Node_System_Name"))
            {
                propValue.X_IconSystemName = DA_Utility.GetSqlStringFromDataReader(reader, "Default_Node_System_Name", SqlString.Null);
            }

            if (DA_Utility.ColumnExists(reader, "Property_Value_Icon_Data")) //only adds it if returned.
            {
                // A null default is passed so an absent value can be detected, and X_IconData is
                // set only when data was returned.
                var data = DA_Utility.GetSqlBytesFromDataReader(reader, "Property_Value_Icon_Data", null);
                if (data != null)
                    propValue.X_IconData = data;
            }

            // A value that fails IsValid_Read gives null, so callers treat it the same as a row
            // without a value.
            if (propValue.IsValid_Read)
                return propValue;

            return null;
        }

        /// <summary>
        /// Reads both the value columns and the type columns of one row. Property_Type_ID is what
        /// Read_Document_Info_ByID matches sub values against. A null Property_Value_ID or a failed
        /// IsValid_Read gives null.
        /// </summary>
        private static DADocumentPropertyValueAndType ReadPropValueAndType(SqlDataReader reader)
        {
            DADocumentPropertyValueAndType propValue = new DADocumentPropertyValueAndType();
            // Mandatory Values
            propValue.X_Value_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Property_Value_ID", SqlInt32.Null);

            if (propValue.X_Value_ID.IsNull)
                return null;

            // Optional Values
            propValue.X_Value_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Property_Value_Display_Name", SqlString.Null);
            propValue.X_Value_Bit = DA_Utility.GetSqlBooleanFromDataReader(reader, "Property_Value_Bit", SqlBoolean.Null);
            propValue.X_Value_Int = DA_Utility.GetSqlInt32FromDataReader(reader, "Property_Value_Int", SqlInt32.Null);
            propValue.X_Value_BigInt = DA_Utility.GetSqlInt64FromDataReader(reader, "Property_Value_BigInt", SqlInt64.Null);
            propValue.X_Value_Double = DA_Utility.GetSqlDoubleFromDataReader(reader, "Property_Value_Double", SqlDouble.Null);
            propValue.X_Value_Decimal = DA_Utility.GetSqlDecimalFromDataReader(reader, "Property_Value_Decimal", SqlDecimal.Null);
            propValue.X_Value_DateTime = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Property_Value_DateTime", SqlDateTime.Null);
            // Mandatory Values
            propValue.X_Property_Type_ID = DA_Utility.GetSqlInt16FromDataReader(reader, "Property_Type_ID", SqlInt16.Null);
            // Types: Mandatory Values
            propValue.X_Type_Category_ID = DA_Utility.GetSqlByteFromDataReader(reader, "Property_Type_Category_ID", SqlByte.Null);
            propValue.X_Type_Data_Type = DA_Utility.GetSqlStringFromDataReader(reader, "Property_Type_Data_Type", null);
            propValue.X_Type_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Property_Type_System_Name", null);
            propValue.X_Type_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Property_Type_Display_Name", null);
            // A null Property_Type_Static reads as false.
            propValue.X_Type_Static = DA_Utility.GetSqlBooleanFromDataReader(reader, "Property_Type_Static", false);
            // Other Optional Values
            if (DA_Utility.ColumnExists(reader, "ToolTip"))
            {
                propValue.X_ToolTip = DA_Utility.GetSqlStringFromDataReader(reader, "ToolTip", null);
            }
            if (DA_Utility.ColumnExists(reader, "Grade"))
            {
                propValue.X_Value_Grade = DA_Utility.GetSqlInt16FromDataReader(reader, "Grade", SqlInt16.Null);
            }
            if (DA_Utility.ColumnExists(reader, "File"))
            {
                propValue.X_Value_File = DA_Utility.GetSqlBytesFromDataReader(reader, "File", SqlBytes.Null);
            }
            if (DA_Utility.ColumnExists(reader, "Filename"))
            {
                propValue.X_Value_File_Filename = DA_Utility.GetSqlStringFromDataReader(reader, "Filename", SqlString.Null);
            }

            if (propValue.IsValid_Read)
                return propValue;

            return null;
        }

        /// <summary>
        /// Sends only the node, tree and active filters. No user or check bit parameter is added to
        /// this command.
        /// </summary>
        public System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo> Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity(Int64 nodeID, int userID, int? treeID, bool isActive)
        {

            // Uses a command of its own, separate from the secured list query.
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_WithIndexes_NoSecurity);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;

            if (!treeID.HasValue)
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = DBNull.Value;
            }
            else
            {
                sqlCommand.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            }
            sqlCommand.Parameters.Add("@IsActive", SqlDbType.Bit).Value = isActive;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Like the secured version: a null reader gives null, otherwise the rows are grouped
            // into documents.
            using (SqlDataReader reader = engine.Read_Record_Item_Asynch(sqlCommand))
            {
                if (reader == null)
                    return null;

                var list = ReadDocInfosWithPropValues(engine, reader);

                reader.Close();

                return list;
            }

        }

        /// <summary>
        /// Sends node, user, check bit and active filters, and adds no TreeID parameter to this
        /// command.
        /// </summary>
        public System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo> Select_Document_Info_List_ByNodeID_Recursively(Int64 nodeID, int userID, Int64 checkBit, int? treeID, bool isActive)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_ByNodeID_Recursively);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            sqlCommand.Parameters.Add("@IsActive", SqlDbType.Bit).Value = isActive;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // A null reader gives null, otherwise the rows are grouped by Document_ID.
            using (SqlDataReader reader = engine.Read_Record_Item_Asynch(sqlCommand))
            {
                if (reader == null)
                    return null;

                var list = ReadDocInfosWithPropValues(engine, reader);

                reader.Close();

                return list;
            }
        }

        /// <summary>
        /// Groups rows into documents by comparing each row's Document_ID with that of the current
        /// document. Rows of one document must come one after another. For example, IDs 5, 5, 7
        /// give two documents, 5 with two values and 7 with one, while 5, 7, 5 gives three entries.
        /// </summary>
        private static System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo> ReadDocInfosWithPropValues(DA_Data_Engine engine, SqlDataReader reader)
        {
            DADocumentInfo docInfo = null;

            var list = new System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentInfo>();

            while (engine.Read(reader))
            {
                // If we have a new document, then create it first and add it to the list;
                if (docInfo == null || (SqlInt32)docInfo.Document_ID != DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null))
                {
                    // A new Document_ID closes the current document: it is added to the list
                    // before the next is started.
                    if (docInfo != null)
                    {
                        list.Add(docInfo);
                        docInfo = null;
                    }
                    // The new document is read from this same row, and the row's property value is
                    // read below.
                    docInfo = ReadDocInfo(reader);
                }
                // now read the values and put them in the doc info object
                DADocumentPropertyValueAndType propVal = ReadPropValueAndType(reader);

                // docInfo is never null here, because it was either already set or was just
                // created above.
                if (propVal != null)
                    docInfo.PropValueAndTypeFromDataLayer.Add(propVal);
            }

            // The last document is added only after the loop, since no later row closes it. No
            // rows gives an empty list.
            if (docInfo != null)
            {
                list.Add(docInfo);
            }

            return list;
        }

        /// <summary>
        /// Maps each row to one group node. A row that fails IsValid_Read is dropped without an
        /// error.
        /// </summary>
        public System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentGroupNode> Select_Document_Group_Node_List_ByNodeID_Recursively(Int64 nodeID, int userID, Int64 checkBit, int? treeID, bool isActive)
        {
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Node_List_ByNodeID_Recursively);
            sqlCommand.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            sqlCommand.Parameters.Add("@CheckBit", SqlDbType.BigInt).Value = checkBit;
            sqlCommand.Parameters.Add("@IsActive", SqlDbType.Bit).Value = isActive;

            DA_Data_Engine engine = null;

            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // A null reader gives null, otherwise the rows are mapped to group nodes.
            using (SqlDataReader reader = engine.Read_Record_Item_Asynch(sqlCommand))
            {
                if (reader == null)
                    return null;

                System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentGroupNode> list =
                    new System.Collections.Generic.List<MeltaRex.DataInterface.Objects.IDADocumentGroupNode>();

                while (engine.Read(reader))
                {
                    DADocumentGroupNode docGroupNode = new DADocumentGroupNode();
                    docGroupNode.X_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_ID", SqlInt32.Null);
                    docGroupNode.X_Node_System_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_System_Name", SqlString.Null);
                    docGroupNode.X_Node_Display_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Node_Display_Name", SqlString.Null);
                    docGroupNode.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(reader, "Tree_ID", SqlByte.Null);
                    docGroupNode.X_Parent_Node_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Parent_Node_ID", SqlInt32.Null);
                    docGroupNode.X_Node_Level = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Level", SqlInt32.Null);
                    docGroupNode.X_Node_Order = DA_Utility.GetSqlInt32FromDataReader(reader, "Node_Order", SqlInt32.Null);
                    docGroupNode.X_Has_Children = DA_Utility.GetSqlBooleanFromDataReader(reader, "Has_Children", SqlBoolean.Null);
                    docGroupNode.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID_Creator", SqlInt16.Null);
                    // When Node_Static or Node_Active is null, it reads as true.
                    docGroupNode.X_Node_Static = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Static", true);
                    docGroupNode.X_Node_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "Node_Active", true);

                    // Only nodes that pass IsValid_Read are kept, so the list can be shorter than
                    // the number of rows.
                    if (docGroupNode.IsValid_Read)
                    {
                        list.Add(docGroupNode);
                    }
                }
                reader.Close();

                return list;
            }
        }
    }
}
