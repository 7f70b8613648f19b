/*
 * Reads and writes rows of the Operation.WorkflowActionOptionEnum table on SQL Server for the
 * provider base class it extends. Every data method builds a new SqlDatabase from the stored
 * connection string, gets its command by name from StoredProcedureProvider, adds parameters, and
 * raises OnDataRequesting before the database call and OnDataRequested after it. A non-null
 * TransactionManager runs the call inside that transaction; a null one runs it directly on the
 * database. Reads fill a TList through the base Fill method and take an optional total count from
 * a second result set. Writes return whether any row was affected and keep the entity's original
 * key and change state in step.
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
	/// This class is the Sql implementation of the <see cref="WorkflowActionOptionEnumProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlWorkflowActionOptionEnumProviderBase : WorkflowActionOptionEnumProviderBase
	{
		#region Private Members

		/// <summary>
		/// Every method reads this again, so a value set through ConnectionString applies to the
		/// next call; BulkInsert also uses it when no open transaction is given.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper for every fixed-name command; the filter-based Find builds
		/// its command through an overload that does not take it.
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

		/// <summary>Creates a new <see cref="SqlWorkflowActionOptionEnumProviderBase"/> instance.</summary>
		public SqlWorkflowActionOptionEnumProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlWorkflowActionOptionEnumProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlWorkflowActionOptionEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, short _actionOptionEnumId)
		{
			// A new SqlDatabase is made per call, so no connection or command is kept between
			// methods.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Delete", _useStoredProcedure);
			// The key is sent as a 16-bit integer, matching the short key type.
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, _actionOptionEnumId);

			// Listeners see the finished command before it runs; OnDataRequested below is reached
			// only if the execution does not throw.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// With a transaction manager the delete joins its transaction; otherwise it runs on
			// its own against the database.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Entity tracking is a switch on the repository's provider; when it is on, the key
			// built from the entity type and the deleted id is removed from EntityManager
			// tracking.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionOptionEnum), _actionOptionEnumId);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Convert.ToBoolean gives true for any nonzero affected-row count and false for 0, so
			// deleting a key with no row returns false instead of throwing.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<WorkflowActionOptionEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 on the early return below, and afterwards unless a second result set
			// supplies a total.
			count = -1;
			// Any semicolon makes the method return an empty list without touching the database. A
			// null whereClause throws here, since IndexOf is called on it.
			if (whereClause.IndexOf(";") > -1)
				return new TList<WorkflowActionOptionEnum>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Find", _useStoredProcedure);

			// Only an upper-case " OR " with a space on each side switches the search to OR. The
			// test is > 0, so a match at the very first character does not count.
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// Both column parameters start as DBNull, so a column the clause does not mention is
			// sent as null.
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);

			// Upper-case " AND " and " OR " become '|', and the text is lowered before the split,
			// so the values reach the parameters in lower case too. For example,
			// "ActionOptionEnumId = 5 AND Name = 'Foo'" gives the items "actionoptionenumid = 5"
			// and "name = 'foo'".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			foreach (string item in items)
			{
				// A term must begin with a column name followed by a space or '='. Any other term
				// throws the ArgumentException below, and so does the single empty item that an
				// empty clause gives. A later term for the same column overwrites the earlier
				// value.
				if (item.Trim().StartsWith("actionoptionenumid ") || item.Trim().StartsWith("actionoptionenumid="))
				{
					// Remove(0, 18) drops the 18 letters of "actionoptionenumid". The rest is
					// trimmed of spaces, a leading '=' and surrounding single quotes:
					// "actionoptionenumid = 5" goes to " = 5", "= 5", " 5" and finally "5". Only
					// '=' is stripped, so any other operator stays in the value.
					database.SetParameterValue(commandWrapper, "@ActionOptionEnumId", item.Trim().Remove(0, 18).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("name ") || item.Trim().StartsWith("name="))
				{
					// The same trimming follows the 4 letters of "name", so "name = 'foo'" ends as
					// foo.
					database.SetParameterValue(commandWrapper, "@Name", item.Trim().Remove(0, 4).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			// The list is created before the try so that both events get it and it is the one
			// returned.
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Paging is done by Fill with start and pageLength, because this command receives
				// no paging parameters.
				Fill(reader, rows, start, pageLength);
				count = -1;
				// When the command returns a second result set with a row, its first column, read
				// as Int32, replaces count.
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when execution, Fill or an event handler throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<WorkflowActionOptionEnum> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null filter collection becomes an empty one, so the command is built with no
			// filter terms.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds the command from the column type, the filters, orderBy, start
			// and pageLength, and takes no stored-procedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Find_Dynamic", typeof(WorkflowActionOptionEnumColumn), sqlParams, orderBy, start, pageLength);

			// Each filter is added as a parameter with its own name, type and value, so the names
			// must match those the command built above refers to.
			foreach (SqlFilterParameter param in sqlParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command has already received start and pageLength, so Fill keeps every row
				// it returns, from 0 up to int.MaxValue.
				Fill(reader, rows, 0, int.MaxValue);
				// Without a second result set, count is the number of rows read.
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
		public override TList<WorkflowActionOptionEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The list command gets no parameters; start and pageLength act only through Fill
				// here.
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
		public override TList<WorkflowActionOptionEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_GetPaged", _useStoredProcedure);

			// For an embedded text query only, the SqlUtil.PAGE_INDEX token in the text is renamed
			// with the first 8 of the 32 hex digits of a new Guid ("N" format has no hyphens).
			// Each call's text therefore carries a different name. Stored-procedure commands are
			// left as they are.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start goes to @PageIndex and pageLength to @PageSize, so the command does the paging
			// here, unlike GetAll where Fill does it.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command returns only the requested page, so every row it returns is kept.
				Fill(reader, rows, 0, int.MaxValue);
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

		/// <summary>Gets the rows by ActionEnumId.</summary>
		public override TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, short _actionEnumId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum", _useStoredProcedure);
			// Several rows can share the ActionEnumId, so a list is returned, cut by start and
			// pageLength in Fill.
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the row by ActionOptionEnumId.</summary>
		public override MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByActionOptionEnumId(TransactionManager transactionManager, short _actionOptionEnumId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_GetByActionOptionEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, _actionOptionEnumId);

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionOptionEnumId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionOptionEnumId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Exactly one row gives that entity, more than one throws DataException, and none
			// gives null; count still comes from a second result set or stays -1.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		/// <summary>Gets the row by Name.</summary>
		public override MeltaRex.NetTiers.Entities.WorkflowActionOptionEnum GetByName(TransactionManager transactionManager, string _name, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_GetByName", _useStoredProcedure);
			// Name is sent as AnsiString, as Find, Insert and Update also send it.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, _name);

			IDataReader reader = null;
			TList<WorkflowActionOptionEnum> rows = new TList<WorkflowActionOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByName", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// The same rule applies as for the lookup by id: one row, many rows or none.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<WorkflowActionOptionEnum> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// Only an open transaction is joined, by reusing its SqlConnection and SqlTransaction.
			// Otherwise SqlBulkCopy opens its own connection from the connection string, outside
			// any transaction manager.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check the table's constraints during the copy.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// BulkCopyTimeout is in seconds, so the copy may run for up to 360 seconds.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[WorkflowActionOptionEnum]";

			// The DataTable mirrors the destination columns, and the mappings below link them by
			// the same names.
			DataTable data = new DataTable();
			DataColumn column;
			column = data.Columns.Add("ActionOptionEnumId", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("Name", typeof(System.String));
			column.AllowDBNull = true;

			bulkCopy.ColumnMappings.Add("ActionOptionEnumId", "ActionOptionEnumId");
			bulkCopy.ColumnMappings.Add("Name", "Name");

			foreach (WorkflowActionOptionEnum entity in entities)
			{
				// Only entities in the Added state are copied; all others are skipped here and in
				// the accepting loop below.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				row["ActionOptionEnumId"] = entity.ActionOptionEnumId;
				// A null Name is written as DBNull, which this column allows.
				row["Name"] = (object)entity.Name ?? DBNull.Value;
				data.Rows.Add(row);
			}

			try
			{
				// If WriteToServer throws, the finally still closes bulkCopy and the loop below is
				// never reached, so the entities stay Added.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}

			foreach (WorkflowActionOptionEnum entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				// AcceptChanges runs only after the whole copy has succeeded.
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, WorkflowActionOptionEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Insert", _useStoredProcedure);

			// The key comes from the entity itself and is sent as an input parameter; no output
			// parameter is read back afterwards.
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, entity.ActionOptionEnumId);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The original id is set to the current one so that a later Update sends it as
			// @OriginalActionOptionEnumId. This step and AcceptChanges run whatever results holds.
			entity.OriginalActionOptionEnumId = entity.ActionOptionEnumId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, WorkflowActionOptionEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionOptionEnum_Update", _useStoredProcedure);

			// The command gets both the key to write and, on the next line, the key the entity had
			// when it was loaded or last saved.
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, entity.ActionOptionEnumId);
			database.AddInParameter(commandWrapper, "@OriginalActionOptionEnumId", DbType.Int16, entity.OriginalActionOptionEnumId);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// While tracking is on, the entity's tracking entry is dropped before its original key
			// is reset below.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// After the update the current key becomes the original one, so the next Update sends
			// the key the row now has.
			entity.OriginalActionOptionEnumId = entity.ActionOptionEnumId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
