using System;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DocumentNoteProviderBase.
	/// </summary>
	public abstract partial class SqlDocumentNoteProviderBase : MeltaRex.NetTiers.Data.Bases.DocumentNoteProviderBase
	{
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets whether to use stored procedures.
		/// </summary>
		/// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the provider invariant name which helps determine SQL syntax variations (.NET 2.0 required).
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}



		#endregion Public Properties
		
		#region .ctors
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentNoteProviderBase"/> instance.
		/// </summary>
		public SqlDocumentNoteProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentNoteProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString"> Connection string</param>
		/// <param name="useStoredProcedure">Boolean value indicating whether we should use stored proecdure or inline SQL queries</param>
		public SqlDocumentNoteProviderBase(string connectionString, bool useStoredProcedure,string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_noteId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _noteId)
		{
			// A new SqlDatabase is created on every call, so this instance holds no open
			// connection between calls.
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Delete", this._useStoredProcedure);

			_database.AddInParameter(commandWrapper, "@NoteId", DbType.Int32, _noteId);

			// The requesting event is raised before execution. The requested event is not raised
			// if execution throws.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			if (transactionManager != null)
			{
				// With a transaction manager, the command runs on its connection and transaction.
				// Otherwise, it runs on a connection from the connection string.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			// stop tracking this instance of the entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Construct the Key for this entity
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentNote), _noteId);

				// Stop tracking this instance of the entity
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Zero affected rows gives false. Any nonzero count gives true.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find, Fill & GetPaged Methods
		
		/// <summary>
		/// Returns an instance of the entity type that matches to specified filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions on the rows to be retrieved.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in this database.</param>
		/// <returns>A <see cref="DocumentNote"/> class that matches to the specified filter.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentNote> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A clause containing any semicolon returns an empty list without running a query, and
			// count is left at -1.
			if(whereClause.IndexOf(";") > -1) //HACK handle passed in SQL;SQL OR TYPE SQL INJECTION
				return new TList<DocumentNote>();
			#region derive SP from filter
			
			// only supports simple filters like "xyz=a" or "x=y and y=z"
			// derive exec procedure [name] and parameters from whereClause
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Find", this._useStoredProcedure);
			
			//Determine if we should use AND or OR
			bool useAnd = false;	
			// The match is case-sensitive and needs the spaces on both sides. An " OR " at index 0
			// is not counted, and a lowercase " or " is never seen here.
			if(whereClause.IndexOf(" OR ") > 0)
				useAnd = true;

			// add in the where parameters
			_database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useAnd);

			// add in the optional parameters with parameter reset
			_database.AddInParameter(commandWrapper, "@NoteId", DbType.Int32, DBNull.Value);
			_database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, DBNull.Value);
			_database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, DBNull.Value);
			_database.AddInParameter(commandWrapper, "@DateCreated", DbType.DateTime, DBNull.Value);
			_database.AddInParameter(commandWrapper, "@NoteText", DbType.AnsiString, DBNull.Value);
			_database.AddInParameter(commandWrapper, "@RawText", DbType.AnsiString, DBNull.Value);

			// make sure it is a simple query
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ", "|");
			// Lowercasing lets column names match in any case, but it also lowercases the values
			// passed to @NoteText and @RawText.
			string[] kvp = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			// An empty clause splits into one empty item. That item matches no prefix, so the loop
			// throws.
			foreach(string item in kvp)
			{
				// A prefix must be followed by a space or "=", so "note_idx=1" does not match
				// here.
				if(item.Trim().StartsWith("note_id ") || item.Trim().StartsWith("note_id="))
				{
					// The value 7 is the length of "note_id". For "note_id = '5'", Remove gives "
					// = '5'", and the trims then give "= '5'", " '5'", "'5'" and finally "5". Only
					// '=' and single quotes are stripped, so the comparison is always equality.
					_database.SetParameterValue(commandWrapper, "@NoteId", item.Trim().Remove(0,7).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
if(item.Trim().StartsWith("document_id ") || item.Trim().StartsWith("document_id="))
				{
					// The value 11 is the length of "document_id".
					_database.SetParameterValue(commandWrapper, "@DocumentId", item.Trim().Remove(0,11).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
if(item.Trim().StartsWith("user_id ") || item.Trim().StartsWith("user_id="))
				{
					// The value 7 is the length of "user_id".
					_database.SetParameterValue(commandWrapper, "@UserId", item.Trim().Remove(0,7).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
if(item.Trim().StartsWith("date_created ") || item.Trim().StartsWith("date_created="))
				{
					// The value 12 is the length of "date_created". The date text is passed as a
					// string, and its conversion to DateTime is left to the parameter.
					_database.SetParameterValue(commandWrapper, "@DateCreated", item.Trim().Remove(0,12).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
if(item.Trim().StartsWith("note_text ") || item.Trim().StartsWith("note_text="))
				{
					// The value 9 is the length of "note_text".
					_database.SetParameterValue(commandWrapper, "@NoteText", item.Trim().Remove(0,9).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
if(item.Trim().StartsWith("rawtext ") || item.Trim().StartsWith("rawtext="))
				{
					// The value 7 is the length of "rawtext", which has no underscore, unlike the
					// other column names.
					_database.SetParameterValue(commandWrapper, "@RawText", item.Trim().Remove(0,7).Trim().TrimStart(trim).Trim().Trim(singleQuote));			
				}
				else   
				{
					// Any item that is not one of the six columns rejects the whole call, so there
					// is no partial filtering.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+item);
				}
			}
			#endregion
			
			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				// Fill pages on the client: rows before start are skipped and at most pageLength
				// rows are kept. The total count must come from a second result set, or else count
				// stays -1.
				Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			} finally {
                if (reader != null) reader.Close();
                // Setting this to null clears only the local reference. The command object is not
                // disposed here.
                commandWrapper = null;
            }
			return rows;
		}


		/// <summary>
		/// Returns an instance of the entity type that matches to specified filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Name/value pairs to match in the <i>WHERE</i> clause.</param>
		/// <param name="orderBy">Specifies the sort order of the records.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in this database.</param>
		/// <returns>A <see cref="DocumentNote"/> class that matches to the specified filter.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentNote> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			
			// A null collection is treated as "no filters". No parameters are added and the
			// dynamic query runs unfiltered.
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
						
			SqlDatabase _database = new SqlDatabase(_connectionString);
			// start and pageLength are passed to the command builder here. The paging therefore
			// happens in the generated query, which is why Fill below reads every row returned.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Find_Dynamic", typeof(DocumentNoteColumn), sqlParams, orderBy, start, pageLength );
	
			for(int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter param = sqlParams[i];
				_database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
				
			TList<DocumentNote> rows = new TList<DocumentNote>();
			IDataReader reader = null;
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, 0, int.MaxValue);
				// count defaults to the number of rows returned. It is replaced only if the
				// command returns a second result set holding a total.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return rows;
		}
				
		/// <summary>
		/// Returns the rows from the DataSource based on the specified method and criteria.
		/// </summary>
		/// <param name="transactionManager">Specify a transaction object to be used</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in database for the given criteria.</param>		
		public override TList<DocumentNote> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			// GetAll passes no parameters. Paging is done by Fill over the full result set, so a
			// large table is read in full on every call.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Get_List", this._useStoredProcedure);
			
			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				
				// -1 means no second result set supplied a total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Returns the rows from the DataSource based on the specified method and criteria.
		/// </summary>
		/// <param name="transactionManager">Specify a transaction object to be used</param>
		/// <param name="whereClause">Specifies the conditions on the rows to be retrieved.</param>
		/// <param name="orderBy">Specifies the sort order of the records.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in database for the given criteria.</param>		
		public override TList<DocumentNote> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_GetPaged", this._useStoredProcedure);

			// The rename applies only to inline text commands. Stored procedure commands are left
			// untouched.
			if (commandWrapper.CommandType == System.Data.CommandType.Text && commandWrapper.CommandText != null)
			{
				// Appending the first 8 hex characters of a new GUID to PAGE_INDEX gives this
				// call's SQL text a distinct identifier, for example PAGE_INDEX followed by
				// "3f2a9c1d".
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}
			
			// whereClause and orderBy are passed as text to the paged command. The semicolon and
			// column checks used by Find are not applied here.
			_database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed through as @PageIndex without conversion. How it is read as a page
			// number or a row offset is decided by the command.
			_database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			_database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			

			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
				try
				{
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
					if(transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(_database, commandWrapper);
					}
					// The command already returns a single page, so Fill keeps every row it
					// receives.
					Fill(reader, rows, 0, int.MaxValue);
					count = rows.Count;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
					this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				}
				catch(Exception)
				{
				    throw;
				}
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return rows;
		}

		
		#endregion
		
		#region GetByXXX Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DocumentIdKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in this database.</param>
		/// <returns>Returns a typed collection of DocumentNote objects.</returns>
		public override TList<DocumentNote> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_GetByDocumentId", this._useStoredProcedure);

			// Paging for this lookup is applied afterwards by Fill, not by the procedure.
			_database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			
			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserIdKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in this database.</param>
		/// <returns>Returns a typed collection of DocumentNote objects.</returns>
		public override TList<DocumentNote> GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_GetByUserId", this._useStoredProcedure);

			// @UserId is Int16, matching the short type of the User_ID column used in BulkInsert.
			_database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			
			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserId", rows));
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the NoteIdKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_noteId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in this database.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentNote GetByNoteId(TransactionManager transactionManager, System.Int32 _noteId, int start, int pageLength, out int count)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_GetByNoteId", this._useStoredProcedure);

			_database.AddInParameter(commandWrapper, "@NoteId", DbType.Int32, _noteId);
			
			IDataReader reader = null;
			TList<DocumentNote> rows = new TList<DocumentNote>();
			try {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByNoteId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByNoteId", rows));
			} finally {
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
		
			// No row returns null. Two or more rows for one key throw a DataException, not a
			// partial result.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count > 1)
				throw new System.Data.DataException("Cannot find the unique instance of the class.");			
			
			return null;
		}
		
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		/// Bulk inserts the records matching the specified filter.
		/// </summary>
		/// 	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The list of entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentNote> entities)
		{
				
			// BulkInsert bypasses the insert procedure and writes directly to the table, so no
			// OnDataRequesting or OnDataRequested events are raised.
			SqlBulkCopy bulkCopy = null;
			
			// Add data to a table
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// With an open transaction, the copy reuses its connection and transaction, so the
				// rows commit or roll back with it. The "as" casts give null for non-SqlClient
				// objects.
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTran = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce the table's check and foreign-key
				// constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, sqlTran);
			}
			else
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);

			// The timeout is 360 seconds for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			// The table name has the Document schema, like the "Document." procedure names.
			bulkCopy.DestinationTableName = "[Document].[Document_Note]";
			
			DataTable data = new DataTable();
			DataColumn column;
            
            #region Create columns
            //create columns
			column = data.Columns.Add("Note_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Document_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("User_ID", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("Date_Created", typeof(System.DateTime));
			column.AllowDBNull = false;
			column = data.Columns.Add("Note_Text", typeof(System.String));
			column.AllowDBNull = true;
			column = data.Columns.Add("RawText", typeof(System.String));
			column.AllowDBNull = true;
            #endregion
			
			#region Create Column Mappings
			//create column mappings
			bulkCopy.ColumnMappings.Add("Note_ID", "Note_ID");
			bulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			bulkCopy.ColumnMappings.Add("User_ID", "User_ID");
			bulkCopy.ColumnMappings.Add("Date_Created", "Date_Created");
			bulkCopy.ColumnMappings.Add("Note_Text", "Note_Text");
			bulkCopy.ColumnMappings.Add("RawText", "RawText");
			#endregion
			
			//fill data
			foreach (DocumentNote entity in entities)
			{
				// Only entities in the Added state are copied. Entities in any other state are
				// skipped here and again when changes are accepted.
				if ( entity.EntityState != EntityState.Added )
					continue;
				
				DataRow row = data.NewRow();
				
 				// Note_ID - System.Int32
				row["Note_ID"] = entity.NoteId;

 				// Document_ID - System.Int32
				row["Document_ID"] = entity.DocumentId;

 				// User_ID - System.Int16
				row["User_ID"] = entity.UserId;

 				// Date_Created - System.DateTime
				row["Date_Created"] = entity.DateCreated;

 				// Note_Text - System.String
				row["Note_Text"] = entity.NoteText;

 				// RawText - System.String
				row["RawText"] = entity.RawText;

				
				data.Rows.Add(row);
			}
			
			// The rows are written in one call. If it throws, AcceptChanges below is never reached
			// and the entities stay Added.
			try
			{
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// accept Changes after inserting into database
			foreach (DocumentNote entity in entities)
			{
				if ( entity.EntityState != EntityState.Added )
					continue;
					
				entity.AcceptChanges();
			}
			
			
		}
		
		#endregion
		
			
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object into the database.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to insert.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Insert", this._useStoredProcedure);

			// @NoteId is an output of size 4, the byte width of Int32. It is read back after
			// execution.
			_database.AddOutParameter(commandWrapper, "@NoteId", DbType.Int32, 4);
			_database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			_database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);
			_database.AddInParameter(commandWrapper, "@DateCreated", DbType.DateTime, entity.DateCreated);
			_database.AddInParameter(commandWrapper, "@NoteText", DbType.AnsiString, entity.NoteText);
			_database.AddInParameter(commandWrapper, "@RawText", DbType.AnsiString, entity.RawText);
			
			int results = 0;

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			
			object _noteId = _database.GetParameterValue(commandWrapper, "@NoteId");
			
			// The unboxing cast throws if the procedure leaves @NoteId as DBNull.
			entity.NoteId = (int)_noteId;

			// The new key is assigned before AcceptChanges, so the accepted state includes the
			// server-issued id.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));	
			
			// Any nonzero affected-row count, including -1, converts to true. Only 0 gives false.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.DocumentNote"/> object to update.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public override bool Update(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentNote entity)
		{
			SqlDatabase _database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_database, "Document.Document_Note_Update", this._useStoredProcedure);

			// Every column is sent, so fields that were not changed on the entity are still
			// written back.
			_database.AddInParameter(commandWrapper, "@NoteId", DbType.Int32, entity.NoteId);
			_database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			_database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);
			_database.AddInParameter(commandWrapper, "@DateCreated", DbType.DateTime, entity.DateCreated);
			_database.AddInParameter(commandWrapper, "@NoteText", DbType.AnsiString, entity.NoteText);
			_database.AddInParameter(commandWrapper, "@RawText", DbType.AnsiString, entity.RawText);
			
			int results = 0;
 			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			// stop tracking this instance of the entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Stop tracking this instance of the entity
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Changes are accepted even when zero rows were affected. Check the return value to
			// tell the two cases apart.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));	
			return Convert.ToBoolean(results);

		}
		#endregion
		
		#region Custom Methods
		#endregion
	} // end class
} // end namespace
