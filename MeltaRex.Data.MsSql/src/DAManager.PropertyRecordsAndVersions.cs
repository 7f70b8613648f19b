/*
 * Reads and writes document property values, document-to-property links, document version
 * relationships, document group trees and user-log rows in SQL Server. Most methods take a
 * prepared command from DA_Data_Access_Command.Get_Command, add typed parameters and run it
 * through a DA_Data_Engine. That engine is bound to the active transaction from _transManager when
 * there is one, and otherwise to _Connection_String with _Command_Timeout_Seconds. Single-record
 * readers map only the first row and return null for a null reader, no rows or a record that fails
 * its validity check. Several writes reject non-positive IDs before touching the database, while
 * the bulk insert drives the shared _Connection directly.
 */
using System;
using System.Collections.Generic;
using MeltaRex.DataInterface.Managers;
using System.Data.SqlClient;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;
using System.Data;
using System.Data.SqlTypes;

namespace MeltaRex.Data.MsSql {
	public partial class DAManager : IDAManager {

        /// <summary>
        /// Looks up a property value and its type by type ID and display name, returning the first
        /// matching row mapped by ReadPropValueAndType, or null when nothing usable comes back.
        /// </summary>
        public IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDisplayName(int typeID, string valueDisplayName)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDisplayName);
            command.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            // The explicit size of 400 limits what is sent, so a longer display name is truncated
            // to its first 400 characters before the lookup runs.
            command.Parameters.Add("@ValueDisplayName", SqlDbType.NVarChar, 400).Value = valueDisplayName;

            // When a transaction is open, the engine joins it, so this read sees writes made
            // earlier in that same transaction; otherwise the engine is built from the connection
            // string and command timeout.
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            // The using block disposes the reader on every exit path, including the early returns
            // below.
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                // A null reader is handled like an empty result, so callers get null in both cases
                // and cannot tell them apart.
                if (dataReader == null)
                {
                    return null;
                }

                // Only the first row is consumed; if the command returns several matches, the rest
                // are ignored.
                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                // Mapping must happen while the reader is still positioned on that first row,
                // which is why it comes before Close.
                DADocumentPropertyValueAndType entityToReturn = ReadPropValueAndType(dataReader);

                dataReader.Close();

                // A null mapping falls through to the final return null after the reader has been
                // disposed.
                if (entityToReturn != null)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Same flow as the display-name lookup, keyed only by the value ID.
        /// </summary>
        public IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ById(int valueId)
        {
            var command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ById);
            command.Parameters.Add("@ValueId", SqlDbType.Int).Value = valueId;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentPropertyValueAndType entityToReturn = ReadPropValueAndType(dataReader);

                dataReader.Close();

