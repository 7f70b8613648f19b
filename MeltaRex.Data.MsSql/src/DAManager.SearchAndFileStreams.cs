/*
 * Runs document searches and moves document content between disk, memory streams and the database
 * for the DAManager data-access class. Most methods follow one pattern: build or fetch a
 * SqlCommand and add its parameters. They then pick a DA_Data_Engine that joins the transaction
 * held by _transManager when one is open, or else opens its own connection from _Connection_String
 * with _Command_Timeout_Seconds. Finally they hand the command to that engine to read rows or
 * stream binary data. Search methods turn reader rows into document ids or DADocumentInfo objects,
 * while write methods return the long the engine reports.
 */
namespace MeltaRex.Data.MsSql
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.Data;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.IO;
    using System.Data.Sql;

    using MeltaRex.DataInterface.Managers;

    using MeltaRex.DataInterface.Objects;
    using MeltaRex.DataInterface;

    using ZendaRex.Helper.Sql;

    using log4net;

    using MeltaRex.Data.MsSql.Helpers;

    using MeltaRex.Data.MsSql.Managers.Search;
    #endregion
    public partial class DAManager : IDAManager
    {
        #region Methods
        /// <summary>
        /// Returns one page of documents in a folder, each with the property values the query joins
        /// in, plus the total document count the query reports for paging.
        /// </summary>
        public IDAPagedDocumentGroup SelectPagedDocumentGroupByFolderId(long folderId, int userID, long securityBit,
           IDADocumentPropertyType propType, int sortOrder, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled, List<int> indexTypeIdList, long rowNumberStart, long rowNumberEnd, bool isactivedocs)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Clear();

            PagedDocumentSearchManager manager = new PagedDocumentSearchManager();

            // The whole query text comes back from PagedDocumentSearchManager with folder, user,
            // security bit, sort column and type, index type filter and the row-number window
            // built in, so the command below gets no parameters.
            sql = manager.GetPagedDocumentListByFolderIdWithIndexesQuery(folderId, userID, securityBit, propType.Type_ID, sortOrder, propType.Type_Data_Type,
                isCaseSensitive, true, "British English", _Connection.Database, enumSqlInstalled, false, indexTypeIdList, rowNumberStart, rowNumberEnd, isactivedocs);

            SqlCommand cmd = new SqlCommand(sql.ToString());

            DA_Data_Engine dataAccessManager = null;
            // When _transManager holds an open transaction the engine runs inside it, so these
            // reads see uncommitted work of the same unit; otherwise the engine gets its own
            // connection from the connection string and timeout.
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
            {
                // Create a DA engine
                dataAccessManager = new DA_Data_Engine(_transManager.GetTransaction());
            }
            else dataAccessManager = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataAccessManager.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text);

            // X_Documents is created before reading, so a query that returns no rows yields a
            // group with an empty list rather than a null one.
            IDAPagedDocumentGroup returnGroup = new DAPagedDocumentGroup();
            returnGroup.X_Documents = new List<IDADocumentInfo>();
            using (SqlDataReader reader = dataAccessManager.Read_Record_Item(cmd))
            {
                // A null reader makes the method return null instead of an empty group, so callers
                // must handle both outcomes.
                if (reader == null)
                {
                    return null;
                }

                // localDocId and localDi carry state across rows: the id of the previous row and
                // the document object that later rows with the same id add their property values
                // to.
                int localDocId = 0;
                var localDi = new DADocumentInfo();
                while (dataAccessManager.Read(reader))
                {
                    //ADDED TO GET COUNT FOR PAGING
                    returnGroup.TotalNoOfDocuments = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "TotalNoOfDocuments", SqlInt32.Null);

                    // A new DADocumentInfo starts only when the id differs from the previous
                    // row's. For example, rows with ids 5, 5, 7 give two documents, 5 with two
                    // property values and 7 with one. Rows are therefore expected to arrive
                    // grouped by Document_ID, because ids 5, 7, 5 would add document 5 twice.
                    if (localDocId != DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null))
                    {
                        localDi = new DADocumentInfo();
                        localDi.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(reader,
                        "Document_ID", SqlInt32.Null);
                        returnGroup.X_Documents.Add(localDi);
                    }

                    // ReadPropValueAndType may return null for a row, and such rows add no
                    // property value but still count for the grouping.
                    DADocumentPropertyValueAndType localPropValueAndType = ReadPropValueAndType(reader);

                    if (null != localPropValueAndType)
                    {
                        localDi.PropValueAndTypeFromDataLayer.Add(localPropValueAndType);
                    }
                    // Remembered after each row so the next row's comparison at the top of the
                    // loop can tell whether the document changed.
                    localDocId = localDi.Document_ID;
                }
                reader.Close();
            }

            return returnGroup;
        }
        /// <summary>
        /// Returns the ids of documents matching every criterion in listCriteria, with date values
        /// sent as typed parameters instead of text.
        /// </summary>
        public List<int> Select_Document_Info_Ids_BySearchCriteria(List<IDASearchCriteria> listCriteria,
            int userID, long securityBit, bool isShowAllVersions, int orderByTypeID, int sortOrder, 
            string orderByDataType, bool isCaseSensitive, bool isAsynch, SqlEnums.EnumSqlInstalled enumSqlInstalled)
        {

            // The criteria are built into the command text by DA_Utility, and only date values are
            // added below as parameters.
            string sql = DA_Utility.Build_Select_Document_Info_Ids_BySearchCriteriaWithMaxResults_WithJoinOperation_Command_Text(
            listCriteria, userID, securityBit, null, isShowAllVersions, orderByTypeID, sortOrder, orderByDataType, isCaseSensitive, true, "British English", _Connection.Database, enumSqlInstalled, false);

            SqlCommand cmd = new SqlCommand(sql);

            int row = 0;
            // row counts every criterion, date or not, so the parameter suffix is the criterion's
            // index in listCriteria. For example, criteria [text, date, BETWEEN] give @Date1, then
            // @Date2, plus @DateEnd2 if the third has an end value. The names the builder writes
            // must agree with this numbering.
            foreach (IDASearchCriteria searchCriteria in listCriteria)
            {
                // A criterion gets date parameters when it has a value and either its property
                // type is DATETIME or its operator is one of the DATE comparisons or BETWEEN.
                if (!string.IsNullOrEmpty(searchCriteria.Value) &&
                    (searchCriteria.Property_Data_Type == "DATETIME" ||
                    searchCriteria.Operator == "DATE=" || searchCriteria.Operator == "DATE>" ||
                    searchCriteria.Operator == "DATE>=" || searchCriteria.Operator == "DATE<" ||
                    searchCriteria.Operator == "DATE<=" || searchCriteria.Operator == "BETWEEN"))
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot read, which aborts the search before any
                    // database call.
                    DateTime date = Convert.ToDateTime(searchCriteria.Value);

                    SqlParameter parameterDate = new SqlParameter("@Date" + row, date);
                    cmd.Parameters.Add(parameterDate);

                    // Only criteria that also carry TextDateSearchEndValue get the second,
                    // range-end parameter.
                    if (!string.IsNullOrEmpty(searchCriteria.TextDateSearchEndValue))
                    {
                        date = Convert.ToDateTime(searchCriteria.TextDateSearchEndValue);

                        parameterDate = new SqlParameter("@DateEnd" + row, date);
                        cmd.Parameters.Add(parameterDate);
                    }

                }

                row++;
            }


            DA_Data_Engine dataAccessManager = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                dataAccessManager
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else dataAccessManager
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataAccessManager.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchCriteria_Command_Text);

            List<int> returnValue = new List<int>();

            // Both branches read the same Document_ID column into the same list; they differ only
            // in using the engine's asynchronous read calls.
            if (isAsynch)
            {
                using (SqlDataReader reader =
                dataAccessManager.Read_Record_Item_Asynch(cmd))
                {
                    // A null reader returns null, not an empty list, so callers must check for
                    // both.
                    if (reader == null)
                    {
                        return null;
                    }

                    while (dataAccessManager.Read_Asynch(reader))
                    {
                        int documentid = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);
                        returnValue.Add(documentid);
                    }
                    reader.Close();
                }
            }
            else
            {
                using (SqlDataReader reader =
                    dataAccessManager.Read_Record_Item(cmd))
                {
                    if (reader == null)
                    {
                        return null;
                    }

                    while (dataAccessManager.Read(reader))
                    {
                        int documentid = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);
                        returnValue.Add(documentid);
                    }
                    reader.Close();
                }

            }

            // Keeps one copy of each id. For example, reads of 4, 9, 4 give 4, 9.
            returnValue = returnValue.Distinct().ToList();

            return returnValue;

        }
        /// <summary>
        /// Returns ids of documents matching searchValue in any property, with paging limit, sort
        /// and word-splitting options all passed to DA_Utility, which builds the full command text.
        /// </summary>
        public List<int> Select_Document_Info_Ids_BySearchAnywhere(string searchValue, int userID, long securityBit,
            int? maxResults, bool isShowAllVersions, int sortOrderTypeID, int sortOrderDirection, string sortOrderDataType,
            bool caseSensitiveSearch, SqlEnums.EnumSqlInstalled enumSqlInstalled, bool isAsynch, bool searchAnywhereSearchesAllWordsSeperately, string dateTimeFormat)
        {
            string sql = DA_Utility.Build_Select_Document_Info_Ids_BySearchAnywhere_Command_Text(
             searchValue, userID, securityBit, maxResults, isShowAllVersions, sortOrderTypeID, sortOrderDirection, sortOrderDataType, caseSensitiveSearch, enumSqlInstalled, searchAnywhereSearchesAllWordsSeperately, dateTimeFormat);


            // The command carries no parameters, since every input, including the search text and
            // date format, is already in the text built above.
            SqlCommand cmd = new SqlCommand(sql);

            DA_Data_Engine dataAccessManager = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                dataAccessManager
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else dataAccessManager
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            dataAccessManager.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Build_Select_Document_Info_Ids_BySearchAnywhere_Command_Text);
            
            List<int> returnValue = new List<int>();

            if (isAsynch)
            {
                using (SqlDataReader reader =
                dataAccessManager.Read_Record_Item_Asynch(cmd))
                {
                    // As in the criteria search, a null reader returns null rather than an empty
                    // list.
                    if (reader == null)
                    {
                        return null;
                    }

                    while (dataAccessManager.Read_Asynch(reader))
                    {
                        int documentid = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);
                        returnValue.Add(documentid);
                    }
                    reader.Close();

                    // Repeated ids are removed while the reader is still open. Both branches then
                    // return the same kind of de-duplicated list.
                    returnValue = returnValue.Distinct().ToList();
                }
                return returnValue;
            }
            else
            {
                using (SqlDataReader reader =
                dataAccessManager.Read_Record_Item(cmd))
                {
                    if (reader == null)
                    {
                        return null;
                    }

                    while (dataAccessManager.Read(reader))
                    {
                        int documentid = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);
                        returnValue.Add(documentid);
                    }
                    reader.Close();
                    returnValue = returnValue.Distinct().ToList();
                }
                return returnValue;
            }
        }

        #region Document Info

        #region Document Info public methods

        /// <summary>
        /// Returns documents whose property value display name contains searchValue, each with its
        /// property values, for the given user and security bit.
        /// </summary>
        public List<IDADocumentInfo> Select_Document_Info_List_By_PropertyValueDisplayName(string searchValue, int userID, long securityBit)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_List_By_PropertyValueDisplayName);
            // The search text is wrapped in percent wildcards on both sides, so it is matched as a
            // substring. A percent or underscore inside searchValue keeps its wildcard meaning.
            cmd.Parameters.Add("@SearchValue", SqlDbType.VarChar).Value = "%" + searchValue + "%";
            // The user id is sent as a SQL smallint, so it must fit in 16 bits.
            cmd.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;
            cmd.Parameters.Add("@BitValue", SqlDbType.BigInt).Value = securityBit;


            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // This method always uses the engine's asynchronous reader, whatever the caller wants.
            using (SqlDataReader reader =
             da_e.Read_Record_Item_Asynch(cmd))
            {
                if (reader == null)
                {
                    return null;
                }

                // ReadDocInfosWithPropValues turns the open reader into the document list. The
                // reader is closed only after it returns.
                List<IDADocumentInfo> docInfos = ReadDocInfosWithPropValues(da_e, reader);

                reader.Close();
                return docInfos;
            }
        }

        /// <summary>
        /// Builds one DADocumentInfo from the reader's current row, using each column's SQL null as
        /// the fallback value, and throws when the result fails IsValid_Read.
        /// </summary>
        private static DADocumentInfo ReadDocInfo(SqlDataReader reader)
        {
            DADocumentInfo info = new DADocumentInfo();

            info.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);

            info.X_Original_File_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Original_File_Name", SqlString.Null);
            info.X_Output_File_Name = DA_Utility.GetSqlStringFromDataReader(reader, "Output_File_Name", SqlString.Null);
            info.X_File_Extension = DA_Utility.GetSqlStringFromDataReader(reader, "File_Extension", SqlString.Null);
            info.X_Document_Summary = DA_Utility.GetSqlStringFromDataReader(reader, "Document_Summary", SqlString.Null);
            info.X_Document_Size_Bytes = DA_Utility.GetSqlInt64FromDataReader(reader, "Document_Size_Bytes", SqlInt64.Null);
            info.X_Date_Archived = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Date_Archived", SqlDateTime.Null);
            info.X_Date_Last_Downloaded = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Date_Last_Downloaded", SqlDateTime.Null);
            // User ids are read as 16-bit values, matching the smallint user parameter used in the
            // search above.
            info.X_User_ID_Creator = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID_Creator", SqlInt16.Null);
            info.X_User_ID_Last_Downloaded = DA_Utility.GetSqlInt16FromDataReader(reader, "User_ID_Last_Downloaded", SqlInt16.Null);
            info.X_Document_Active = DA_Utility.GetSqlBooleanFromDataReader(reader, "Document_Active", SqlBoolean.Null);
            info.X_Date_Last_Write_Time = DA_Utility.GetSqlDateTimeFromDataReader(reader, "Date_Last_Write_Time", SqlDateTime.Null);

            // The version number is stored on the info as text, converted from the 16-bit value.
            info.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(reader, "Document_Version", SqlInt16.Null).ToSqlString();
            info.X_Document_Locked_By_UserID = DA_Utility.GetSqlInt16FromDataReader(reader, "Locking_User_ID", SqlInt16.Null);
            info.X_Document_Locked_By_DisplayName = DA_Utility.GetSqlStringFromDataReader(reader, "Display_Name", SqlString.Null);

            // These ColumnExists checks reread the same three columns only when the result set
            // contains them.
            if (DA_Utility.ColumnExists(reader, "Document_Version"))
            {
                info.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(reader, "Document_Version", SqlInt16.Null).ToSqlString();
            }
            if (DA_Utility.ColumnExists(reader, "Locking_User_ID"))
            {
                info.X_Document_Locked_By_UserID = DA_Utility.GetSqlInt16FromDataReader(reader, "Locking_User_ID", SqlInt16.Null);
            }
            if (DA_Utility.ColumnExists(reader, "Display_Name"))
            {
                info.X_Document_Locked_By_DisplayName = DA_Utility.GetSqlStringFromDataReader(reader, "Display_Name", SqlString.Null);


            }

            // The object's own IsValid_Read check decides whether the row was complete enough, and
            // a failed check raises a plain Exception, so no partial document is returned.
            if (!info.IsValid_Read)
                throw new Exception("docInfo.IsValid_Read");

            return info;
        }

        /// <summary>
        /// Marks a document inactive instead of deleting its row, then writes the change through
        /// Update_Document_Info. It returns false when the document cannot be read or is already
        /// inactive, and otherwise returns the update's result.
        /// </summary>
        public bool Delete_Document_Info_ByID(long documentID)
        {
            IDADocumentInfo di;
            di = Read_Document_Info_ByID(documentID, null);
            if (di == null)
                return false;
            if (!di.Document_Active)
                return false;
            di.Document_Active = false;
            return Update_Document_Info(di, false);
        }

        /// <summary>
        /// Reverses the inactive flag that the delete method above sets. It returns false when the
        /// document is missing or already active, and otherwise returns the update's result.
        /// </summary>
        public bool Recover_Document_Info_ByID(long documentID)
        {
            IDADocumentInfo di;
            di = Read_Document_Info_ByID(documentID, null);
            if (di == null)
                return false;
            if (di.Document_Active)
                return false;
            di.Document_Active = true;
            return Update_Document_Info(di, false);
        }

        #endregion Document Info public methods

        #endregion Document Info

        #region Writing Files
        /// <summary>
        /// Writes a file's bytes as a document's data in two steps. First it creates a blank data
        /// row tagged with the file's extension, then it streams the file into it through
        /// WriteVarBinaryToDB.
        /// </summary>
        public long Insert_Document_Data_FromDisk(long documentID, string path, int bufferSize)
        {
            // If the blank row cannot be created, nothing is streamed and 0 is returned. The
            // extension is passed as Path.GetExtension gives it, with no lowercasing, unlike the
            // other insert methods.
            if (false == Insert_Blank_Document_Data(documentID, Path.GetExtension(path)))
            {
                return 0;
            }
            SqlCommand cmd =
                 DA_Data_Access_Command.Get_Command(
                 DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Update_Document_Data_Write);
            // Document ids travel as a SQL int here and in the methods below, so they must fit in
            // 32 bits.
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            da_e.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Update_Document_Data_Write);

            // The file is read from path and passed to the engine with bufferSize, and the method
            // returns whatever long the engine reports.
            return da_e.WriteVarBinaryToDB(path, cmd, bufferSize);
        }

        /// <summary>
        /// Inserts a file's bytes in a single command. The whole file is loaded into memory first,
        /// rather than streamed.
        /// </summary>
        public long Insert_Document_Data_FromDiskNotOnDomain(long documentID, string path, int buffer)
        {
            long lngSize = 0;

            SqlCommand cmd = DA_Data_Access_Command.Get_Command(
            DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Data_FromDisk);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // DA_Utility.ReadFile returns the file's bytes and sets lngSize through its out
            // parameter. That size is what the method returns.
            cmd.Parameters.Add("@Data", SqlDbType.Image).Value = DA_Utility.ReadFile(path, out lngSize);
            // The extension is lowercased, so report.PDF is stored as .pdf.
            cmd.Parameters.Add("@Extension", SqlDbType.NVarChar, 128).Value = Path.GetExtension(path).ToLower();

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // No running-list registration or reader is used here; the insert is a single
            // ExecuteNonQuery, and its row count is not checked.
            da_e.ExecuteNonQuery(cmd);

            return lngSize;
        }
        /// <summary>
        /// Returns a document's stored content as a Stream obtained by the engine, using the same
        /// command as the write-to-disk method below.
        /// </summary>
        public Stream GetSqlFileMemoryStream(long documentID, string path)
        {
            SqlCommand cmd =
            DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Write_SqlFileStream_ToDisk);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            da_e.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Write_SqlFileStream_ToDisk);

            return da_e.GetSqlFileMemoryStream(path, cmd);
        }

        /// <summary>
        /// Writes a document's stored content to path, reporting progress through
        /// progressBarEntity, and returns the engine's string result.
        /// </summary>
        public string WriteSqlFileStreamToDisk(long documentID, string path, int bufferSize, object progressBarEntity)
        {
            // The direct cast lets null through as null but throws InvalidCastException for any
            // object that does not implement IUserControlStatus.
            IUserControlStatus progressStatus = (IUserControlStatus)progressBarEntity;

            SqlCommand cmd =
            DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Write_SqlFileStream_ToDisk);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            da_e.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Write_SqlFileStream_ToDisk);

            // The same command as GetSqlFileMemoryStream is used, but here the engine writes the
            // data to disk with bufferSize instead of returning a stream.
            return da_e.WriteSqlFileStreamToDisk(path, cmd, bufferSize, progressStatus);
        }


        /// <summary>
        /// Streams a file from disk into new stored data for a document, reporting progress through
        /// progressBarEntity, which is cast the same way as in the method above.
        /// </summary>
        public long InsertToSqlFileStreamFromDisk(
            long documentID, string path, int buffer, object progressBarEntity)
        {
            IUserControlStatus progressStatus = (IUserControlStatus)progressBarEntity;

            SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_SqlFileStream);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // The document type sent with the data is the file's extension, lowercased.
            cmd.Parameters.Add("@DocumentType", SqlDbType.NVarChar, 128).Value = Path.GetExtension(path).ToLower();

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            da_e.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_SqlFileStream);

            // The path, buffer size and progress target all go to the engine, which returns the
            // long result.
            return da_e.InsertSqlFileStream(path, cmd, buffer,progressStatus);
        }
        /// <summary>
        /// Replaces a document's stored data with a file from disk through the engine's
        /// UpdateSqlFileStream. Unlike the insert above, it sends no document type and does no
        /// progress reporting.
        /// </summary>
        public long UpdateToSqlFileStreamFromDisk(
            long documentID, string path, int bufferSize)
        {
            SqlCommand cmd = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_SqlFileStream);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.UpdateSqlFileStream(path, cmd, bufferSize);
        }
        /// <summary>
        /// Same update command as the method above, but the new content comes from a MemoryStream
        /// instead of a file path.
        /// </summary>
        public long UpdateToSqlFileStreamFromMemoryStream(
            long documentID, MemoryStream stream, int bufferSize)
        {
            SqlCommand cmd =
               DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_SqlFileStream);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.UpdateSqlFileStream(stream, cmd, bufferSize);
        }

        /// <summary>
        /// Streams a preview file from disk for a document with the save-preview command, without
        /// first creating a blank row.
        /// </summary>
        public long Save_Document_Preview_FromDisk(long documentID, string path, int bufferSize)
        {
            SqlCommand cmd =
                DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Document_Preview);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(path, cmd, bufferSize);
        }

        /// <summary>
        /// Adds a preview from a stream in two steps. First it inserts a blank preview row, then it
        /// writes the stream into it. When the blank insert fails, 0 is returned and nothing is
        /// written.
        /// </summary>
        public long Insert_Document_Preview_FromStream(long documentID, MemoryStream stream, int bufferSize)
        {
            // The write below uses the same command as Update_Document_Preview_FromStream, so this
            // blank row is the only step that differs between inserting and updating a preview.
            if (false == Insert_Blank_Preview_Data(documentID))
            {
                return 0;
            }

            SqlCommand cmd =
                    DA_Data_Access_Command.Get_Command(
                    DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Update_Preview_Data_Write);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(stream, cmd, bufferSize);
        }

        /// <summary>
        /// Stores an icon for a document group node from a stream. systemName is sent alongside the
        /// node id, and the engine returns the long result.
        /// </summary>
        public long Save_Document_Group_Node_Icon_FromStream(long nodeID, MemoryStream stream, string systemName, int bufferSize)
        {
            SqlCommand cmd =
            DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Document_Group_Node_Icon);

            // The node id is a long but is sent as a SQL int, so it must fit in 32 bits.
            cmd.Parameters.Add("@NodeID", SqlDbType.Int).Value = nodeID;

            cmd.Parameters.Add("@SystemName", SqlDbType.VarChar).Value = systemName;
           
            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(stream, cmd, bufferSize);
        }

        /// <summary>
        /// Stores an icon for a property value from a stream, in the same form as the node icon
        /// method above.
        /// </summary>
        public long Save_Document_Property_Value_Icon_FromStream(long valueId, MemoryStream stream, string systemName, int bufferSize)
        {
            SqlCommand cmd =
            DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Document_Property_Value_Icon);

            // Unlike the node icon, the property value id is sent as a SQL bigint, so the full
            // long range passes through.
            cmd.Parameters.Add("@PropertyValueID", SqlDbType.BigInt).Value = valueId;

            cmd.Parameters.Add("@SystemName", SqlDbType.VarChar).Value = systemName;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(stream, cmd, bufferSize);
        }

        /// <summary>
        /// Rewrites a document's preview from a stream, skipping the blank-row step that
        /// Insert_Document_Preview_FromStream performs first.
        /// </summary>
        public long Update_Document_Preview_FromStream(long documentID, MemoryStream stream, int bufferSize)
        {
            SqlCommand cmd =
                    DA_Data_Access_Command.Get_Command(
                    DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Update_Preview_Data_Write);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(stream, cmd, bufferSize);
        }
        /// <summary>
        /// Rewrites a document's data from a file on disk with the same command as
        /// Insert_Document_Data_FromDisk, but without creating the blank row first or registering
        /// the engine in the running list.
        /// </summary>
        public long Update_Document_Data_FromDisk(long documentID, string path, int bufferSize)
        {
            SqlCommand cmd =
                DA_Data_Access_Command.Get_Command(
                DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Update_Document_Data_Write);
            cmd.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine da_e = null;
            bool hasTransaction = null != _transManager.GetTransaction();
            if (hasTransaction)
                da_e
                = new DA_Data_Engine(
                _transManager.GetTransaction());
            else da_e
                = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            return da_e.WriteVarBinaryToDB(path, cmd, bufferSize);
        }
        #endregion
        #endregion Methods
    }
}
