/*
 * Maps rows of the Document_Property_ValueXUser_Info table, keyed by ValueId and UserId, to and
 * from DocumentPropertyValueXuserInfo entities on SQL Server. Every method builds a new
 * SqlDatabase from the stored connection string and takes its named command from
 * StoredProcedureProvider. It binds the parameters and runs the command inside the caller's
 * TransactionManager, or on its own connection when none is given. OnDataRequesting is raised
 * before each command and OnDataRequested once it succeeds. Reads fill a list and may read a total
 * from a second result set. Writes copy the current key into the Original values and accept
 * changes.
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
	/// This class is the Sql implementation of the <see cref="DocumentPropertyValueXuserInfoProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlDocumentPropertyValueXuserInfoProviderBase : DocumentPropertyValueXuserInfoProviderBase
	{
		#region Private Members

		/// <summary>
		/// Used by every method to build a new SqlDatabase, and by BulkInsert to open a connection
		/// of its own when no transaction is open; its value is never checked here.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Handed to GetCommandWrapper for each fixed-name command to pick the stored procedure or
		/// embedded SQL text; the dynamic Find ignores it.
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

		/// <summary>Creates a new <see cref="SqlDocumentPropertyValueXuserInfoProviderBase"/> instance.</summary>
		public SqlDocumentPropertyValueXuserInfoProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlDocumentPropertyValueXuserInfoProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlDocumentPropertyValueXuserInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Keeps the values unchecked; after the parameterless constructor all three are
			// defaults, so ConnectionString must be set before a method is called.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, int _valueId, short _userId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Delete", _useStoredProcedure);
			// The key pair is bound as @ValueId (Int32) and @UserId (Int16), the types of the
			// entity's int and short values.
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, _valueId);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// A transaction manager makes the command run on its connection and transaction;
			// otherwise Utility runs it through the database created above.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Happens whether or not a row was removed; the tracking key comes from the entity
			// type and both key parts, ordered like the parameters.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValueXuserInfo), _valueId, _userId);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// A nonzero affected-row count gives true and 0 gives false. Nothing catches a failing
			// command here, so it skips the tracking removal and OnDataRequested.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<DocumentPropertyValueXuserInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The early return below leaves count at -1; a successful read sets it again.
			count = -1;
			// A semicolon anywhere in the clause gives an empty list with no database call; a null
			// whereClause throws on this call.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentPropertyValueXuserInfo>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Find", _useStoredProcedure);

			// Set when an upper-case " OR " occurs after position 0, so AND and OR mixed in one
			// clause are searched as all-OR. Both key parameters begin as DBNull, so a column left
			// out of the clause is sent as null.
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, DBNull.Value);

			// Only upper-case AND and OR with spaces around them become the "|" marker; the clause
			// is lowered afterwards, so the tests below use lower-case names.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			foreach (string item in items)
			{
				// Each term has to begin with the column name and then a space or "=". Example:
				// UserId='7' lowers to userid='7'. Remove(0, 6) leaves ='7', dropping the leading
				// "=" and spaces gives '7', and trimming quotes gives 7 for @UserId. The ValueId
				// branch does the same with 7 characters.
				if (item.Trim().StartsWith("valueid ") || item.Trim().StartsWith("valueid="))
				{
					database.SetParameterValue(commandWrapper, "@ValueId", item.Trim().Remove(0, 7).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("userid ") || item.Trim().StartsWith("userid="))
				{
					// 6 is the length of userid, one shorter than valueid above.
					database.SetParameterValue(commandWrapper, "@UserId", item.Trim().Remove(0, 6).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					// Any other term ends the call with an ArgumentException before the command
					// runs. That includes an empty term, and an empty whereClause, which splits
					// into one empty item.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// No page parameters reach this command, so start and pageLength are passed to
				// Fill.
				Fill(reader, rows, start, pageLength);
				count = -1;
				// Only a second result set whose first row holds an int total replaces the -1.
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				// Raised only when the read succeeds; on an exception it is skipped and the
				// finally block still closes the reader.
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<DocumentPropertyValueXuserInfo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// With no collection given, an empty one is used and the command carries no filter
			// terms.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// The command is built from the column enum, the filter terms, orderBy, start and
			// pageLength, not by the UseStoredProcedure setting.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Find_Dynamic", typeof(DocumentPropertyValueXuserInfoColumn), sqlParams, orderBy, start, pageLength);

			// Every filter value is bound as a typed parameter under its own name rather than
			// written into the command text.
			foreach (SqlFilterParameter param in sqlParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The page was already put into the command, so Fill gets 0 and int.MaxValue.
				// Without a trailing total, count is the number of rows returned.
				Fill(reader, rows, 0, int.MaxValue);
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
		public override TList<DocumentPropertyValueXuserInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The list command takes no parameters; start and pageLength are handed to Fill,
				// and count remains -1 unless a total follows.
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
		public override TList<DocumentPropertyValueXuserInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_GetPaged", _useStoredProcedure);

			// The rewrite applies only to embedded SQL text; a stored procedure command is left
			// unchanged.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Each SqlUtil.PAGE_INDEX in the text gets the first 8 hex digits of a new Guid
				// appended, giving this call a name no other call uses.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// Filter and order travel as string parameters and start and pageLength as page index
			// and size, so the command does the filtering and paging.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// As the command already returned one page, Fill receives 0 and int.MaxValue;
				// count is the row count unless a second result set gives a total.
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

		/// <summary>Gets the rows by ValueId.</summary>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByValueId(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_GetByValueId", _useStoredProcedure);
			// Only @ValueId is bound, so all rows for that value return, with start and pageLength
			// passed to Fill.
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, _valueId);

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByValueId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByValueId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by UserId.</summary>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_GetByUserId", _useStoredProcedure);
			// Same read pattern as GetByValueId, filtered on @UserId alone.
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the row by ValueId, UserId.</summary>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo GetByValueIdUserId(TransactionManager transactionManager, int _valueId, short _userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_GetByValueIdUserId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, _valueId);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);

			IDataReader reader = null;
			TList<DocumentPropertyValueXuserInfo> rows = new TList<DocumentPropertyValueXuserInfo>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByValueIdUserId", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// start and pageLength are still given to Fill and count is set as in the list
				// reads, though at most one entity is returned.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByValueIdUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// One row is returned as the entity, no rows give null, and several throw
			// DataException, because a full key pair should match at most one row.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyValueXuserInfo> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// An open transaction lends its SqlConnection and SqlTransaction, so the copy commits
			// or rolls back with it. A manager that exists but is not open falls to the other
			// branch, where SqlBulkCopy opens its own connection outside any caller transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The copy may take up to 360 seconds, and CheckConstraints has the server check table
			// constraints while copying.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Document].[Document_Property_ValueXUser_Info]";

			// The in-memory table holds the two non-null key columns, and the mappings connect
			// them by name to the destination table.
			DataTable data = new DataTable();
			DataColumn column;
			column = data.Columns.Add("ValueId", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("UserId", typeof(System.Int16));
			column.AllowDBNull = false;

			bulkCopy.ColumnMappings.Add("ValueId", "ValueId");
			bulkCopy.ColumnMappings.Add("UserId", "UserId");

			foreach (DocumentPropertyValueXuserInfo entity in entities)
			{
				// Entities not in the Added state are skipped, so an empty list, or one with no
				// added entities, sends an empty table.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				row["ValueId"] = entity.ValueId;
				row["UserId"] = entity.UserId;
				data.Rows.Add(row);
			}

			try
			{
				// A failed write still closes the copier in the finally block, and the exception
				// leaves before any entity is accepted.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Entities are accepted only after the write succeeds, and only those that were
			// copied.
			foreach (DocumentPropertyValueXuserInfo entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, DocumentPropertyValueXuserInfo entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Insert", _useStoredProcedure);

			// Both input parameters come from the entity, so the caller provides the complete key.
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, entity.ValueId);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The inserted key is recorded as the original key that Update later sends as
			// @OriginalValueId and @OriginalUserId; this happens whatever row count came back.
			entity.OriginalValueId = entity.ValueId;
			entity.OriginalUserId = entity.UserId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, DocumentPropertyValueXuserInfo entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_ValueXUser_Info_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, entity.ValueId);
			// Each key column is bound twice, current and original value, so the command receives
			// the old key as well as the new one when the key was changed.
			database.AddInParameter(commandWrapper, "@OriginalValueId", DbType.Int32, entity.OriginalValueId);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);
			database.AddInParameter(commandWrapper, "@OriginalUserId", DbType.Int16, entity.OriginalUserId);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The entity stops being tracked under its current tracking key before the Original
			// values are overwritten.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// The current key becomes the original for a later Update; this and AcceptChanges run
			// even when no row matched, a case the return value reports as false.
			entity.OriginalValueId = entity.ValueId;
			entity.OriginalUserId = entity.UserId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
