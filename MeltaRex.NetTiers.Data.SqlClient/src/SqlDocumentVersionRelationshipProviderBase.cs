/*
 * Performs the SQL Server data access for DocumentVersionRelationship rows. Every method builds a
 * fresh SqlDatabase from the stored connection string, gets its command from
 * StoredProcedureProvider by a fixed name, and adds the parameters. It then executes the command
 * inside the given TransactionManager, or on its own connection when that is null. Reads fill a
 * TList and may take a total count from a second result set. Each execution sits between
 * OnDataRequesting and OnDataRequested. Writes call AcceptChanges, and Delete and Update also drop
 * the entity from EntityManager tracking when tracking is enabled.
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
	/// This class is the Sql implementation of the <see cref="DocumentVersionRelationshipProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlDocumentVersionRelationshipProviderBase : DocumentVersionRelationshipProviderBase
	{
		#region Private Members

		/// <summary>
		/// Read by every method to build its SqlDatabase, and by BulkInsert to open its own
		/// connection when no open transaction is given; it stays null until the second constructor
		/// or the property sets it.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Handed to StoredProcedureProvider.GetCommandWrapper to choose between a stored procedure
		/// and an embedded query. The dynamic Find is the only method that calls an overload
		/// without it.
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

		/// <summary>Creates a new <see cref="SqlDocumentVersionRelationshipProviderBase"/> instance.</summary>
		public SqlDocumentVersionRelationshipProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlDocumentVersionRelationshipProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlDocumentVersionRelationshipProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The parameterless constructor leaves these as null, false and null, so a caller
			// using it must set ConnectionString before calling any data method.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion)
		{
			// A new SqlDatabase is built on every call; no connection object is kept between calls
			// on this instance.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			database.AddInParameter(commandWrapper, "@DocumentVersion", DbType.Int16, _documentVersion);

			// Handlers receive the command with its parameters already added, before it runs.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			// ExecuteNonQuery returns the affected row count. With a transaction manager the
			// command joins that transaction; otherwise it runs on the database directly.
			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Only when tracking is on is the key rebuilt from the same two primary key values
			// passed to the command and removed from EntityManager. This happens whatever the row
			// count was.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentVersionRelationship), _documentId, _documentVersion);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Any nonzero affected count gives true. For example, 1 deleted row gives true and 0
			// rows gives false.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<DocumentVersionRelationship> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count is set before the early return, so a where clause containing a semicolon
			// yields an empty list with count -1 and no command is run.
			count = -1;
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentVersionRelationship>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Find", _useStoredProcedure);

			// The test is case sensitive and needs a space on each side. "a = 1 OR b = 2" sets
			// @SearchUsingOR to true, while "a = 1 or b = 2" leaves it false. Since IndexOf must
			// be greater than 0, " OR " at position 0 does not count.
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// Every filter parameter starts as DBNull. Only the columns named in the where clause
			// get a value in the loop below.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentVersion", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ParentDocumentId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@InitialDocumentId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentType", DbType.String, DBNull.Value);

			// Both joiners become '|' before lowercasing, so mixed AND/OR clauses split into plain
			// terms. The whole string, values included, is then lowercased: "Document_Type =
			// 'Memo'" arrives as the value memo.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			foreach (string item in items)
			{
				// Each prefix check needs a trailing space or '=', so a column whose name only
				// starts with document_id falls through to the ArgumentException.
				if (item.Trim().StartsWith("document_id ") || item.Trim().StartsWith("document_id="))
				{
					// Trace for "document_id = 5": Remove(0, 11) drops the 11-character column
					// name and leaves " = 5". Trim gives "= 5", TrimStart('=') gives " 5", and
					// Trim then the quote trim give "5". The remove count in each branch equals
					// the length of its column name.
					database.SetParameterValue(commandWrapper, "@DocumentId", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("document_version ") || item.Trim().StartsWith("document_version="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentVersion", item.Trim().Remove(0, 16).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("parent_document_id ") || item.Trim().StartsWith("parent_document_id="))
				{
					database.SetParameterValue(commandWrapper, "@ParentDocumentId", item.Trim().Remove(0, 18).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("initial_document_id ") || item.Trim().StartsWith("initial_document_id="))
				{
					database.SetParameterValue(commandWrapper, "@InitialDocumentId", item.Trim().Remove(0, 19).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("document_type ") || item.Trim().StartsWith("document_type="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentType", item.Trim().Remove(0, 13).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					// Any term that names no column of the table, including an empty term from an
					// empty where clause, stops the search with this exception before the command
					// runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				// The list passed here is still empty; OnDataRequested below gets the same list
				// after it is filled.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The start and pageLength window goes to Fill and not to the command, which
				// carries no paging parameters here.
				Fill(reader, rows, start, pageLength);
				// count stays -1 unless the command returns a second result set whose first row
				// has an integer in its first column.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when execution or Fill throws. In that case
				// OnDataRequested is not raised and the exception propagates.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<DocumentVersionRelationship> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null filter collection becomes an empty one, so the dynamic command is built with
			// no filter parameters.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload takes the column type, filters, orderBy and page bounds, and builds
			// the command text from them; UseStoredProcedure plays no part.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Find_Dynamic", typeof(DocumentVersionRelationshipColumn), sqlParams, orderBy, start, pageLength);

			// Each filter contributes an input parameter with its own name, type and value,
			// matching what the builder put into the command text.
			foreach (SqlFilterParameter param in sqlParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The command already receives start and pageLength, so Fill takes every returned
				// row from index 0.
				Fill(reader, rows, 0, int.MaxValue);
				// Unlike the where-clause Find, count falls back to the number of rows read when
				// no second result set carries a total.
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
		public override TList<DocumentVersionRelationship> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// GetAll passes the page window to Fill. count stays -1 unless a second result set
				// supplies the total.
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
		public override TList<DocumentVersionRelationship> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_GetPaged", _useStoredProcedure);

			// This applies only to an embedded text query. The PAGE_INDEX token in the text gets
			// the first 8 hex digits of a new GUID appended, so each call uses its own name for
			// it, for example PAGE_INDEX plus 3f2a9c1e.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// The where clause and order are passed as plain string parameters. Unlike Find, this
			// method does not parse or inspect them.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index and pageLength as the page size, so Fill below
			// reads all returned rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, 0, int.MaxValue);
				// count defaults to the rows on this page and is replaced by the second result
				// set's first integer when one exists.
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
		public override TList<DocumentVersionRelationship> GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_GetByDocumentId", _useStoredProcedure);
			// Only the DocumentId filter is sent; the page window is applied by Fill, and count
			// stays -1 without a second result set.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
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

		/// <summary>Gets the rows by InitialDocumentId.</summary>
		public override TList<DocumentVersionRelationship> GetByInitialDocumentId(TransactionManager transactionManager, System.Int32 _initialDocumentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_GetByInitialDocumentId", _useStoredProcedure);
			// Same flow as GetByDocumentId, filtering on InitialDocumentId instead.
			database.AddInParameter(commandWrapper, "@InitialDocumentId", DbType.Int32, _initialDocumentId);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByInitialDocumentId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByInitialDocumentId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by DocumentId, InitialDocumentId.</summary>
		public override TList<DocumentVersionRelationship> GetByDocumentIdInitialDocumentId(TransactionManager transactionManager, System.Int32 _documentId, System.Int32 _initialDocumentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_GetByDocumentIdInitialDocumentId", _useStoredProcedure);
			// Both values go to one command, which filters on the pair. Paging and count follow
			// the other GetBy methods.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			database.AddInParameter(commandWrapper, "@InitialDocumentId", DbType.Int32, _initialDocumentId);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdInitialDocumentId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdInitialDocumentId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the row by DocumentId, DocumentVersion.</summary>
		public override DocumentVersionRelationship GetByDocumentIdDocumentVersion(TransactionManager transactionManager, System.Int32 _documentId, System.Int16 _documentVersion, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_GetByDocumentIdDocumentVersion", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			// These two values form the primary key, the same pair used by Delete and by the
			// tracking key.
			database.AddInParameter(commandWrapper, "@DocumentVersion", DbType.Int16, _documentVersion);

			IDataReader reader = null;
			TList<DocumentVersionRelationship> rows = new TList<DocumentVersionRelationship>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdDocumentVersion", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The page window still goes to Fill, so a start greater than 0 can skip the only
				// matching row and lead to a null result.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdDocumentVersion", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Exactly one row returns that entity, none returns null, and more than one throws
			// DataException.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentVersionRelationship> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// The copy joins the manager's connection and transaction only when the manager is
			// open. A non-null but closed manager falls through to a separate connection from the
			// connection string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check table constraints during the copy.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds and covers the whole WriteToServer call.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Document].[Document_Version_Relationship]";

			// The in-memory table uses the destination's column names and types, and each column
			// rejects DBNull.
			DataTable data = new DataTable();
			DataColumn column;
			column = data.Columns.Add("Document_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Document_Version", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("Parent_Document_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Initial_Document_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Document_Type", typeof(System.String));
			column.AllowDBNull = false;

			// Mappings are by name, so the column order in the DataTable does not have to match
			// the destination table.
			bulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			bulkCopy.ColumnMappings.Add("Document_Version", "Document_Version");
			bulkCopy.ColumnMappings.Add("Parent_Document_ID", "Parent_Document_ID");
			bulkCopy.ColumnMappings.Add("Initial_Document_ID", "Initial_Document_ID");
			bulkCopy.ColumnMappings.Add("Document_Type", "Document_Type");

			foreach (DocumentVersionRelationship entity in entities)
			{
				// Only entities in the Added state are copied; existing, changed or deleted ones
				// are skipped. An empty list or one with no Added entities sends an empty table.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				row["Document_ID"] = entity.DocumentId;
				row["Document_Version"] = entity.DocumentVersion;
				row["Parent_Document_ID"] = entity.ParentDocumentId;
				row["Initial_Document_ID"] = entity.InitialDocumentId;
				row["Document_Type"] = entity.DocumentType;
				data.Rows.Add(row);
			}

			try
			{
				// All collected rows go to the server in one call.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				// The bulk copy is closed even when WriteToServer throws. In that case the loop
				// below does not run and the entities stay Added.
				bulkCopy.Close();
			}

			// Runs only after a successful write and marks the same Added entities unchanged, so a
			// second BulkInsert of this list copies nothing.
			foreach (DocumentVersionRelationship entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, DocumentVersionRelationship entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Insert", _useStoredProcedure);

			// All five columns are sent as the entity holds them, the key columns included.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@DocumentVersion", DbType.Int16, entity.DocumentVersion);
			database.AddInParameter(commandWrapper, "@ParentDocumentId", DbType.Int32, entity.ParentDocumentId);
			database.AddInParameter(commandWrapper, "@InitialDocumentId", DbType.Int32, entity.InitialDocumentId);
			database.AddInParameter(commandWrapper, "@DocumentType", DbType.String, entity.DocumentType);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// These run whatever the affected count was. The Original key values become the
			// inserted key, which a later Update sends as the original key.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.OriginalDocumentVersion = entity.DocumentVersion;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// True when at least one row was affected.
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, DocumentVersionRelationship entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Version_Relationship_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			// The key values the entity had when loaded travel beside the current ones, so a
			// changed DocumentId or DocumentVersion still arrives with its previous value.
			database.AddInParameter(commandWrapper, "@OriginalDocumentId", DbType.Int32, entity.OriginalDocumentId);
			database.AddInParameter(commandWrapper, "@DocumentVersion", DbType.Int16, entity.DocumentVersion);
			database.AddInParameter(commandWrapper, "@OriginalDocumentVersion", DbType.Int16, entity.OriginalDocumentVersion);
			database.AddInParameter(commandWrapper, "@ParentDocumentId", DbType.Int32, entity.ParentDocumentId);
			database.AddInParameter(commandWrapper, "@InitialDocumentId", DbType.Int32, entity.InitialDocumentId);
			database.AddInParameter(commandWrapper, "@DocumentType", DbType.String, entity.DocumentType);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The entity is removed from tracking under its own EntityTrackingKey before its
			// Original values are reset below.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// The current key now becomes the original key, so the next Update of this entity
			// sends the key it was just saved with.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.OriginalDocumentVersion = entity.DocumentVersion;
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// True when the command affected any row. The entity is marked unchanged even when it
			// affected none.
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
