/*
 * Maps the document-data entity onto SQL Server calls for delete, find, read, paged read, bulk
 * insert, insert and update. Every method follows the same path: build a command through
 * StoredProcedureProvider, add parameters, raise OnDataRequesting, run it on the
 * TransactionManager when one is given and otherwise directly on the database, then raise
 * OnDataRequested. Reads turn rows into entities through DocumentDataProviderBaseCore.Fill. Where
 * the command returns a second result set, its first integer becomes the total count. Writes copy
 * server-generated values back onto the entity and call AcceptChanges, so the entity state only
 * changes after the command has run.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using System.Data.SqlClient;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the generated Data Access Layer ProviderBase For the DocumentData business entity.
	/// </summary>
	public abstract class SqlDocumentDataProviderBase : MeltaRex.NetTiers.Data.Bases.DocumentDataProviderBase
	{
		#region Fields
			
		/// <summary>
		/// Each method builds a new SqlDatabase from this string. BulkInsert also opens its own
		/// connection with it when there is no open transaction, so it has to be set before any
		/// data call.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Passed to every GetCommandWrapper call except the filter-collection Find, where it picks
		/// between a stored procedure and a text command of the same name.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
	
		#endregion
		
		#region Contructors
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public SqlDocumentDataProviderBase() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the class when 
		/// being inherited by the <see cref="DynamicDataProvider" /> generated class.
		/// </summary>
		public SqlDocumentDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			// The parameterless constructor leaves all three fields unset, so callers that use it
			// must set the properties before any data call.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Gets or sets the connectionString.
		/// </summary>
		/// <value>The connectionString.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		/// <summary>
		/// Gets or sets the UseStoredProcedure.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		/// <summary>
		/// Gets or sets the providerInvariantName.
		/// </summary>
		/// <value>The providerInvariantName.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion		
		
		#region Delete Methods
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		///<remarks>
		/// Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="_documentId">. Primary Key.</param>
		/// <remarks>This methods support the Transaction concept</remarks>
		public override bool Delete(TransactionManager transactionManager, long _documentId, byte[] _timestamp)
		{
			// The timestamp is sent together with the key, so the delete is tied to the row
			// version the caller last read.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", System.Data.DbType.Int64, _documentId);
			database.AddInParameter(commandWrapper, "@Timestamp", System.Data.DbType.Binary, _timestamp);
			// Subscribers see the command after its parameters are added and before it runs, so
			// they can inspect or change it.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			
				
			// Execute command
			if (transactionManager != null)
			{
				// Running through the manager keeps the delete inside the caller's transaction.
				// Without a manager it commits on its own.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is dropped before the row count is checked, so the cached entity is
			// released even when the delete then throws a concurrency error.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Stop tracking the deleted entity
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentData), _documentId);
				EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Check concurrency
			if (results == 0)
			{
				// Zero affected rows means no row matched both the key and the timestamp, so it is
				// reported as a concurrency conflict rather than a missing row. OnDataRequested
				// has already been raised at this point.
				throw new DBConcurrencyException("The record has been modified by an other user. Please reload the instance before deleting.");
			}
			
			commandWrapper = null;
			// A zero count has already thrown, so this only returns when at least one row was
			// affected.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods

		#region Find Methods
			
		/// <summary>
		/// Gets a TList&lt;DocumentData&gt; class.
		/// </summary>
		/// <remarks>
		/// Using this Stored Procedure As a search. 
		/// </remarks>
        /// <remarks>This methods support the Transaction concept.</remarks>
		/// <returns>A TList&lt;DocumentData&gt; class.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentData> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the clause is rejected for containing a semicolon or when the command
			// returns no count result set.
			count = -1;
			
			// A clause containing ';' returns an empty list without touching the database.
			if (whereClause.IndexOf(";") > -1 )
			return new TList<DocumentData>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			
			// A single upper-case " OR " anywhere switches the whole search to OR mode, so a
			// clause that mixes AND and OR is run with OR throughout.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// All five filters start as DBNull, and only the columns named in the clause get a
			// value below.
			database.AddInParameter(commandWrapper, "@DocumentId", System.Data.DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentData", System.Data.DbType.Binary, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentType", System.Data.DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Timestamp", System.Data.DbType.Binary, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentDataGuid", System.Data.DbType.Guid, DBNull.Value);
			
			// Both replacements are case-sensitive and run before lowercasing, so only upper-case
			// " AND " and " OR " split the clause into terms.
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");
			
			// Lowercasing applies to values as well as column names, so 'PDF' is sent as "pdf".
			string [] parameters = whereClause.ToLower().Split('|');
			char [] paramValueDelimiter = { '=' };
			char [] charDelimiter = { '\'' };
			// Every term has to name one of the five columns. Any other term, including an empty
			// one from a trailing separator, throws ArgumentException after the command has been
			// built.
			foreach(string parameter in parameters)
			{
				// The required trailing space or '=' keeps "document_data_guid = x" from matching
				// the shorter "document_data" prefix, and Remove strips exactly the length of the
				// column name.
				if (parameter.Trim().StartsWith("document_id ") || parameter.Trim().StartsWith("document_id="))
				{
					// Trace of "document_id = 5": removing the 11-character name gives " = 5",
					// Trim gives "= 5", TrimStart('=') gives " 5", Trim gives "5", and stripping
					// single quotes leaves "5". The same chain also turns "document_type='pdf'"
					// into "pdf".
					database.SetParameterValue(commandWrapper, "@DocumentId", parameter.Trim().Remove(0, 11).Trim().TrimStart(paramValueDelimiter).Trim().Trim(charDelimiter));
					continue;
				}
				else
				if (parameter.Trim().StartsWith("document_data ") || parameter.Trim().StartsWith("document_data="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentData", parameter.Trim().Remove(0, 13).Trim().TrimStart(paramValueDelimiter).Trim().Trim(charDelimiter));
					continue;
				}
				else
				if (parameter.Trim().StartsWith("document_type ") || parameter.Trim().StartsWith("document_type="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentType", parameter.Trim().Remove(0, 13).Trim().TrimStart(paramValueDelimiter).Trim().Trim(charDelimiter));
					continue;
				}
				else
				if (parameter.Trim().StartsWith("timestamp ") || parameter.Trim().StartsWith("timestamp="))
				{
					database.SetParameterValue(commandWrapper, "@Timestamp", parameter.Trim().Remove(0, 9).Trim().TrimStart(paramValueDelimiter).Trim().Trim(charDelimiter));
					continue;
				}
				else
				if (parameter.Trim().StartsWith("document_data_guid ") || parameter.Trim().StartsWith("document_data_guid="))
				{
					// The text is parsed into a Guid before binding, so a malformed value throws
					// FormatException here.
					database.SetParameterValue(commandWrapper, "@DocumentDataGuid", new Guid(parameter.Trim().Remove(0, 18).Trim().TrimStart(paramValueDelimiter).Trim().Trim(charDelimiter)));
					continue;
				}
				else
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
			}
			
			IDataReader reader = null;
			TList<DocumentData> rows = new TList<DocumentData>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				
				
				// The command has no paging parameters, so start and pageLength are handed to Fill
				// to pick the window from the rows returned.
				DocumentDataProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// fill count variable
				if( reader.NextResult() )
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// Raised only after a successful read. An exception skips it, but the finally
				// block still closes the reader.
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
        /// <summary>
        /// Gets rows from the datasource based on the parameters in the _parameters param.
        /// </summary>
        /// <remarks>This methods support the Transaction concept.</remarks>
        /// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentData objects.</returns>
        /// <remarks>
        /// This method does string concatenation to build the where
		/// clause. It uses the IFilterParameterCollection to do this.
        /// </remarks>
                public override MeltaRex.NetTiers.Entities.TList<DocumentData> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null collection becomes an empty one, which builds the command with no filter
			// parameters.
			SqlFilterParameterCollection sqlParams = null;
			if (parameters == null)
			{
				sqlParams = new SqlFilterParameterCollection();
			}
			else
			{
				sqlParams = parameters.GetParameters();
			}	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Filters, ordering and paging are all baked into the command here, and
			// _useStoredProcedure is not consulted.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Find_Dynamic", typeof(DocumentDataColumn), sqlParams, orderBy, start, pageLength);
			// Each filter is added under its own name and type, matching the placeholders
			// GetCommandWrapper placed in the command.
			for (int i=0; i<sqlParams.Count; i++)
			{
				SqlFilterParameter param = sqlParams[i];
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
			TList<DocumentData> rows = new TList<DocumentData>();			
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging already happened in the command, so every returned row is kept. The count
				// defaults to the rows read and is replaced by the second result set when one
				// exists.
				DocumentDataProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if( reader.NextResult() )
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}
			
		#endregion Find Methods

		#region Get Methods
	
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
        /// <remarks>This methods support the Transaction concept.</remarks>
		public override TList<DocumentData> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The command takes no parameters, so the full list comes back and start and
			// pageLength only act in Fill.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<DocumentData> records = new TList<DocumentData>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", records));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DocumentDataProviderBaseCore.Fill(reader, records, start, pageLength);
				
				// Get total count
				count = -1;
				// Both conditions must hold. Without a second result set carrying a row, the count
				// remains -1.
				if( reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return records;
		}
			
		/// <summary>
		/// Gets a page of rows from the datasource.
		/// </summary>
        /// <remarks>This methods support the Transaction concept.</remarks>
		/// <remarks>
        /// Gets rows from the datasource based on the WhereClause, OrderBy parameters.
        /// </remarks>
        /// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentData objects.</returns>
		public override TList<DocumentData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_GetPaged", _useStoredProcedure);
			// Only text commands are rewritten: each occurrence of SqlUtil.PAGE_INDEX gets a
			// suffix of the first 8 hex digits of a new Guid, giving every call its own distinct
			// name for that token.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			// The where and order-by strings go to the server as parameters, and start is passed
			// as the page index rather than a row offset.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<DocumentData> records = new TList<DocumentData>();
			try
			{	
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", records));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				
				// The server returns just the requested page, so Fill reads from offset 0 without
				// limit. The count starts as the page size and is replaced by the total when a
				// second result set arrives.
				DocumentDataProviderBaseCore.Fill(reader, records, 0, int.MaxValue);
				
				// fill out count
				count = records.Count;
				if( reader.NextResult() )
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", records));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return records;
		}
	
		/// <summary>
		/// 	Gets rows from the datasource based on the DocumentId index.
		/// </summary>
		/// <remarks>This methods support the Transaction concept.</remarks>
		/// <param name="_documentId"></param>
		public override MeltaRex.NetTiers.Entities.DocumentData GetByDocumentId(TransactionManager transactionManager, long _documentId, int start, int pageLength, out int count)
		{
		    SqlDatabase database = new SqlDatabase(_connectionString);
			// Looks up by the DocumentId index and returns a single entity rather than a list.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_GetByDocumentId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", System.Data.DbType.Int64, _documentId);
			
			IDataReader reader = null;
			TList<DocumentData> records = new TList<DocumentData>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentId", records));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength still bound the rows Fill keeps, so a window that skips the
				// match makes the method return null.
				DocumentDataProviderBaseCore.Fill(reader, records, start, pageLength);
				
				// Get total count
				count = -1;
				if( reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentId", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Return all records
			if (records.Count == 1)
			{
				// Exactly one row is the unique entity, no row gives null, and more than one
				// throws DataException.
				return records[0];
			}
			else if (records.Count == 0)
			{
				return null;
			}
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the DocumentDataGuid index.
		/// </summary>
		/// <remarks>This methods support the Transaction concept.</remarks>
		/// <param name="_documentDataGuid"></param>
		public override MeltaRex.NetTiers.Entities.DocumentData GetByDocumentDataGuid(TransactionManager transactionManager, System.Guid _documentDataGuid, int start, int pageLength, out int count)
		{
		    SqlDatabase database = new SqlDatabase(_connectionString);
			// Same flow as GetByDocumentId, keyed on the Guid column: null for no match and
			// DataException for several.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_GetByDocumentDataGuid", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentDataGuid", System.Data.DbType.Guid, _documentDataGuid);
			
			IDataReader reader = null;
			TList<DocumentData> records = new TList<DocumentData>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentDataGuid", records));
				// Execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DocumentDataProviderBaseCore.Fill(reader, records, start, pageLength);
				
				// Get total count
				count = -1;
				if( reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentDataGuid", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Return all records
			if (records.Count == 1)
			{
				// Exactly one row is returned as the entity, and zero or several are handled the
				// same way as in GetByDocumentId.
				return records[0];
			}
			else if (records.Count == 0)
			{
				return null;
			}
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
						
	
		#endregion Get Methods
		
		#region BulkInsert Method
        /// <summary>
		/// The SqlBulkCopy class lets you write managed code solutions that provide similar functionality. 
		/// There are other ways to load data into a SQL Server table (INSERT statements, for example), 
		/// but SqlBulkCopy offers a significant performance advantage over them. 
		/// The SqlBulkCopy class can be used to write data only to SQL Server tables. 
		/// However, the data source is not limited to SQL Server; any data source can be used, 
		/// as long as the data can be loaded to a DataTable instance or read with a IDataReader instance.
		/// </summary>
		/// <param name="transactionManager">The TransactionManager object to be used</param> 
		/// <param name="entities">The TList of DocumentData objects to be saved.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentData> entities)
		{
			#region Declarations
			SqlBulkCopy bulkCopy = null;			
			#endregion
			
			#region Init BulkCopy
			// Inside an open transaction the copy reuses that transaction's connection and
			// transaction, so the inserted rows commit or roll back with the caller's work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy, so
				// violating rows fail the write.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);     	
			}
			else
			{
				// Without an open transaction the copy opens its own connection, and its rows are
				// not covered by any caller transaction.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);    				
			}
			
			// set the destination table name
			bulkCopy.BulkCopyTimeout = 360;
			// The timeout set just above is in seconds, so a copy may run up to six minutes.
			bulkCopy.DestinationTableName = "[Document].[Document_Data]";
			
			
			#endregion
			
			// Create a datatable with the layout of the table
			DataTable dataTable = new DataTable();
			
			
			#region Create Columns
			// Column names and types follow the destination table, and none of the five columns
			// accepts null.
			DataColumn colDocumentId = dataTable.Columns.Add("Document_ID", typeof(System.Int64));
			colDocumentId.AllowDBNull = false;
			DataColumn colDocumentData = dataTable.Columns.Add("Document_Data", typeof(System.Byte[]));
			colDocumentData.AllowDBNull = false;
			DataColumn colDocumentType = dataTable.Columns.Add("Document_Type", typeof(System.String));
			colDocumentType.AllowDBNull = false;
			DataColumn colTimestamp = dataTable.Columns.Add("Timestamp", typeof(System.Byte[]));
			colTimestamp.AllowDBNull = false;
			DataColumn colDocumentDataGuid = dataTable.Columns.Add("Document_Data_GUID", typeof(System.Guid));
			colDocumentDataGuid.AllowDBNull = false;
			#endregion
			
			#region Init Column Mappings
			// Source and destination names are identical, so the mappings match columns by name
			// instead of by position.
			bulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			bulkCopy.ColumnMappings.Add("Document_Data", "Document_Data");
			bulkCopy.ColumnMappings.Add("Document_Type", "Document_Type");
			bulkCopy.ColumnMappings.Add("Timestamp", "Timestamp");
			bulkCopy.ColumnMappings.Add("Document_Data_GUID", "Document_Data_GUID");
			#endregion
			
			#region Fill DataTable
			// Only entities in the Added state become rows. With none, an empty table is sent.
			foreach (DocumentData entity in entities)
			{			
			    //only insert newly added rows
				if (entity.EntityState != EntityState.Added)	
				{
					continue;
				}
				DataRow row = dataTable.NewRow();
				
				#region Set Row Values
				// Timestamp and Document_Data_GUID are copied from the entity as they stand
				// instead of being read back from the server, unlike Insert.
				row["Document_ID"] = entity.DocumentId;					
				row["Document_Data"] = entity.DocumentData;					
				row["Document_Type"] = entity.DocumentType;					
				row["Timestamp"] = entity.Timestamp;					
				row["Document_Data_GUID"] = entity.DocumentDataGuid;					
				#endregion
				
				
				dataTable.Rows.Add(row);
			}
			#endregion
			
			#region Send To Server
			try
			{
				// Writing first and closing in finally releases the copy's resources even when the
				// server rejects the data.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			#endregion
			
			#region AcceptChanges
			// Entity state is accepted only after WriteToServer returns. A failed copy leaves
			// every entity marked Added so it can be retried.
			foreach (DocumentData entity in entities)					
			{					
			
			    //only accept changes on newly added rows
				if (entity.EntityState != EntityState.Added)	
				{
					continue;
				}
				entity.AcceptChanges();
			}				
			#endregion
		}
		#endregion
		
		#region Custom Insert Method
		/// <summary>
		/// Inserts a MeltaRex.NetTiers.Entities.DocumentData object using a stored procedure.
		/// </summary>
		/// <param name="entity">Details of the document.</param>
		/// <param name="transactionManager">The TransactionManager object to be used</param> 
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>This method supports the transactions concept.</remarks>
		public override bool Insert(TransactionManager transactionManager, DocumentData entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// DocumentId is an input, so the caller supplies the key, while the server produces
			// the timestamp and Guid.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", System.Data.DbType.Int64, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@DocumentData", System.Data.DbType.Binary, entity.DocumentData);
			database.AddInParameter(commandWrapper, "@DocumentType", System.Data.DbType.String, entity.DocumentType);
			// Sizes of 8 and 16 bytes match a row-version value and a Guid, the two values the
			// server returns.
			database.AddOutParameter(commandWrapper, "@Timestamp", System.Data.DbType.Binary, 8);
			database.AddOutParameter(commandWrapper, "@DocumentDataGuid", System.Data.DbType.Guid, 16);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
				
			// Execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Retrieve output parameters			
			object Timestamp = database.GetParameterValue(commandWrapper, "@Timestamp");
			// Both casts need the command to have set its outputs. A DBNull result throws
			// InvalidCastException before AcceptChanges runs.
			entity.Timestamp = (Byte[]) Timestamp;
			object DocumentDataGuid = database.GetParameterValue(commandWrapper, "@DocumentDataGuid");
			entity.DocumentDataGuid = (System.Guid) DocumentDataGuid;
			
			// Recording the current key as the original lets a later Update locate the row even if
			// DocumentId is changed afterwards.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Custom Update Method
		
		 /// <summary>
		/// Updates a MeltaRex.NetTiers.Entities.DocumentData object using a stored procedure.
		/// </summary>
		/// <param name="entity">Details of the document.</param>
		/// <param name="transactionManager">The TransactionManager object to be used</param> 
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>This method supports the transactions concept.</remarks>
		public override bool Update(TransactionManager transactionManager, DocumentData entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Sends the original key so the row can be found after a key change, and the timestamp
			// the entity was read with, for the concurrency check.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Data_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", System.Data.DbType.Int64, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@OriginalDocumentId", System.Data.DbType.Int64, entity.OriginalDocumentId);
			database.AddInParameter(commandWrapper, "@DocumentData", System.Data.DbType.Binary, entity.DocumentData);
			database.AddInParameter(commandWrapper, "@DocumentType", System.Data.DbType.String, entity.DocumentType);
			// The timestamp sent is the one from the last read or write. A row changed since then
			// matches nothing and affects zero rows.
			database.AddInParameter(commandWrapper, "@Timestamp", System.Data.DbType.Binary, entity.Timestamp);
			database.AddInParameter(commandWrapper, "@DocumentDataGuid", System.Data.DbType.Guid, entity.DocumentDataGuid);
			// Receives the row's new timestamp, which must replace the old one or the entity's
			// next update would fail the check.
			database.AddOutParameter(commandWrapper, "@ReturnedTimestamp", System.Data.DbType.Binary, 8);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stop tracking the current entity if entity tracking is enabled
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is released before the concurrency check, so the cached entity is
				// dropped even when the update then throws.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Check concurrency
			if( results == 0 )
			{
				// The entity keeps its old timestamp, original key and changed state, because the
				// lines below are skipped.
				throw new DBConcurrencyException("Concurrency exception");
			}			
			
			// Only read after a successful update, so a conflict never overwrites the entity's
			// timestamp.
			entity.Timestamp = (Byte[]) database.GetParameterValue(commandWrapper, "@ReturnedTimestamp");
			
			// The new key becomes the original, and AcceptChanges marks the entity unchanged to
			// match the stored row.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
		
	} // End Class
} // End namepace