                if (entityToReturn != null)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds a property value of the given type by its date-time, returning the first mapped
        /// row or null.
        /// </summary>
        public IDADocumentPropertyValueAndType Read_Document_Property_Value_And_Type_ByDateTime(int typeID, DateTime? dateTime)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Property_Value_And_Type_ByDateTime);
            command.Parameters.Add("@TypeID", SqlDbType.Int).Value = typeID;
            command.Parameters.Add("@DateTime", SqlDbType.DateTime);
            // ADO.NET treats a parameter whose Value is null as not supplied, so a missing date
            // must be set to DBNull.Value to reach the command as SQL NULL.
            if (!dateTime.HasValue)
            {
                command.Parameters["@DateTime"].Value = DBNull.Value;
            }
            else
            {
                // Boxing a nullable that has a value stores the plain DateTime in the parameter.
                command.Parameters["@DateTime"].Value = dateTime;
            }

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentPropertyValueAndType entityToReturn = ReadPropValueAndType(dataReader);

                dataReader.Close();

                if (entityToReturn != null)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes one property value by ID. IDs of zero or below return false without a query;
        /// otherwise the method returns true once the command runs, whether or not a row matched,
        /// because the affected count is ignored.
        /// </summary>
        public bool Delete_Document_Property_Value(long valueID)
        {
            if (valueID <= 0)
                return false;

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Property_Value);
            command.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueID;
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
            {
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            }
            else
            {
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            }

            // There is no try block, so any database error propagates to the caller as an
            // exception rather than as a false result.
            engine.ExecuteNonQuery(command);

            return true;
        }
        
        /// <summary>
        /// Links a document to a property value. Both IDs must be positive or the method returns
        /// false without a query; after that, true only means the insert ran without throwing.
        /// </summary>
        public bool Insert_Document_Property_Record(long documentID, long valueID)
        {
            if (documentID <= 0 || valueID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Property_Record);
            // documentID is a long but goes out as Int, so it must fit in a 32-bit integer when
            // the command executes.
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            command.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            engine.ExecuteNonQuery(command);

            return true;
        }

        /// <summary>
        /// Bulk-copies rows from dataTablePropertyRecord into Document.Document_Property_Record,
        /// mapping only the Document_ID and Property_Value_ID columns. The table must contain
        /// columns with those names, and any other columns it holds are not copied.
        /// </summary>
        public void BulkInsert_Document_Property_Record(DataTable dataTablePropertyRecord)
        {
            SqlBulkCopy sbc = null;
            // Inside a transaction, the copy enlists in it on the shared _Connection and takes a
            // table lock for the duration; outside one, it uses the same connection with default
            // options.
            if (_transManager.GetTransaction() != null)
            {
                sbc = new SqlBulkCopy(_Connection,  SqlBulkCopyOptions.TableLock, _transManager.GetTransaction());
            }
            else
            {
                // Even without a transaction the copy uses _Connection rather than the connection
                // string, which is why the connection is opened and closed explicitly below.
                sbc = new SqlBulkCopy(_Connection);
            }

            // The bulk copy timeout follows the same seconds setting used by the command-based
            // methods.
            sbc.BulkCopyTimeout = _Command_Timeout_Seconds;
            sbc.DestinationTableName = "Document.Document_Property_Record";
            sbc.ColumnMappings.Add("Document_ID", "Document_ID");
            sbc.ColumnMappings.Add("Property_Value_ID", "Property_Value_ID");

            try
            {
                // SqlBulkCopy built on an existing SqlConnection needs that connection open before
                // WriteToServer, so it is opened first.
                DA_Data_Engine.OpenConnection(_Connection);
                sbc.WriteToServer(dataTablePropertyRecord);
            }
            finally
            {
                // Closing in finally releases the bulk copy even when WriteToServer throws; the
                // exception still reaches the caller.
                sbc.Close();
                if (_transManager.GetTransaction() == null) //we only close the connection if its not being used as part of a transaction
                {
                    DA_Data_Engine.CloseConnection(_Connection);
                }
            }
        }

        /// <summary>
        /// Same guard and parameters as Insert_Document_Property_Record but runs the save command;
        /// true means only that the command executed.
        /// </summary>
        public bool Save_Document_Property_Record(long documentID, long valueID)
        {
            if (documentID <= 0 || valueID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Save_Document_Property_Record);
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            command.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);

            return true;
        }

        /// <summary>
        /// Runs the create-view command for a type and tree. Non-positive IDs make it return
        /// silently with no feedback, and viewName is passed through unchecked.
        /// </summary>
        public void Create_Property_View(string viewName, int typeID, int treeID)
        {
            if (typeID <= 0 || treeID <= 0)
            {
                return;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Create_Property_View);
            // VarChar without a size lets ADO.NET infer the length from the value.
            command.Parameters.Add("@ViewName", SqlDbType.VarChar).Value = viewName;
            // The TinyInt and SmallInt parameter types limit treeID to 255 and typeID to 32767;
            // larger values fail when the command executes.
            command.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            command.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = typeID;
            
            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Guards only treeID and typeID; userID is sent unchecked as a SmallInt. Returns true once
        /// the command has run.
        /// </summary>
        public bool Insert_Document_Group_Nodes_For_Property_Text_View(int treeID, int typeID, int userID)
        {
            if (treeID <= 0 || typeID <= 0)
            {
                return false;
            }
            
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Group_Nodes_For_Property_Text_View);
            command.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;
            command.Parameters.Add("@TypeID", SqlDbType.SmallInt).Value = typeID;
            command.Parameters.Add("@UserID", SqlDbType.SmallInt).Value = userID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            engine.ExecuteNonQuery(command);

            return true;
        }

        /// <summary>
        /// Unlinks one document from one property value, after the same positive-ID guard as the
        /// insert.
        /// </summary>
        public bool Delete_Document_Property_Record(long documentID, long valueID)
        {
            if (documentID <= 0 || valueID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Property_Record);
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            command.Parameters.Add("@ValueID", SqlDbType.BigInt).Value = valueID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            // Success requires exactly one affected row: zero rows (nothing matched) or more than
            // one both return false.
            if (engine.ExecuteNonQuery(command) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes a document's property links for the given staticType. Only documentID is
        /// guarded, and true is returned whatever the affected row count.
        /// </summary>
        public bool Delete_All_Document_Property_Record(long documentID, int staticType)
        {
            if (documentID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_All_Document_Property_Record);
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            command.Parameters.Add("@StaticType", SqlDbType.Int).Value = staticType;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            engine.ExecuteNonQuery(command);

            return true;
        }

        /// <summary>
        /// Same as the staticType variant, but the delete is filtered by typeId instead.
        /// </summary>
        public bool Delete_All_Document_Property_Record_ByTypeId(long documentID, int typeId)
        {
            if (documentID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_All_Document_Property_Record_ByTypeId);
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;
            command.Parameters.Add("@TypeId", SqlDbType.Int).Value = typeId;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);  
            engine.ExecuteNonQuery(command);

            return true;
        }  

        /// <summary>
        /// Reads the version relationship row for one document. Each column is read with a Null
        /// default, and IsValid_Read decides whether the object or null is returned.
        /// </summary>
        public IDADocumentVersionRelationship Select_Document_Version_Relationship_ByID(long documentID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_ByID);

            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentVersionRelationship entityToReturn = new DADocumentVersionRelationship();

                entityToReturn.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Document_ID", SqlInt32.Null);
                // Document_Version is read as a 16-bit value, so versions here are whole numbers
                // in SmallInt range.
                entityToReturn.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Document_Version", SqlInt16.Null);
                entityToReturn.X_Parent_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Parent_Document_ID", SqlInt32.Null);
                entityToReturn.X_Initial_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Initial_Document_ID", SqlInt32.Null);
                entityToReturn.X_Document_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Document_Type", System.Data.SqlTypes.SqlString.Null);

                dataReader.Close();

                // When the mapped row fails IsValid_Read, execution leaves the using block and
                // reaches return null.
                if (entityToReturn.IsValid_Read)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps the row returned by the latest-version command exactly as the by-ID read does.
        /// </summary>
        public IDADocumentVersionRelationship Select_Document_Version_Relationship_LatestVersion_ByID(long documentID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_LatestVersion_ByID);

            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds); 
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentVersionRelationship entityToReturn = new DADocumentVersionRelationship();

                entityToReturn.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Document_ID", SqlInt32.Null);
                entityToReturn.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Document_Version", SqlInt16.Null);
                entityToReturn.X_Parent_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Parent_Document_ID", SqlInt32.Null);
                entityToReturn.X_Initial_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Initial_Document_ID", SqlInt32.Null);
                entityToReturn.X_Document_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Document_Type", System.Data.SqlTypes.SqlString.Null);

                dataReader.Close();

                if (entityToReturn.IsValid_Read)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns every valid version relationship row for a document. The result is null only
        /// when the reader is null; no rows gives an empty list, and rows that fail IsValid_Read
        /// are skipped without ending the loop.
        /// </summary>
        public List<IDADocumentVersionRelationship> Select_Document_Version_Relationship_List_ByID(long documentID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_List_ByID);

            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

			DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds); 
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                List<IDADocumentVersionRelationship> entitiesToReturn = new List<IDADocumentVersionRelationship>();

                // engine.Read drives the loop, and each iteration builds a fresh object so that
                // list entries never share state.
                while (engine.Read(dataReader))
                {
                    DADocumentVersionRelationship entityToReturnItem = new DADocumentVersionRelationship();

                    entityToReturnItem.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Document_ID", SqlInt32.Null);
                    entityToReturnItem.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Document_Version", SqlInt16.Null);
                    entityToReturnItem.X_Parent_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Parent_Document_ID", SqlInt32.Null);
                    entityToReturnItem.X_Initial_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Initial_Document_ID", SqlInt32.Null);
                    entityToReturnItem.X_Document_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Document_Type", System.Data.SqlTypes.SqlString.Null);

                    if (entityToReturnItem.IsValid_Read)
                    {
                        entitiesToReturn.Add(entityToReturnItem);
                    }
                }

                dataReader.Close();
                return entitiesToReturn;
            }
        }

        /// <summary>
        /// Finds the relationship matching a version number, an initial document ID and a document
        /// type, returning the first valid row or null.
        /// </summary>
        public IDADocumentVersionRelationship Select_Document_Version_Relationship_ByVersion(double documentVersion, long initialID, string documentType)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Version_Relationship_ByVersion);

            // The double is sent in a SmallInt parameter, matching the 16-bit Document_Version
            // column that is read back below.
            command.Parameters.Add("@DocumentVersion", SqlDbType.SmallInt).Value = documentVersion;
            command.Parameters.Add("@InitialDocumentID", SqlDbType.Int).Value = initialID;
            command.Parameters.Add("@DocumentType", SqlDbType.NVarChar, 50).Value = documentType;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);
            
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentVersionRelationship entityToReturn = new DADocumentVersionRelationship();

                entityToReturn.X_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Document_ID", SqlInt32.Null);
                entityToReturn.X_Document_Version = DA_Utility.GetSqlInt16FromDataReader(dataReader, "Document_Version", SqlInt16.Null);
                entityToReturn.X_Parent_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Parent_Document_ID", SqlInt32.Null);
                entityToReturn.X_Initial_Document_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Initial_Document_ID", SqlInt32.Null);
                entityToReturn.X_Document_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Document_Type", System.Data.SqlTypes.SqlString.Null);

                dataReader.Close();

                if (entityToReturn.IsValid_Read)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Records a new document as the next version, using the given increment. None of the IDs
        /// are checked before the command runs, and true is returned only when exactly one row is
        /// affected.
        /// </summary>
        public bool Insert_Document_Version_Relationship_NextVersion(long newDocID, string newDocType, float incrementAmount, long initalDocID)
        {            
			SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship_NextVersion);

            command.Parameters.Add("@NewDocumentID", SqlDbType.Int).Value = newDocID;
            command.Parameters.Add("@NewDocumentType", SqlDbType.NVarChar, 50).Value = newDocType;
            command.Parameters.Add("@IncrementAmount", SqlDbType.SmallInt).Value = incrementAmount;
            command.Parameters.Add("@InitalDocumentID", SqlDbType.Int).Value = initalDocID; 

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (engine.ExecuteNonQuery(command) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same shape as the next-version insert but supplies an explicit version value; true only
        /// for exactly one affected row.
        /// </summary>
        public bool Insert_Document_Version_Relationship_SetVersion(long newDocID, string newDocType, float setVersion, long initalDocID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Insert_Document_Version_Relationship_SetVersion);

            command.Parameters.Add("@NewDocumentID", SqlDbType.Int).Value = newDocID;
            command.Parameters.Add("@NewDocumentType", SqlDbType.NVarChar, 50).Value = newDocType;
            command.Parameters.Add("@SetVersion", SqlDbType.NVarChar, 50).Value = setVersion;
            command.Parameters.Add("@InitalDocumentID", SqlDbType.Int).Value = initalDocID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds);

            if (engine.ExecuteNonQuery(command) == 1)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Reads one group tree by ID and returns null if nothing matches or the mapped tree fails
        /// IsValid_Read.
        /// </summary>
        public IDADocumentGroupTree Select_Document_Group_Tree_ByID(int treeID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Select_Document_Group_Tree);
            command.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds); 
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DADocumentGroupTree entityToReturn = new DADocumentGroupTree();

                // Tree_ID comes back as a byte, matching the TinyInt parameter used to look it up.
                entityToReturn.X_Tree_ID = DA_Utility.GetSqlByteFromDataReader(dataReader, "Tree_ID", SqlByte.Null);
                entityToReturn.X_Tree_System_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Tree_System_Name", System.Data.SqlTypes.SqlString.Null);
                entityToReturn.X_Tree_Display_Name = DA_Utility.GetSqlStringFromDataReader(dataReader, "Tree_Display_Name", System.Data.SqlTypes.SqlString.Null);

                dataReader.Close();

                if (entityToReturn.IsValid_Read)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the user-log row returned by the last-deleted command for a document and maps its
        /// seven columns, returning null for no row or an invalid entry.
        /// </summary>
        public IDAUserLog Read_User_Log_Document_Last_Deleted_ByDocumentID(long documentID)
        {
            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Read_User_Log_Document_Last_Deleted_ByDocumentID);
            command.Parameters.Add("@DocumentID", SqlDbType.Int).Value = documentID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds); 
            using (SqlDataReader dataReader = engine.Read_Record_Item(command))
            {
                if (dataReader == null)
                {
                    return null;
                }

                if (!dataReader.Read())
                {
                    dataReader.Close();
                    return null;
                }

                DAUserLog entityToReturn = new DAUserLog();

                entityToReturn.X_Entity_ID = DA_Utility.GetSqlInt32FromDataReader(dataReader, "Entity_ID", SqlInt32.Null);
                entityToReturn.X_Entity_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Entity_Type", System.Data.SqlTypes.SqlString.Null);
                // Log_DateTime is given SqlDateTime.MinValue as its default instead of Null,
                // unlike every other column read here.
                entityToReturn.X_Log_DateTime = DA_Utility.GetSqlDateTimeFromDataReader(dataReader, "Log_DateTime", System.Data.SqlTypes.SqlDateTime.MinValue);
                entityToReturn.X_Operation_Type = DA_Utility.GetSqlStringFromDataReader(dataReader, "Operation_Type", System.Data.SqlTypes.SqlString.Null);
                entityToReturn.X_User_ID = DA_Utility.GetSqlInt16FromDataReader(dataReader, "User_ID", SqlInt16.Null);
                entityToReturn.X_Value_From = DA_Utility.GetSqlStringFromDataReader(dataReader, "Value_From", System.Data.SqlTypes.SqlString.Null);
                entityToReturn.X_Value_To = DA_Utility.GetSqlStringFromDataReader(dataReader, "Value_To", System.Data.SqlTypes.SqlString.Null);

                dataReader.Close();

                if (entityToReturn.IsValid_Read)
                {
                    return entityToReturn;
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes a group tree. Non-positive IDs return false without a query, and success
        /// requires exactly one affected row.
        /// </summary>
        public bool Delete_Document_Group_Tree(int treeID)
        {
            if (treeID <= 0)
            {
                return false;
            }

            SqlCommand command = DA_Data_Access_Command.Get_Command(DA_Data_Access_Command.DA_E_DataAccessCommand.IO_Delete_Document_Group_Tree);
            command.Parameters.Add("@TreeID", SqlDbType.TinyInt).Value = treeID;

            DA_Data_Engine engine = null;
            if (_transManager.GetTransaction() != null)
                engine = new DA_Data_Engine(_transManager.GetTransaction());
            else
                engine = new DA_Data_Engine(_Connection_String, _Command_Timeout_Seconds); 
            if (engine.ExecuteNonQuery(command) == 1)
            {
                return true;
            }
            
            return false;
        }


    }
}
