/*
 * Reads and writes rows of the [Document].[Document_Log] table on SQL Server as DocumentLog
 * entities. Every operation builds a new SqlDatabase from the connection string and gets its
 * command from StoredProcedureProvider. The command is a stored procedure or embedded text, as
 * UseStoredProcedure says. Each operation adds parameters, raises OnDataRequesting, runs the
 * command on the caller's TransactionManager when one is given or straight on the database
 * otherwise, then raises OnDataRequested. Read methods load a TList through Fill and can take a
 * total from a second result set. Writes call AcceptChanges on the entity and, when entity
 * tracking is on, take the affected key out of tracking.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="DocumentLogProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlDocumentLogProviderBase : DocumentLogProviderBase
	{
		#region Private Members

		/// <summary>
		/// Every SqlDatabase and every bulk copy made outside a transaction is opened with this
		/// value, so it must be set before any data method runs.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper by every method except the
		/// filter-parameter Find, which builds its own dynamic command.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Public Properties

		/// <summary>Gets or sets the connection string.</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>Gets or sets whether the commands are stored procedures, or else embedded queries.</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>Gets or sets the invariant name of the ADO.NET provider.</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Constructors

		/// <summary>Creates a new <see cref="SqlDocumentLogProviderBase"/> instance.</summary>
		public SqlDocumentLogProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlDocumentLogProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlDocumentLogProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _logId)
		{
			// A new SqlDatabase per call; the provider keeps no connection between calls.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, _logId);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// With a TransactionManager the delete joins the caller's transaction; with null it
			// runs on its own against the connection string.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The tracked key is built from the entity type and LogId and dropped even when no row
			// was deleted, so a stale cached DocumentLog cannot outlive its row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentLog), _logId);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Any non-zero affected-row count becomes true; zero, meaning no row with that LogId,
			// becomes false.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<DocumentLog> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 unless the command returns a second result set. A clause containing a
			// semicolon returns an empty list at once, with no command run and no events raised.
			count = -1;
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentLog>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Find", _useStoredProcedure);

			// Only the upper-case " OR " switches the search to OR; a clause mixing AND and OR is
			// searched entirely with OR.
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// Every column starts as DBNull, which the command treats as no condition on that
			// column; the loop below overwrites only the columns named in the clause.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@OperationType", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LogDate", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LogUserId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LogUserDisplayName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, DBNull.Value);

			// Only upper-case " AND " and " OR " with surrounding spaces separate terms; each term
			// is expected to be one "column = value" pair.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lowercased after splitting, so column names match in any case
			// and string values such as operation_type also reach the command in lower case.
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			// Each term is trimmed and the column name is cut off by its length (11 for
			// document_id). Then spaces, a leading '=', more spaces and single quotes are
			// stripped. For example, "Document_ID = '5'" becomes "5".
			foreach (string item in items)
			{
				if (item.Trim().StartsWith("document_id ") || item.Trim().StartsWith("document_id="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentId", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("operation_type ") || item.Trim().StartsWith("operation_type="))
				{
					database.SetParameterValue(commandWrapper, "@OperationType", item.Trim().Remove(0, 14).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("log_date ") || item.Trim().StartsWith("log_date="))
				{
					database.SetParameterValue(commandWrapper, "@LogDate", item.Trim().Remove(0, 8).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("log_user_id ") || item.Trim().StartsWith("log_user_id="))
				{
					database.SetParameterValue(commandWrapper, "@LogUserId", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("log_user_display_name ") || item.Trim().StartsWith("log_user_display_name="))
				{
					database.SetParameterValue(commandWrapper, "@LogUserDisplayName", item.Trim().Remove(0, 21).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("log_id ") || item.Trim().StartsWith("log_id="))
				{
					database.SetParameterValue(commandWrapper, "@LogId", item.Trim().Remove(0, 6).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					// An unknown column aborts the whole search with an exception rather than
					// ignoring the term.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				// The row list is handed to the event before it is filled, so handlers see the
				// same instance that is later returned.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command gets no paging parameters here, so start and pageLength reach only
				// Fill.
				Fill(reader, rows, start, pageLength);
				count = -1;
				// A second result set, when the command returns one, carries the total row count
				// in its first column of its first row.
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when Fill or an event handler throws, which releases
				// the connection used outside a transaction.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<DocumentLog> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null collection searches with no filter parameters at all.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// Paging and sorting are built into this command from start, pageLength and orderBy,
			// with column names checked against DocumentLogColumn.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Find_Dynamic", typeof(DocumentLogColumn), sqlParams, orderBy, start, pageLength);

			foreach (SqlFilterParameter param in sqlParams)
			{
				// Each filter parameter is bound under its own name, type and value, so the values
				// never become part of the SQL text.
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command has already cut out the page, so every returned row is kept.
				Fill(reader, rows, 0, int.MaxValue);
				// Without a second result set the count falls back to the rows read, which is the
				// page size rather than the full total.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		#endregion

		#region GetAll and GetPaged

		/// <summary>Gets the rows of the table, at most pageLength of them from row start on.</summary>
		public override TList<DocumentLog> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The whole table is requested and start and pageLength go only to Fill.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of index start, pageLength rows long, of the rows that match the where clause, sorted by orderBy.</summary>
		public override TList<DocumentLog> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_GetPaged", _useStoredProcedure);

			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For embedded SQL the PAGE_INDEX token gets a suffix of the first 8 hex digits of
				// a new GUID, so each call uses its own name; stored procedures are left as they
				// are.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// The where and order-by text are passed to the command as parameters; the command
			// itself pages by start and pageLength.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command returns only the requested page, so Fill keeps every row it reads.
				Fill(reader, rows, 0, int.MaxValue);
				// rows.Count is the fallback when the command returns no total.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		#endregion

		#region GetBy Methods

		/// <summary>Gets the rows by DocumentId.</summary>
		public override TList<DocumentLog> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_GetByDocumentId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by LogUserId.</summary>
		public override TList<DocumentLog> GetByLogUserId(TransactionManager transactionManager, System.Int16 _logUserId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_GetByLogUserId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@LogUserId", DbType.Int16, _logUserId);

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByLogUserId", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByLogUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the row by LogId.</summary>
		public override MeltaRex.NetTiers.Entities.DocumentLog GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_GetByLogId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, _logId);

			IDataReader reader = null;
			TList<DocumentLog> rows = new TList<DocumentLog>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByLogId", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByLogId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Exactly one row gives the entity and none gives null. More than one throws a
			// DataException, since LogId is expected to be unique.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentLog> entities)
		{
			// The bulk copy is closed in the finally below whichever way it was created.
			SqlBulkCopy bulkCopy = null;
			// Inside an open transaction the copy reuses its SqlConnection and SqlTransaction, so
			// the rows commit or roll back with the rest of that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// Otherwise the bulk copy opens its own connection, and the rows commit as soon as
				// the copy succeeds.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Timeout in seconds for the whole write, far above the 30-second default, to allow
			// large lists.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Document].[Document_Log]";

			DataTable data = new DataTable();
			DataColumn column;
			// The six columns, all non-nullable, mirror the table, so an entity with a null string
			// value makes the row add throw before anything reaches the server.
			column = data.Columns.Add("Document_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Operation_Type", typeof(System.String));
			column.AllowDBNull = false;
			column = data.Columns.Add("Log_Date", typeof(System.DateTime));
			column.AllowDBNull = false;
			column = data.Columns.Add("Log_User_ID", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("Log_User_Display_Name", typeof(System.String));
			column.AllowDBNull = false;
			column = data.Columns.Add("Log_ID", typeof(System.Int32));
			column.AllowDBNull = false;

			// Mapping by name lets the DataTable's column order differ from the table's.
			bulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			bulkCopy.ColumnMappings.Add("Operation_Type", "Operation_Type");
			bulkCopy.ColumnMappings.Add("Log_Date", "Log_Date");
			bulkCopy.ColumnMappings.Add("Log_User_ID", "Log_User_ID");
			bulkCopy.ColumnMappings.Add("Log_User_Display_Name", "Log_User_Display_Name");
			bulkCopy.ColumnMappings.Add("Log_ID", "Log_ID");

			foreach (DocumentLog entity in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified and deleted
				// ones are skipped.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				row["Document_ID"] = entity.DocumentId;
				row["Operation_Type"] = entity.OperationType;
				row["Log_Date"] = entity.LogDate;
				row["Log_User_ID"] = entity.LogUserId;
				row["Log_User_Display_Name"] = entity.LogUserDisplayName;
				// LogId is written as the entity holds it; the bulk copy reads no
				// database-assigned key back into the entities.
				row["Log_ID"] = entity.LogId;
				data.Rows.Add(row);
			}

			try
			{
				// All rows go to the server in one bulk operation, with table constraints checked
				// because of CheckConstraints.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Entities are accepted only after the write succeeds; if WriteToServer throws, they
			// all stay Added and can be retried.
			foreach (DocumentLog entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, DocumentLog entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Insert", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@OperationType", DbType.String, entity.OperationType);
			database.AddInParameter(commandWrapper, "@LogDate", DbType.DateTime, entity.LogDate);
			database.AddInParameter(commandWrapper, "@LogUserId", DbType.Int16, entity.LogUserId);
			database.AddInParameter(commandWrapper, "@LogUserDisplayName", DbType.String, entity.LogUserDisplayName);
			// LogId is not sent; the command returns it through this 4-byte output parameter.
			database.AddOutParameter(commandWrapper, "@LogId", DbType.Int32, 4);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The cast requires the command to set @LogId; the database-assigned key is written
			// back into the entity before AcceptChanges marks it unchanged.
			entity.LogId = (System.Int32)database.GetParameterValue(commandWrapper, "@LogId");
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, DocumentLog entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Log_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@OperationType", DbType.String, entity.OperationType);
			database.AddInParameter(commandWrapper, "@LogDate", DbType.DateTime, entity.LogDate);
			database.AddInParameter(commandWrapper, "@LogUserId", DbType.Int16, entity.LogUserId);
			database.AddInParameter(commandWrapper, "@LogUserDisplayName", DbType.String, entity.LogUserDisplayName);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, entity.LogId);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The entity's own tracking key is released after the write, so a cached copy with old
			// values is not handed out again.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// The entity is marked unchanged even when no row was updated; only the returned false
			// shows that case.
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
