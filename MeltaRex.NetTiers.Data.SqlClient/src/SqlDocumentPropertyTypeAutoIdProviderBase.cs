/*
 * Reads and writes rows of the Document.Document_Property_Type_AutoId table on SQL Server as
 * DocumentPropertyTypeAutoId entities. Every method builds a fresh SqlDatabase from the stored
 * connection string and gets its command from StoredProcedureProvider, as a stored procedure or as
 * embedded query text depending on UseStoredProcedure. It then adds parameters and raises
 * OnDataRequesting. The command runs inside the caller's TransactionManager when one is given, or
 * directly otherwise, and OnDataRequested is raised afterwards. Read methods load rows through
 * Fill and take a total count from an optional second result set; writes call AcceptChanges on
 * entities and, with entity tracking on, stop tracking affected keys.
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
	/// This class is the Sql implementation of the <see cref="DocumentPropertyTypeAutoIdProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlDocumentPropertyTypeAutoIdProviderBase : DocumentPropertyTypeAutoIdProviderBase
	{
		#region Private Members

		/// <summary>
		/// Every method reads these settings at the start of its own call, so a changed property
		/// takes effect on the next call.
		/// </summary>
		private string _connectionString;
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

		/// <summary>Creates a new <see cref="SqlDocumentPropertyTypeAutoIdProviderBase"/> instance.</summary>
		public SqlDocumentPropertyTypeAutoIdProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlDocumentPropertyTypeAutoIdProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlDocumentPropertyTypeAutoIdProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The settings are stored as given; no value is checked here.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, short _propTypeId)
		{
			// A new SqlDatabase is created per call, so nothing is cached between calls.
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The same command name serves both modes; _useStoredProcedure decides whether it runs
			// as a procedure or is looked up as query text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Delete", _useStoredProcedure);
			// Int16 matches the short key type used for @PropTypeId throughout this class.
			database.AddInParameter(commandWrapper, "@PropTypeId", DbType.Int16, _propTypeId);

			// Raised before execution, so handlers see the command with its parameters already
			// set.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// With a transaction manager, the delete joins its transaction; without one, it runs
			// on its own.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// No entity object is passed in, so the tracking key is built from the entity type and
			// the id alone before tracking is stopped under it.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyTypeAutoId), _propTypeId);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Convert.ToBoolean is true for any nonzero count: one deleted row gives true, zero
			// rows give false, and a negative count also gives true.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<DocumentPropertyTypeAutoId> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The early return below leaves count at -1 and returns an empty list.
			count = -1;
			// Any semicolon makes the method return an empty list without reaching the database; a
			// null whereClause throws NullReferenceException here.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentPropertyTypeAutoId>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Find", _useStoredProcedure);

			// This is checked on the original text and is case-sensitive, so only an upper-case "
			// OR " sets it. One OR makes the whole search use OR even when AND terms are present,
			// and IndexOf > 0 ignores a clause that begins with " OR ".
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// Every column parameter starts as DBNull, so columns not named in the clause are sent
			// as null.
			database.AddInParameter(commandWrapper, "@PropTypeId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NextAutoId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IncrementAmount", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Prefix", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Postfix", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsEformOnly", DbType.Boolean, DBNull.Value);

			// Only upper-case " AND " and " OR " split terms; the text is lower-cased afterwards,
			// so the values sent are lower-cased too.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			// Example: "PropTypeId = '5' AND Prefix = 'AB'" splits into "proptypeid = '5'" and
			// "prefix = 'ab'". The first has its 10-character name removed, leaving " = '5'",
			// which trimming of spaces, the leading '=' and the quotes turns into "5".
			foreach (string item in items)
			{
				// The name must be followed by a space or '=', so a longer column name that starts
				// the same way does not match; in each branch the Remove count equals the length
				// of the name.
				if (item.Trim().StartsWith("proptypeid ") || item.Trim().StartsWith("proptypeid="))
				{
					database.SetParameterValue(commandWrapper, "@PropTypeId", item.Trim().Remove(0, 10).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("nextautoid ") || item.Trim().StartsWith("nextautoid="))
				{
					database.SetParameterValue(commandWrapper, "@NextAutoId", item.Trim().Remove(0, 10).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("incrementamount ") || item.Trim().StartsWith("incrementamount="))
				{
					database.SetParameterValue(commandWrapper, "@IncrementAmount", item.Trim().Remove(0, 15).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("prefix ") || item.Trim().StartsWith("prefix="))
				{
					database.SetParameterValue(commandWrapper, "@Prefix", item.Trim().Remove(0, 6).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("postfix ") || item.Trim().StartsWith("postfix="))
				{
					database.SetParameterValue(commandWrapper, "@Postfix", item.Trim().Remove(0, 7).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("iseformonly ") || item.Trim().StartsWith("iseformonly="))
				{
					database.SetParameterValue(commandWrapper, "@IsEformOnly", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					// A term naming any other column throws instead of being ignored. An empty
					// term, such as the one left by a trailing " AND ", also throws.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			TList<DocumentPropertyTypeAutoId> rows = new TList<DocumentPropertyTypeAutoId>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// start and pageLength are passed on to Fill along with the reader.
				Fill(reader, rows, start, pageLength);
				count = -1;
				// A second result set, when present, holds the total in its first column; without
				// one, count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// Closing in finally releases the reader even when execution, Fill or an event
				// handler throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<DocumentPropertyTypeAutoId> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null collection becomes an empty one, so the loop below adds no parameters.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds its command from the column enum, the filters, orderBy, start
			// and pageLength, and does not consult _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Find_Dynamic", typeof(DocumentPropertyTypeAutoIdColumn), sqlParams, orderBy, start, pageLength);

			// Each filter's value is added under the filter's own name and DbType.
			foreach (SqlFilterParameter param in sqlParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<DocumentPropertyTypeAutoId> rows = new TList<DocumentPropertyTypeAutoId>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// All returned rows are kept (0, int.MaxValue) because start and pageLength
				// already went into the command. When no second result set comes back, count falls
				// back to the number of rows read.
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
		public override TList<DocumentPropertyTypeAutoId> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Same read path as the first Find: start and pageLength go to Fill, and count is -1
			// unless a total comes back.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentPropertyTypeAutoId> rows = new TList<DocumentPropertyTypeAutoId>();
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
		public override TList<DocumentPropertyTypeAutoId> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_GetPaged", _useStoredProcedure);

			// For embedded query text only, each occurrence of the page-index name gets an
			// 8-hex-digit suffix from a new Guid, so every call's text uses a different name;
			// stored procedures are left unchanged.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// whereClause and orderBy are sent whole as text, unlike Find, which parses its clause
			// into column parameters; start is sent as @PageIndex.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DocumentPropertyTypeAutoId> rows = new TList<DocumentPropertyTypeAutoId>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Every returned row is kept because @PageIndex and @PageSize were already sent;
				// with no second result set, count is the number of rows on this page.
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

		/// <summary>Gets the row by PropTypeId.</summary>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId GetByPropTypeId(TransactionManager transactionManager, short _propTypeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_GetByPropTypeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropTypeId", DbType.Int16, _propTypeId);

			IDataReader reader = null;
			TList<DocumentPropertyTypeAutoId> rows = new TList<DocumentPropertyTypeAutoId>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropTypeId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropTypeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Zero rows give null, one row gives that entity, and more than one row throws
			// DataException, because a key must match at most one row.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyTypeAutoId> entities)
		{
			// When the transaction manager is open, the copy uses its connection and transaction,
			// so the rows commit or roll back with the rest of that work. Otherwise the copy opens
			// its own connection from the connection string.
			SqlBulkCopy bulkCopy = null;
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

			// The timeout is in seconds.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Document].[Document_Property_Type_AutoId]";

			// The column names and types mirror the destination table, and the mappings below pair
			// them by name. Renaming a column therefore needs matching changes in the table, the
			// mappings and the row fill.
			DataTable data = new DataTable();
			DataColumn column;
			column = data.Columns.Add("PropTypeId", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("NextAutoId", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("IncrementAmount", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Prefix", typeof(System.String));
			column.AllowDBNull = true;
			column = data.Columns.Add("Postfix", typeof(System.String));
			column.AllowDBNull = true;
			column = data.Columns.Add("IsEFormOnly", typeof(System.Boolean));
			column.AllowDBNull = false;

			bulkCopy.ColumnMappings.Add("PropTypeId", "PropTypeId");
			bulkCopy.ColumnMappings.Add("NextAutoId", "NextAutoId");
			bulkCopy.ColumnMappings.Add("IncrementAmount", "IncrementAmount");
			bulkCopy.ColumnMappings.Add("Prefix", "Prefix");
			bulkCopy.ColumnMappings.Add("Postfix", "Postfix");
			bulkCopy.ColumnMappings.Add("IsEFormOnly", "IsEFormOnly");

			// Only entities in the Added state are copied; all others are skipped. An empty list,
			// or one with no Added entities, sends an empty table.
			foreach (DocumentPropertyTypeAutoId entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				row["PropTypeId"] = entity.PropTypeId;
				row["NextAutoId"] = entity.NextAutoId;
				row["IncrementAmount"] = entity.IncrementAmount;
				// A null Prefix or Postfix becomes DBNull, which the two nullable columns accept.
				row["Prefix"] = (object)entity.Prefix ?? DBNull.Value;
				row["Postfix"] = (object)entity.Postfix ?? DBNull.Value;
				row["IsEFormOnly"] = entity.IsEformOnly;
				data.Rows.Add(row);
			}

			try
			{
				// If WriteToServer throws, the AcceptChanges loop below is never reached, so the
				// entities keep their Added state and can be sent again.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}

			// This second pass runs after the write, so no entity is marked until the copy has
			// succeeded; it marks only the entities that were copied.
			foreach (DocumentPropertyTypeAutoId entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, DocumentPropertyTypeAutoId entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Insert", _useStoredProcedure);

			// Every column is sent, including PropTypeId, so the caller supplies the key value.
			database.AddInParameter(commandWrapper, "@PropTypeId", DbType.Int16, entity.PropTypeId);
			database.AddInParameter(commandWrapper, "@NextAutoId", DbType.Int32, entity.NextAutoId);
			database.AddInParameter(commandWrapper, "@IncrementAmount", DbType.Int32, entity.IncrementAmount);
			database.AddInParameter(commandWrapper, "@Prefix", DbType.AnsiString, entity.Prefix);
			database.AddInParameter(commandWrapper, "@Postfix", DbType.AnsiString, entity.Postfix);
			database.AddInParameter(commandWrapper, "@IsEformOnly", DbType.Boolean, entity.IsEformOnly);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Recording the key as the original lets a later Update find this row through
			// @OriginalPropTypeId.
			entity.OriginalPropTypeId = entity.PropTypeId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, DocumentPropertyTypeAutoId entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_AutoId_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@PropTypeId", DbType.Int16, entity.PropTypeId);
			// The key the row had is sent alongside the current PropTypeId, so a changed key on
			// the entity can still be matched to its row.
			database.AddInParameter(commandWrapper, "@OriginalPropTypeId", DbType.Int16, entity.OriginalPropTypeId);
			database.AddInParameter(commandWrapper, "@NextAutoId", DbType.Int32, entity.NextAutoId);
			database.AddInParameter(commandWrapper, "@IncrementAmount", DbType.Int32, entity.IncrementAmount);
			database.AddInParameter(commandWrapper, "@Prefix", DbType.AnsiString, entity.Prefix);
			database.AddInParameter(commandWrapper, "@Postfix", DbType.AnsiString, entity.Postfix);
			database.AddInParameter(commandWrapper, "@IsEformOnly", DbType.Boolean, entity.IsEformOnly);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Tracking is stopped under the entity's current tracking key after the write.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// The new key becomes the original, so the next Update targets the row under its new
			// key.
			entity.OriginalPropTypeId = entity.PropTypeId;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
