/*
 * Writes document, search, log and property-type records to SQL Server for the data-access
 * manager. It also has one batch routine that rebuilds every document's display-name property from
 * a chosen list of property types. Each method fetches a prepared SqlCommand by enum from
 * DA_Data_Access_Command, fills its parameters from arguments or from a domain object cast to its
 * concrete DA type, and runs it through a DA_Data_Engine. That engine is bound to the transaction
 * held by _transManager when one exists, and is otherwise built from _Connection_String and
 * _Command_Timeout_Seconds, so opening a transaction first makes these writes part of it. Methods
 * that check a row count treat exactly one affected row as success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MeltaRex.DataInterface;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.NetTiers.Entities;
using System.Diagnostics.Contracts;
using MeltaRex.DataInterface.Managers;
using System.Transactions;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// DAManager
    /// </summary>
    public partial class DAManager : IDAManager
    {
        #region IDAManager Functions

        #region Search Mgt
        /// <summary>
        /// Rebuilds the display name property of every document from the given property types
        /// </summary>
        /// <param name="listPropTypeIDs"></param>
        /// <param name="displayNamePropTypeID"></param>
        /// <param name="delimiter"></param>
        /// <param name="dateTimeFormat"></param>
        /// <returns></returns>
        public bool Update_All_Document_Display_File_Names_ByPropertyTypeIDList(List<short> listPropTypeIDs, short displayNamePropTypeID, string delimiter, string dateTimeFormat)
        {           
            // Lists the IDs of all documents. Each row drives a full rebuild of that document's
            // display-name value, which costs one document read, one value lookup and up to three
            // writes per document.
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List);

            DA_Data_Engine dataEngine = null;
            // Binding to the transaction from _transManager keeps this read inside the caller's
            // transaction. Without one, a standalone engine uses the configured connection string
            // and timeout.
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            
            dataEngine.AddDataEngineToRunningList(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Info_IDs_List);

            // The reader stays open while the loop body issues further reads and writes through
            // other methods, so those calls run while this result set is still being consumed.
            using (SqlDataReader reader = dataEngine.Read_Record_Item_Asynch(command))
            {
                while (dataEngine.Read_Asynch(reader))
                {
                    // Document_ID is read as a 32-bit value and widened to long for the call to
                    // Read_Document_Info_ByID.
                    long docID = (int)DA_Utility.GetSqlInt32FromDataReader(reader, "Document_ID", SqlInt32.Null);
                    // for each id get collect all properties for the document
                    IDADocumentInfo doc = Read_Document_Info_ByID(docID, null);
                    // Builds one slot per requested property type, each ending in the delimiter.
                    // Example with delimiter "-" and types [4, 7], where type 4 has the text value
                    // "Invoice" and type 7 is absent: "Invoice-" then " -" gives "Invoice- -", and
                    // the trim below leaves "Invoice- ".
                    string delimitedPropValues = string.Empty;
                    // Slots follow the order of listPropTypeIDs, so reordering the list changes
                    // the composed name. An empty list yields an empty string, which is then
                    // looked up and stored like any other name.
                    foreach (int i in listPropTypeIDs)
                    {
                        // Find returns the first value of the matching type, so any further values
                        // of the same type on the document do not appear in the name.
                        IDADocumentPropertyValueAndType objPropValue = doc.PropValueAndTypeFromDataLayer.Find(val => val.Property_Type_ID == i);
                        if (objPropValue == null)
                        {
                            // A missing property still takes its slot as a single space plus the
                            // delimiter, which keeps slot positions aligned across documents.
                            delimitedPropValues = delimitedPropValues + " " + delimiter;
                        }
                        else
                        {
                            string valueText = string.Empty;
                            // The data-type test is an exact, case-sensitive string match. Only
                            // DATETIME values are formatted with dateTimeFormat, and a DATETIME
                            // with no value gives an empty slot.
                            if (objPropValue.Type_Data_Type == "DATETIME")
                            {
                                if (objPropValue.Value_DateTime.HasValue)
                                    valueText = objPropValue.Value_DateTime.Value.ToString(dateTimeFormat);
                            }
                            else
                                if (objPropValue.Value_Display_Name != null)
                                    valueText = objPropValue.Value_Display_Name;
                            // Non-DATETIME types contribute Value_Display_Name, or an empty string
                            // when it is null, so every present property adds its text followed by
                            // exactly one delimiter.
                            delimitedPropValues = delimitedPropValues + valueText + delimiter;
                        }
                    }                    

                    // remove last ,
                    if (delimitedPropValues.Length > 0)
                        delimitedPropValues = delimitedPropValues.Substring(0, delimitedPropValues.Length - 1);

                    // now create this property value if it doesnt exist
                    IDADocumentPropertyValue newClassValue = Read_Document_Property_Value_ByDisplayName(displayNamePropTypeID, delimitedPropValues, true);
                    // Display-name values are matched by their text, so documents whose composed
                    // strings are equal end up linked to the same value record found by this
                    // lookup.
                    if (newClassValue == null)
                    {
                        // if it doesnt exist then create a new record
                        DADocumentPropertyValue docPropNew = new DADocumentPropertyValue();
                        // Value_ID starts as the invalid sentinel. After
                        // Insert_Document_Property_Value returns, newClassValue.Value_ID is read
                        // to link the document, so the link uses whatever ID this object holds at
                        // that point.
                        docPropNew.Value_ID = InvalidValueConsts.InvalidValueInt64;
                        docPropNew.Value_Display_Name = delimitedPropValues;
                        docPropNew.Property_Type_ID = displayNamePropTypeID;

                        Insert_Document_Property_Value(docPropNew, false, 0);

                        newClassValue = docPropNew;
                    }
                    
                    // check the docs current record for a previous display name value and remove it
                    IDADocumentPropertyValueAndType existingPropValue = doc.PropValueAndTypeFromDataLayer.Find(val => val.Property_Type_ID == displayNamePropTypeID);
                    // The previous display-name link found on the document is deleted before the
                    // new one is saved, so it is replaced rather than added to. If the lookup
                    // returned the same value, the link is still removed and then re-added.
                    if (existingPropValue != null)
                        Delete_Document_Property_Record(doc.Document_ID, existingPropValue.Value_ID);
                    
                    // mark the new display name value on the doc record
                    Save_Document_Property_Record(doc.Document_ID, newClassValue.Value_ID);

                }
                reader.Close();
            }

            // The results of the per-document writes are not inspected, so true only means the
            // loop finished. Exceptions from the engine or the called methods propagate to the
            // caller.
            return true;
        }
        #endregion

        #region Core Mgt
        #region Search

        /// <summary>
        /// Insert_Search
        /// </summary>
        /// <param name="searchParam"></param>
        /// <returns></returns>
        public bool Insert_Search(IDASearch searchParam) 
        {
            // The cast requires the concrete DASearch type, so any other IDASearch implementation
            // throws InvalidCastException here rather than returning false.
            DASearch da_Search = (DASearch)searchParam;
            // Validation runs before any command is built, so an invalid search returns false
            // without a database round trip.
            if (!da_Search.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Search);
            // The text fields are declared VarChar with no length, so each parameter's size is
            // taken from the value assigned to it.
            sqlCommand.Parameters.Add("@SearchDisplayName", SqlDbType.VarChar).Value = da_Search.X_Search_Display_Name;
            sqlCommand.Parameters.Add("@SearchSummary", SqlDbType.VarChar).Value = da_Search.X_Search_Summary;
            sqlCommand.Parameters.Add("@SearchDataXMLText", SqlDbType.VarChar).Value = da_Search.X_Search_Data_XML_Text;
            sqlCommand.Parameters.Add("@SearchColumnsXMLText", SqlDbType.VarChar).Value = da_Search.X_Search_Columns_XML_Text;
            sqlCommand.Parameters.Add("@UserIDCreator", SqlDbType.Int).Value = da_Search.X_User_ID_Creator;
            sqlCommand.Parameters.Add("@SearchSortColumnID", SqlDbType.Int).Value = da_Search.X_Search_Sort_Column_Id;
            sqlCommand.Parameters.Add("@SearchSortOrder", SqlDbType.Int).Value = da_Search.X_Search_Sort_Order;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Success means exactly one affected row. Zero rows, or more than one, both return
            // false.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new property
                return false;
            }
        }


        /// <summary>
        /// Update_Search
        /// </summary>
        /// <param name="searchParam"></param>
        /// <returns></returns>
        public bool Update_Search(IDASearch searchParam) 
        {
            // Sends the same parameters as Insert_Search plus @SearchID, which selects the row to
            // overwrite. The gate here is IsValid_Update rather than IsValid_Insert.
            DASearch da_Search = (DASearch)searchParam;
            if (!da_Search.IsValid_Update)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Search);
            sqlCommand.Parameters.Add("@SearchDisplayName", SqlDbType.VarChar).Value = da_Search.X_Search_Display_Name;
            sqlCommand.Parameters.Add("@SearchSummary", SqlDbType.VarChar).Value = da_Search.X_Search_Summary;
            sqlCommand.Parameters.Add("@SearchDataXMLText", SqlDbType.VarChar).Value = da_Search.X_Search_Data_XML_Text;
            sqlCommand.Parameters.Add("@SearchColumnsXMLText", SqlDbType.VarChar).Value = da_Search.X_Search_Columns_XML_Text;
            sqlCommand.Parameters.Add("@UserIDCreator", SqlDbType.Int).Value = da_Search.X_User_ID_Creator;
            sqlCommand.Parameters.Add("@SearchID", SqlDbType.Int).Value = da_Search.X_Search_ID;
            sqlCommand.Parameters.Add("@SearchSortColumnID", SqlDbType.Int).Value = da_Search.X_Search_Sort_Column_Id;
            sqlCommand.Parameters.Add("@SearchSortOrder", SqlDbType.Int).Value = da_Search.X_Search_Sort_Order;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Exactly one updated row counts as success, so a @SearchID that matches no row
            // returns false.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }
        #endregion
        #region Document Mgt
        /// <summary>
        /// Insert_Document_Info
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool Insert_Document_Info(IDADocumentInfo arg)
        {
            // Cast to the concrete DADocumentInfo. The ID generated by the insert is written back
            // into this same object, so callers holding arg can read it after the call.
            DADocumentInfo document = (DADocumentInfo)arg; 
            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());

            if (!document.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Info);
            // The title is sent empty on every insert. Only the file names, extension, summary,
            // size, dates, creator and active flag come from the document.
            sqlCommand.Parameters.Add("@DocumentTitle", SqlDbType.NVarChar, 255).Value = string.Empty; // calculated
            sqlCommand.Parameters.Add("@OriginalFileName", SqlDbType.NVarChar, 400).Value = document.X_Original_File_Name;
            // the display name is not known at this point and shouldnt be really used
            sqlCommand.Parameters.Add("@DisplayFileName", SqlDbType.VarChar).Value = document.X_Display_File_Name;
            sqlCommand.Parameters.Add("@OutputFileName", SqlDbType.NVarChar, 400).Value = document.X_Output_File_Name;
            sqlCommand.Parameters.Add("@FileExtension", SqlDbType.NVarChar, 20).Value = document.X_File_Extension;
            sqlCommand.Parameters.Add("@DocumentSummary", SqlDbType.NVarChar, 2000).Value = document.X_Document_Summary;
            sqlCommand.Parameters.Add("@DocumentSizeBytes", SqlDbType.BigInt).Value = document.X_Document_Size_Bytes;
            sqlCommand.Parameters.Add("@DateArchived", SqlDbType.DateTime).Value = document.X_Date_Archived;
            sqlCommand.Parameters.Add("@UserIDCreator", SqlDbType.SmallInt).Value = document.X_User_ID_Creator;
            sqlCommand.Parameters.Add("@DocumentActive", SqlDbType.Bit).Value = document.X_Document_Active;
            sqlCommand.Parameters.Add("@DateLastWriteTime", SqlDbType.DateTime).Value = document.X_Date_Last_Write_Time;
            
            dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The insert command returns the new document ID, which is stored on X_Document_ID.
            document.X_Document_ID = (SqlInt32)dataEngine.RunGetReturnInt32ValueInsert(sqlCommand);

            // The boolean result is whether that returned ID passes DA_Utility's return-value
            // check; it is not a row count.
            return DA_Utility.IsValid_ReturnValue_SqlInt64(document.X_Document_ID);
        }

        #region  DocumentVersionRelationship

        public bool Update_Document_Version_Relationship_ByDocumentID(IDADocumentVersionRelationship docVersionParam, long documentID)
        {
            DADocumentVersionRelationship docVersion = (DADocumentVersionRelationship)docVersionParam;
            if (!docVersion.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Version_Relationship_ByDocumentID);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            sqlCommand.Parameters.Add("@NewDocumentID", SqlDbType.Int).Value = docVersion.X_Document_ID;
            sqlCommand.Parameters.Add("@DocumentVersion", SqlDbType.SmallInt).Value = docVersion.X_Document_Version;
            sqlCommand.Parameters.Add("@ParentDocumentID", SqlDbType.Int).Value = docVersion.X_Parent_Document_ID;
            sqlCommand.Parameters.Add("@InitialDocumentID", SqlDbType.Int).Value = docVersion.X_Initial_Document_ID;
            sqlCommand.Parameters.Add("@DocumentType", SqlDbType.NVarChar, 50).Value = docVersion.X_Document_Type;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // A documentID with no matching relationship row affects zero rows and returns false.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        #endregion 
        /// <summary>
        /// Update_Document_Info
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="updateDocumentActive"></param>
        /// <returns></returns>
        public bool Update_Document_Info(IDADocumentInfo arg, bool updateDocumentActive)
        {
            DADocumentInfo document = (DADocumentInfo)arg;
            // An invalid document returns false before any parameter is built.
            if (!document.IsValid_Update)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Info);
            // Only @DocumentID and, optionally, @DocumentActive come from the document. Every
            // other parameter below is a fixed empty string, zero or DBNull, whatever the document
            // holds.
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = document.X_Document_ID;
            // When updateDocumentActive is false, the flag is sent as DBNull so it carries no
            // value. When it is true, the document's X_Document_Active is sent.
            if (updateDocumentActive)
                sqlCommand.Parameters.Add("@DocumentActive", SqlDbType.Bit).Value = document.X_Document_Active;
            else
                sqlCommand.Parameters.Add("@DocumentActive", SqlDbType.Bit).Value = DBNull.Value;

            // for some reason the following cause ado to barf when null - to get it to work I set this here and in the sp
            // to non null and then call a a special sp to udpate (somewhere else)

            // admin functoins can also update these

            sqlCommand.Parameters.Add("@DocumentTitle", SqlDbType.NVarChar, 255).Value = string.Empty; // calculated
            sqlCommand.Parameters.Add("@DisplayFileName", SqlDbType.VarChar).Value = string.Empty;
            sqlCommand.Parameters.Add("@OutputFileName", SqlDbType.NVarChar, 400).Value = string.Empty;
            sqlCommand.Parameters.Add("@DocumentSummary", SqlDbType.NVarChar, 2000).Value = string.Empty;
            // Size is sent as 0 and the dates as DBNull on every call, so the document's own
            // values for these fields are not passed by this command.
            sqlCommand.Parameters.Add("@DocumentSizeBytes", SqlDbType.BigInt).Value = 0;
            sqlCommand.Parameters.Add("@DateLastDownloaded", SqlDbType.DateTime).Value = DBNull.Value;
            sqlCommand.Parameters.Add("@UserIDLastDownloaded", SqlDbType.SmallInt).Value = DBNull.Value;
            sqlCommand.Parameters.Add("@DateLastWriteTime", SqlDbType.DateTime).Value = DBNull.Value;
            sqlCommand.Parameters.Add("@OriginalFileName", SqlDbType.VarChar).Value = string.Empty;
            sqlCommand.Parameters.Add("@FileExtension", SqlDbType.VarChar).Value = string.Empty;
            

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Exactly one affected row is success. A @DocumentID with no row gives zero and
            // therefore false.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        /// <summary>
        /// Insert_Document_Data
        /// </summary>
        /// <param name="documentDataParam"></param>
        /// <returns></returns>
        public bool Insert_Document_Data(IDADocumentData documentDataParam)
        {
            DADocumentData documentData = (DADocumentData)documentDataParam; 
            if (!documentData.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Data);
            // The content parameter added next uses AddWithValue, so its SQL type is inferred from
            // the runtime type of Document_Data instead of being declared.
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentData.X_Document_ID;
            
            // Text datatype so have to do in two steps
            sqlCommand.Parameters.AddWithValue("@DocumentData", documentData.Document_Data);
            sqlCommand.Parameters.Add("@DocumentType", SqlDbType.NVarChar, 128).Value = documentData.Document_Type;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // The insert goes through the engine's asynchronous execute path, and only a single
            // affected row counts as success.
            if (dataEngine.ExecuteNonQuery_Asynch(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        /// <summary>
        /// Update_Document_Data
        /// </summary>
        /// <param name="documentDataParam"></param>
        /// <returns></returns>
        public bool Update_Document_Data(IDADocumentData documentDataParam) 
        {
            DADocumentData documentData = (DADocumentData)documentDataParam; 
            // The update passes only the ID and the content. Unlike the insert, no @DocumentType
            // is sent.
            if (!documentData.IsValid_Update)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Data);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentData.X_Document_ID;
            // Text datatype so have to do in two steps
            sqlCommand.Parameters.AddWithValue("@DocumentData", documentData.Document_Data);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            
            // Runs on the same asynchronous path as the insert. A @DocumentID with no existing
            // data row gives zero rows and false.
            if (dataEngine.ExecuteNonQuery_Asynch(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }


        /// <summary>
        /// Insert_Blank_Document_Data
        /// </summary>
        /// <param name="documentID"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public bool Insert_Blank_Document_Data(long documentID, string extension) 
        {
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Insert_Blank_Document_Data);
            // No validity check is made in this method, so the ID is sent as given.
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            // extension must be non-null because ToLower is called on it. Lower-casing uses the
            // current culture and makes "PDF" and "pdf" store the same value.
            sqlCommand.Parameters.Add("@Extension", SqlDbType.NVarChar, 128).Value = extension.ToLower();

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }
        
        /// <summary>
        ///  Insert_Blank_Preview_Data
        /// </summary>
        /// <param name="documentID"></param>
        /// <returns></returns>
        public bool Insert_Blank_Preview_Data(long documentID) 
        {
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.Text_Insert_Blank_Preview_Data);
            // No validation runs here: any documentID is sent, and success depends only on exactly
            // one row being inserted.
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Zero affected rows, for example when the command inserts nothing for this ID,
            // returns false.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }
 

        /// <summary>
        /// Save_Document_Data_FromDisk
        /// </summary>
        /// <param name="documentID"></param>
        /// <param name="path"></param>
        /// <param name="bufferSize"></param>
        /// <returns></returns>
        public long Save_Document_Data_FromDisk(long documentID, string path, int bufferSize)
        {
            // Any exception from command setup or the copy is wrapped in InternalException with
            // Text_Update_Document_Data_Write. Callers therefore see one exception type, with the
            // original as the inner exception.
            try
            {
                // for write binary it copies in blocks (ie fast) from disk to sql server (returns number bytes copied as a check)
                // do the sql query
                SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Document_Data);
                // Only the document ID is set on the command. The content itself is streamed by
                // the engine from the file at path.
                sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

                DA_Data_Engine dataEngine = null;
                if (_transManager.GetTransaction() != null)
                    dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
                else
                    dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
                // bufferSize is handed to the engine unchanged. Callers can compare the returned
                // count with the file's length to confirm the whole file was written.
                return dataEngine.WriteVarBinaryToDB(path, sqlCommand, bufferSize);
            }
            catch (Exception ex)
            {
                // failed to insert new record so osmething in db is the problem
                throw new InternalException(Enum_Exception_ID.Text_Update_Document_Data_Write, ex);
            }
        }

        /// <summary>
        /// Insert_Document_Preview
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool Insert_Document_Preview(IDADocumentPreview arg)
        {
            DADocumentPreview documentPreview = (DADocumentPreview)arg; 
            // An invalid preview returns false before any command is built.
            if (!documentPreview.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Preview);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentPreview.X_Document_ID;
            // Preview content also uses AddWithValue, so its SQL type follows the runtime type of
            // Document_Preview_Data.
            sqlCommand.Parameters.AddWithValue("@DocumentPreviewData", documentPreview.Document_Preview_Data);
            
            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Uses the asynchronous execute path, and exactly one affected row counts as success.
            if (dataEngine.ExecuteNonQuery_Asynch(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        /// <summary>
        /// Update_Document_Preview
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool Update_Document_Preview(IDADocumentPreview arg)
        {
            DADocumentPreview documentPreview = (DADocumentPreview)arg; 
            // Mirrors the insert with the same two parameters, but is gated by IsValid_Update
            // instead of IsValid_Insert.
            if (!documentPreview.IsValid_Update)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Update_Document_Preview);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentPreview.X_Document_ID;
            sqlCommand.Parameters.AddWithValue("@DocumentPreviewData", documentPreview.Document_Preview_Data);

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // A @DocumentID with no existing preview row affects zero rows and returns false.
            if (dataEngine.ExecuteNonQuery_Asynch(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        /// <summary>
        /// Remove_Document_Preview_ByID
        /// </summary>
        /// <param name="documentID"></param>
        /// <returns></returns>
        public bool Remove_Document_Preview_ByID(long documentID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Insert_Document_Log
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool Insert_Document_Log(IDADocumentLog arg)
        {
            DADocumentLog documentLog = (DADocumentLog)arg; 
            // An invalid log entry returns false before any command is built.
            if (!documentLog.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Log);
            sqlCommand.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentLog.X_Document_ID;
            sqlCommand.Parameters.Add("@OperationType", SqlDbType.NVarChar, 50).Value = documentLog.X_Operation_Type;
            // The log date comes from the object rather than from the database, so the caller
            // decides the timestamp recorded.
            sqlCommand.Parameters.Add("@LogDate", SqlDbType.DateTime).Value = documentLog.X_Log_Date;
            sqlCommand.Parameters.Add("@LogUserID", SqlDbType.Int).Value = documentLog.X_Log_User_ID;
            sqlCommand.Parameters.Add("@LogUserDisplayName", SqlDbType.NVarChar, 500).Value = documentLog.X_Log_User_Display_Name;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Exactly one inserted log row counts as success.
            if (dataEngine.ExecuteNonQuery(sqlCommand) == 1)
            {
                return true;
            }
            else
            {
                // failed to insert new record so osmething in db is the problem
                return false;
            }
        }

        /// <summary>
        /// Insert_User_Log
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public bool Insert_User_Log(IDAUserLog arg)
        {
            DAUserLog userLog = (DAUserLog)arg; 
            // Validation is the only path that returns false from this method.
            if (!userLog.IsValid_Insert)
            {
                return false;
            }
            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_User_Log);
            sqlCommand.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userLog.X_User_ID;
            sqlCommand.Parameters.Add("@LogDateTime", SqlDbType.DateTime).Value = userLog.X_Log_DateTime;
            // X_Entity_ID and X_Entity_Type fill the @ObjectId and @ObjectType pair, so one log
            // row can refer to any kind of entity by an ID plus a type string.
            sqlCommand.Parameters.Add("@ObjectId", SqlDbType.Int).Value = userLog.X_Entity_ID;
            sqlCommand.Parameters.Add("@ObjectType", SqlDbType.VarChar, 50).Value = userLog.X_Entity_Type;
            sqlCommand.Parameters.Add("@OperationType", SqlDbType.VarChar, 50).Value = userLog.X_Operation_Type;
            sqlCommand.Parameters.Add("@ValueFrom", SqlDbType.VarChar, 255).Value = userLog.X_Value_From;
            sqlCommand.Parameters.Add("@ValueTo", SqlDbType.VarChar, 255).Value = userLog.X_Value_To;
            sqlCommand.Parameters.Add("@Details", SqlDbType.VarChar, 5000).Value = userLog.X_Details;

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The affected-row count from this call is discarded. Once IsValid_Insert passes, the
            // method returns true, and only an exception from the engine stops it.
            dataEngine.ExecuteNonQuery(sqlCommand);
            
            return true;
        }
        #endregion

        #region PropertyType

        /// <summary>
        /// Insert_Document_Property_Type
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="parentPropertyTypeId"></param>
        /// <returns></returns> 
        public bool Insert_Document_Property_Type(IDADocumentPropertyType arg, short? parentPropertyTypeId)
        {
            // Cast to the concrete DADocumentPropertyType. The new type's ID is written back onto
            // this object after the insert.
            DADocumentPropertyType documentPropertyType = (DADocumentPropertyType)arg;

            // An invalid property type returns false before any command is built.
            if (!documentPropertyType.IsValid_Insert) return false;

            // do the sql query
            SqlCommand sqlCommand = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Property_Type);
            sqlCommand.Parameters.Add("@TypeSystemName", SqlDbType.NVarChar, 200).Value = documentPropertyType.X_Type_System_Name;
            sqlCommand.Parameters.Add("@TypeDisplayName", SqlDbType.NVarChar, 200).Value = documentPropertyType.X_Type_Display_Name;
            sqlCommand.Parameters.Add("@TypeDescription", SqlDbType.NVarChar, 500).Value = documentPropertyType.X_Type_Description;
            sqlCommand.Parameters.Add("@TypeDataType", SqlDbType.NVarChar, 50).Value = documentPropertyType.X_Type_Data_Type;
            sqlCommand.Parameters.Add("@TypeFormatString", SqlDbType.NVarChar, 200).Value = documentPropertyType.X_Type_Format_String;
            sqlCommand.Parameters.Add("@TypeOrderType", SqlDbType.NVarChar, 50).Value = documentPropertyType.X_Type_Order_Type;
            sqlCommand.Parameters.Add("@TypeStatic", SqlDbType.Bit).Value = documentPropertyType.X_Type_Static;
            sqlCommand.Parameters.Add("@TypeOrdering", SqlDbType.Int).Value = documentPropertyType.X_Type_Ordering;

            // A parent ID forces the category to SubProperty and links the new type to that
            // parent, overriding X_Type_Category_ID. For example, parentPropertyTypeId = 12 sends
            // the SubProperty enum value as @TypeCategoryID and 12 as the parent. Without a
            // parent, the object's own category is used and @ParentTypeIdForDetailTypes is not
            // sent at all.
            if (parentPropertyTypeId.HasValue)
            {
                sqlCommand.Parameters.Add("@TypeCategoryID", SqlDbType.TinyInt).Value = (int)PropCategoryEnums.EnumSearchPropertyCategory.SubProperty;
                sqlCommand.Parameters.Add("@ParentTypeIdForDetailTypes", SqlDbType.SmallInt).Value = parentPropertyTypeId;
            }
            else
            {
                sqlCommand.Parameters.Add("@TypeCategoryID", SqlDbType.TinyInt).Value = documentPropertyType.X_Type_Category_ID;
            }

            // The casing parameter is sent only when X_TextCasingEnumId is above zero. Zero or
            // below leaves it out of the command entirely.
            if (documentPropertyType.X_TextCasingEnumId > 0)
            {
                sqlCommand.Parameters.Add("@TextCasingEnumId", SqlDbType.TinyInt).Value = documentPropertyType.X_TextCasingEnumId;
            }

            // The colour parameter is added only when the colour text is non-blank. Null, empty or
            // whitespace-only text leaves it out.
            if (!string.IsNullOrWhiteSpace(documentPropertyType.TextColour))
            {
                sqlCommand.Parameters.Add("@TextColour", SqlDbType.VarChar, 50).Value = documentPropertyType.X_TextColour;
            }

            DA_Data_Engine dataEngine = null;
            if (_transManager.GetTransaction() != null)
            {
                dataEngine = new DA_Data_Engine(_transManager.GetTransaction());
            }
            else
            {
                dataEngine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            }

            // The insert returns the new 16-bit type ID, which is stored on X_Type_ID.
            documentPropertyType.X_Type_ID = (SqlInt16)dataEngine.RunGetReturnInt16ValueInsert(sqlCommand);

            // The boolean result is whether that stored ID passes DA_Utility's return-value check;
            // it is not a row count.
            return DA_Utility.IsValid_ReturnValue_SqlInt32(documentPropertyType.X_Type_ID);
        }
        #endregion

        #endregion
        #endregion

    }
}
