/*
 * Reads and writes rows of the Operation.Document_Group_Node table through SQL Server. Each row
 * carries a system and display name, a tree id, an optional parent node id, a level, an order, a
 * creator id, and active and static flags. Each data method creates a SqlDatabase from the stored
 * connection string, gets the named command from StoredProcedureProvider, binds parameters and
 * runs the command. It runs inside the caller's TransactionManager, or on its own when none is
 * given. Reads fill a TList through the inherited Fill and may take a total count from a second
 * result set; the reads by document, tree, creator, system name and parent differ only in command
 * name and parameter. Writes call AcceptChanges, and Insert takes NodeId back from an output
 * parameter.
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
	/// This class is the Sql implementation of the <see cref="DocumentGroupNodeProviderBase"/>: each method runs the command of its name
	/// (<see cref="StoredProcedureProvider"/>) on the database of the connection string.
	/// </summary>
	public abstract class SqlDocumentGroupNodeProviderBase : DocumentGroupNodeProviderBase
	{
		#region Private Members

		/// <summary>
		/// Each data method creates its SqlDatabase from this string, so it must hold a value, from
		/// the constructor or the property, before the first call.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper alongside each command name; the filter Find and BulkInsert
		/// do not read it.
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

		/// <summary>Creates a new <see cref="SqlDocumentGroupNodeProviderBase"/> instance.</summary>
		public SqlDocumentGroupNodeProviderBase()
		{
		}

		/// <summary>Creates a new <see cref="SqlDocumentGroupNodeProviderBase"/> instance.</summary>
		/// <param name="connectionString">The connection string of the database.</param>
		/// <param name="useStoredProcedure">Whether the commands are stored procedures, or else embedded queries.</param>
		/// <param name="providerInvariantName">The invariant name of the ADO.NET provider.</param>
		public SqlDocumentGroupNodeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Stored without checks; after the parameterless constructor these stay null and false
			// until the properties are assigned.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Delete Methods

		/// <summary>Deletes the row of the primary key.</summary>
		public override bool Delete(TransactionManager transactionManager, int _nodeId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@NodeId", DbType.Int32, _nodeId);

			// Raised with the bound command and no entity, before execution; OnDataRequested
			// follows only when execution returns.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			// A non-null TransactionManager runs the command in its transaction; otherwise it runs
			// alone against the database created above.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The tracking key comes from the entity type and the deleted id, and it is cleared
			// only once the command has returned without throwing.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupNode), _nodeId);
				EntityManager.StopTracking(key);
			}

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			// Convert.ToBoolean of the affected-row count: 0 gives false, any other value gives
			// true.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets the rows that match the where clause, "column = value" terms of the table's columns joined by AND or OR.
		/// </summary>
		public override TList<DocumentGroupNode> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon in the clause ends the call with an empty list and count -1, before a
			// command exists.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentGroupNode>();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Find", _useStoredProcedure);

			// Checks only for upper-case " OR " past the first character. One flag covers all
			// terms, so "node_level = 2 AND node_order = 1 OR tree_id = 3" is sent as an OR
			// search.
			bool searchUsingOr = whereClause.IndexOf(" OR ") > 0;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// All ten column parameters start as DBNull; the loop sets only those whose column the
			// clause names.
			database.AddInParameter(commandWrapper, "@NodeId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeSystemName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeDisplayName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TreeId", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ParentNodeId", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeLevel", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeOrder", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeActive", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NodeStatic", DbType.Boolean, DBNull.Value);

			// Only upper-case joiners are replaced before lowercasing, so "Tree_ID = 2 AND
			// Node_Active = 1" becomes the items "tree_id = 2" and "node_active = 1".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');
			char[] trim = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };

			foreach (string item in items)
			{
				// Each prefix needs a trailing space or '=', which keeps "node_id" from matching a
				// longer name; the number of characters removed is the name's length, 7 here.
				if (item.Trim().StartsWith("node_id ") || item.Trim().StartsWith("node_id="))
				{
					database.SetParameterValue(commandWrapper, "@NodeId", item.Trim().Remove(0, 7).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_system_name ") || item.Trim().StartsWith("node_system_name="))
				{
					// 16 letters for node_system_name; values are lowercased with the whole
					// clause, so "Node_System_Name = 'Root'" sends "root".
					database.SetParameterValue(commandWrapper, "@NodeSystemName", item.Trim().Remove(0, 16).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_display_name ") || item.Trim().StartsWith("node_display_name="))
				{
					database.SetParameterValue(commandWrapper, "@NodeDisplayName", item.Trim().Remove(0, 17).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("tree_id ") || item.Trim().StartsWith("tree_id="))
				{
					// tree_id is also 7 letters; the value stays text here although @TreeId was
					// added as a Byte parameter.
					database.SetParameterValue(commandWrapper, "@TreeId", item.Trim().Remove(0, 7).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("parent_node_id ") || item.Trim().StartsWith("parent_node_id="))
				{
					// Matching is by the start of each term, so "parent_node_id = 3" reaches this
					// branch and never the node_id one; 14 is its length.
					database.SetParameterValue(commandWrapper, "@ParentNodeId", item.Trim().Remove(0, 14).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_level ") || item.Trim().StartsWith("node_level="))
				{
					database.SetParameterValue(commandWrapper, "@NodeLevel", item.Trim().Remove(0, 10).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_order ") || item.Trim().StartsWith("node_order="))
				{
					database.SetParameterValue(commandWrapper, "@NodeOrder", item.Trim().Remove(0, 10).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("user_id_creator ") || item.Trim().StartsWith("user_id_creator="))
				{
					// 15 letters for user_id_creator; "user_id_creator = '12'" loses its quotes
					// and sends "12".
					database.SetParameterValue(commandWrapper, "@UserIdCreator", item.Trim().Remove(0, 15).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_active ") || item.Trim().StartsWith("node_active="))
				{
					// Flags pass as text: "node_active = 1" sends "1", and "Node_Active = True"
					// sends "true" after lowercasing.
					database.SetParameterValue(commandWrapper, "@NodeActive", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else if (item.Trim().StartsWith("node_static ") || item.Trim().StartsWith("node_static="))
				{
					database.SetParameterValue(commandWrapper, "@NodeStatic", item.Trim().Remove(0, 11).Trim().TrimStart(trim).Trim().Trim(singleQuote));
				}
				else
				{
					// An unknown column throws before any query runs; an empty clause also lands
					// here, since its single item is empty.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				// The rows list handed to both events is the same instance, empty now and filled
				// when OnDataRequested fires.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// start and pageLength go to the inherited Fill, which picks the rows to add;
				// count stays -1 unless a second result set carries a total.
				Fill(reader, rows, start, pageLength);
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
				// The finally closes the reader on every path, including a throw from Fill or a
				// handler, without stopping the exception.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the page of the rows that match the filter, sorted by orderBy.</summary>
		public override TList<DocumentGroupNode> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// With no filter collection an empty one is used, so the dynamic command carries no
			// filter terms.
			SqlFilterParameterCollection sqlParams = parameters == null ? new SqlFilterParameterCollection() : parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// The DocumentGroupNodeColumn type, filters, order and page all go to the command
			// builder, which alone shapes the command here.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Find_Dynamic", typeof(DocumentGroupNodeColumn), sqlParams, orderBy, start, pageLength);

			foreach (SqlFilterParameter param in sqlParams)
			{
				// Every filter is bound as an input parameter with its name, its DbType and its
				// GetValue result.
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The page was already requested through the builder, so Fill reads from 0 with no
				// limit. count falls back to the rows read when no count result set follows.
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
		public override TList<DocumentGroupNode> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// No parameters are bound: the named command fixes the row set, and start and
			// pageLength act only inside Fill.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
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
		public override TList<DocumentGroupNode> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetPaged", _useStoredProcedure);

			// Only text commands are rewritten: every SqlUtil.PAGE_INDEX gets 8 hex digits from a
			// fresh GUID appended, such as the token followed by "a41c07e2", giving a different
			// name on each call. Stored procedures are left unchanged.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// The where and order strings go as parameters without the parsing the string Find
			// applies; start becomes @PageIndex and pageLength @PageSize.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Paging happens in the command, so every returned row is kept and count begins as
				// their number.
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

		/// <summary>Gets the rows by DocumentId.</summary>
		public override TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Bound with only @DocumentId; the named command decides how a document id selects
			// nodes.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByDocumentIdFromDocumentGroupNodeDocumentRecord", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromDocumentGroupNodeDocumentRecord", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// As in the other foreign-key reads, paging goes through Fill, and count is -1
				// unless a second result set supplies it.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromDocumentGroupNodeDocumentRecord", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by TreeId.</summary>
		public override TList<DocumentGroupNode> GetByTreeId(TransactionManager transactionManager, byte _treeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByTreeId", _useStoredProcedure);
			// DbType.Byte matches the byte argument, so a tree id here is always 0 through 255.
			database.AddInParameter(commandWrapper, "@TreeId", DbType.Byte, _treeId);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTreeId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTreeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by UserIdCreator.</summary>
		public override TList<DocumentGroupNode> GetByUserIdCreator(TransactionManager transactionManager, short _userIdCreator, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByUserIdCreator", _useStoredProcedure);
			// The creator id is a short bound as Int16, so it ranges from -32768 to 32767.
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, _userIdCreator);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by NodeSystemName.</summary>
		public override TList<DocumentGroupNode> GetByNodeSystemName(TransactionManager transactionManager, string _nodeSystemName, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByNodeSystemName", _useStoredProcedure);
			// Bound as DbType.String, a Unicode string, while the icon table's name parameter is
			// bound as AnsiString.
			database.AddInParameter(commandWrapper, "@NodeSystemName", DbType.String, _nodeSystemName);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByNodeSystemName", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByNodeSystemName", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the rows by ParentNodeId.</summary>
		public override TList<DocumentGroupNode> GetByParentNodeId(TransactionManager transactionManager, System.Nullable<System.Int32> _parentNodeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByParentNodeId", _useStoredProcedure);
			// A Nullable<int> with no value is boxed to a null reference when passed as the object
			// value.
			database.AddInParameter(commandWrapper, "@ParentNodeId", DbType.Int32, _parentNodeId);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByParentNodeId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByParentNodeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>Gets the row by NodeId.</summary>
		public override DocumentGroupNode GetByNodeId(TransactionManager transactionManager, int _nodeId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_GetByNodeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@NodeId", DbType.Int32, _nodeId);

			IDataReader reader = null;
			TList<DocumentGroupNode> rows = new TList<DocumentGroupNode>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByNodeId", rows));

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

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByNodeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// A single row is returned as the entity and no row as null; several rows throw
			// DataException once the reader is closed.
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count > 1)
				throw new DataException("Cannot find the unique instance of the class.");
			return null;
		}

		#endregion

		#region BulkInsert

		/// <summary>Inserts the new entities of the list at once, with SqlBulkCopy.</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentGroupNode> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// An open TransactionManager supplies its SqlConnection and SqlTransaction, so the
			// copy joins that transaction; otherwise a new connection is opened from the
			// connection string.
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

			// In seconds, so a single WriteToServer may take up to six minutes; CheckConstraints
			// above makes the server check table constraints during the copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[Document_Group_Node]";

			// Parent_Node_ID is the only column allowing DBNull; all ten columns are named as in
			// the destination and mapped below by name.
			DataTable data = new DataTable();
			DataColumn column;
			column = data.Columns.Add("Node_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Node_System_Name", typeof(System.String));
			column.AllowDBNull = false;
			column = data.Columns.Add("Node_Display_Name", typeof(System.String));
			column.AllowDBNull = false;
			column = data.Columns.Add("Tree_ID", typeof(System.Byte));
			column.AllowDBNull = false;
			column = data.Columns.Add("Parent_Node_ID", typeof(System.Int32));
			column.AllowDBNull = true;
			column = data.Columns.Add("Node_Level", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("Node_Order", typeof(System.Int32));
			column.AllowDBNull = false;
			column = data.Columns.Add("User_ID_Creator", typeof(System.Int16));
			column.AllowDBNull = false;
			column = data.Columns.Add("Node_Active", typeof(System.Boolean));
			column.AllowDBNull = false;
			column = data.Columns.Add("Node_Static", typeof(System.Boolean));
			column.AllowDBNull = false;

			bulkCopy.ColumnMappings.Add("Node_ID", "Node_ID");
			bulkCopy.ColumnMappings.Add("Node_System_Name", "Node_System_Name");
			bulkCopy.ColumnMappings.Add("Node_Display_Name", "Node_Display_Name");
			bulkCopy.ColumnMappings.Add("Tree_ID", "Tree_ID");
			bulkCopy.ColumnMappings.Add("Parent_Node_ID", "Parent_Node_ID");
			bulkCopy.ColumnMappings.Add("Node_Level", "Node_Level");
			bulkCopy.ColumnMappings.Add("Node_Order", "Node_Order");
			bulkCopy.ColumnMappings.Add("User_ID_Creator", "User_ID_Creator");
			bulkCopy.ColumnMappings.Add("Node_Active", "Node_Active");
			bulkCopy.ColumnMappings.Add("Node_Static", "Node_Static");

			foreach (DocumentGroupNode entity in entities)
			{
				// Only Added entities become rows; the same check after the write keeps the
				// accepted entities the same as the copied ones.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = data.NewRow();
				// Node_ID is copied from the entity, unlike Insert, which takes the key from an
				// output parameter.
				row["Node_ID"] = entity.NodeId;
				row["Node_System_Name"] = entity.NodeSystemName;
				row["Node_Display_Name"] = entity.NodeDisplayName;
				row["Tree_ID"] = entity.TreeId;
				// ParentNodeId is a Nullable<int>; with no value, the cast to object yields null
				// and ?? stores DBNull.
				row["Parent_Node_ID"] = (object)entity.ParentNodeId ?? DBNull.Value;
				row["Node_Level"] = entity.NodeLevel;
				row["Node_Order"] = entity.NodeOrder;
				row["User_ID_Creator"] = entity.UserIdCreator;
				row["Node_Active"] = entity.NodeActive;
				row["Node_Static"] = entity.NodeStatic;
				data.Rows.Add(row);
			}

			try
			{
				// A failing write rethrows after the finally closes the copy, so the loop below
				// never runs and the entities remain Added.
				bulkCopy.WriteToServer(data);
			}
			finally
			{
				bulkCopy.Close();
			}

			foreach (DocumentGroupNode entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				// Reached only after a successful write.
				entity.AcceptChanges();
			}
		}

		#endregion

		#region Insert and Update

		/// <summary>Inserts the entity; a key that the database assigns is read back into it.</summary>
		public override bool Insert(TransactionManager transactionManager, DocumentGroupNode entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Insert", _useStoredProcedure);

			// @NodeId is an output parameter of 4 bytes, the size of an Int32; the entity's own
			// NodeId is never sent on insert.
			database.AddOutParameter(commandWrapper, "@NodeId", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@NodeSystemName", DbType.String, entity.NodeSystemName);
			database.AddInParameter(commandWrapper, "@NodeDisplayName", DbType.String, entity.NodeDisplayName);
			database.AddInParameter(commandWrapper, "@TreeId", DbType.Byte, entity.TreeId);
			database.AddInParameter(commandWrapper, "@ParentNodeId", DbType.Int32, entity.ParentNodeId);
			database.AddInParameter(commandWrapper, "@NodeLevel", DbType.Int32, entity.NodeLevel);
			database.AddInParameter(commandWrapper, "@NodeOrder", DbType.Int32, entity.NodeOrder);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator);
			database.AddInParameter(commandWrapper, "@NodeActive", DbType.Boolean, entity.NodeActive);
			database.AddInParameter(commandWrapper, "@NodeStatic", DbType.Boolean, entity.NodeStatic);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// The key set by the command is copied back before AcceptChanges; a DBNull value here
			// makes the unboxing cast throw InvalidCastException.
			entity.NodeId = (System.Int32)database.GetParameterValue(commandWrapper, "@NodeId");
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero affected-row count returns true.
			return Convert.ToBoolean(results);
		}

		/// <summary>Updates the row of the entity with its values.</summary>
		public override bool Update(TransactionManager transactionManager, DocumentGroupNode entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Node_Update", _useStoredProcedure);

			// Update sends only the current NodeId as the key, with no original-key parameter,
			// together with all nine other columns.
			database.AddInParameter(commandWrapper, "@NodeId", DbType.Int32, entity.NodeId);
			database.AddInParameter(commandWrapper, "@NodeSystemName", DbType.String, entity.NodeSystemName);
			database.AddInParameter(commandWrapper, "@NodeDisplayName", DbType.String, entity.NodeDisplayName);
			database.AddInParameter(commandWrapper, "@TreeId", DbType.Byte, entity.TreeId);
			database.AddInParameter(commandWrapper, "@ParentNodeId", DbType.Int32, entity.ParentNodeId);
			database.AddInParameter(commandWrapper, "@NodeLevel", DbType.Int32, entity.NodeLevel);
			database.AddInParameter(commandWrapper, "@NodeOrder", DbType.Int32, entity.NodeOrder);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator);
			database.AddInParameter(commandWrapper, "@NodeActive", DbType.Boolean, entity.NodeActive);
			database.AddInParameter(commandWrapper, "@NodeStatic", DbType.Boolean, entity.NodeStatic);

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// Tracking under the entity's key ends before AcceptChanges, and neither runs if the
			// command threw.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}

		#endregion
	} // end class
} // end namespace
