using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for WorkflowAction.
	/// </summary>
	public abstract class SqlWorkflowActionProviderBase : WorkflowActionProviderBase
	{
	#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
	#endregion
		
		#region Contructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowActionProviderBase"/> class.
		/// </summary>
		public SqlWorkflowActionProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowActionProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">Specifies if the data provider should use stored procedures or inline dynamic queries.</param>
		/// <param name="providerInvariantName">The database provider invariant name.</param>	
		public SqlWorkflowActionProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>
		/// <value>The ConnectionString.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Get or set if the data provider must use stored procedure or not.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		/// <value>The ProviderInvariantName.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> parameter to specify a <see cref="TransactionManager"/>.		
		/// Did not Deep Load Collections and Nested objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_actionId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _actionId)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Delete", _useStoredProcedure);
			database.AddInParameter(cmd, "@ActionId", DbType.Int16, _actionId);
			
			OnDataRequesting(new CommandEventArgs(cmd, "Delete"));	
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, cmd);
			}
			
			// The entity is removed from the tracking cache so a later lookup by this key does not
			// return the deleted row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowAction), _actionId);
				EntityManager.StopTracking(key);
			}
			
			OnDataRequested(new CommandEventArgs(cmd, "Delete"));
			
			cmd = null;
			// Any non-zero row count gives true; zero rows affected, such as a missing key, gives
			// false.
			return Convert.ToBoolean(results);
		}

		#endregion
		#region Find Methods

		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The whereclause string parameter. Must be starting with "WHERE".</param>
		/// <param name="start">Window's lower bound. Start row index.</param>
		/// <param name="pageLength">Window's size. Number of rows.</param>
		/// <param name="count">out parameter that return the total records in the datasource after filtering (should be >= TList.Count). Returns -1 whenever we do not know the total count.</param>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Use single quote around string values (WHERE FirstName='John').
		/// SqlFilterParameters are not supported.
		/// Equal operator = is assumed when missing (WHERE FirstName 'John') is the same as (WHERE FirstName='John')
		/// </remarks>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowAction> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list with count still -1, before
			// any database work is done.
			if (whereClause.IndexOf(";") > -1) return new MeltaRex.NetTiers.Entities.TList<WorkflowAction>();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// OR mode is set for the whole query when any " OR " is present, so mixing AND and OR
			// in one clause cannot be expressed; every filter is combined the same way.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(cmd, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(cmd, "@ActionId", DbType.Int16, DBNull.Value); 	
			database.AddInParameter(cmd, "@WorkflowId", DbType.Int16, DBNull.Value); 	
			database.AddInParameter(cmd, "@ActionEnumId", DbType.Int16, DBNull.Value); 	
			database.AddInParameter(cmd, "@ParentActionId", DbType.Int16, DBNull.Value); 	
			
			// Replace mock parameter names by the real one (ex : CompanyName = @CompanyName)
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing happens after the split on " AND " and " OR ", which is why those
			// operators must be written in capitals; lower-case "and" stays inside one filter and
			// fails the column match below. Values are lower-cased too, so quoted text reaches the
			// parameter in lower case.
			string[] filters = whereClause.ToLower().Split('|');
			
			char[] equal = {'='};
			char[] quote = {'\''};
			
			foreach (string filter in filters)
			{		
				// Each prefix is checked with a trailing space or "=", so "actionid" does not also
				// match "actionidx". Longer names sharing a start, such as "actionenumid", are
				// still safe because the space or "=" must follow directly.
				if (filter.Trim().StartsWith("actionid ") || filter.Trim().StartsWith("actionid="))
				{
					// Remove(0, 8) drops the eight characters of "actionid"; the count must match
					// the prefix length. For "actionid = '5'" the steps give "= '5'", then "'5'",
					// then "5".
					database.SetParameterValue(cmd, "@ActionId", filter.Trim().Remove(0, 8).Trim().TrimStart(equal).Trim().Trim(quote));
				}
				else if (filter.Trim().StartsWith("workflowid ") || filter.Trim().StartsWith("workflowid="))
				{
					// The value 10 is the length of "workflowid".
					database.SetParameterValue(cmd, "@WorkflowId", filter.Trim().Remove(0, 10).Trim().TrimStart(equal).Trim().Trim(quote));
				}
				else if (filter.Trim().StartsWith("actionenumid ") || filter.Trim().StartsWith("actionenumid="))
				{
					// The value 12 is the length of "actionenumid".
					database.SetParameterValue(cmd, "@ActionEnumId", filter.Trim().Remove(0, 12).Trim().TrimStart(equal).Trim().Trim(quote));
				}
				else if (filter.Trim().StartsWith("parentactionid ") || filter.Trim().StartsWith("parentactionid="))
				{
					// The value 14 is the length of "parentactionid".
					database.SetParameterValue(cmd, "@ParentActionId", filter.Trim().Remove(0, 14).Trim().TrimStart(equal).Trim().Trim(quote));
				}
				
				else
				{
					// Any filter naming another column, or a clause not starting with a supported
					// column such as one keeping its leading "WHERE", stops the whole search with
					// an exception before the command runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filter);
				}
			}
			
			IDataReader reader = null;	
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{					
				OnDataRequesting(new CommandEventArgs(cmd, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
		
				// Paging is applied while reading, so start and pageLength select rows out of the
				// full result set returned by the procedure.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The total count is read from a second result set when present; otherwise count
				// stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			
				OnDataRequested(new CommandEventArgs(cmd, "Find", tmp));
			}
			finally
			{
				// Closing the reader in finally releases the connection even when Fill or an event
				// handler throws.
				if (reader != null) reader.Close();
				cmd = null;
			}
						
			return tmp;
		}

		/// <summary>
		/// Returns a typed collection of <c>WorkflowAction</c> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Filter parameters collection. An empty collection is used when <c>null</c>.</param>
		/// <param name="orderBy">Sort expression (SQL style).</param>
		/// <param name="start">Window's lower bound. Start row index.</param>
		/// <param name="pageLength">Window's size. Number of rows.</param>
		/// <param name="count">out parameter that return the total records in the datasource after filtering (should be >= TList.Count)</param>
		/// <remarks>Operators must be capitalized (OR, AND). SqlFilterParameters are supported.</remarks>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowAction> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null collection becomes an empty one so the loop and the command builder always
			// have a list to work with.
			SqlFilterParameterCollection sqlFilterCollection = null;
			if (parameters == null)
				sqlFilterCollection = new SqlFilterParameterCollection();
			else
				sqlFilterCollection = parameters.GetParameters();

			Database database = new SqlDatabase(_connectionString);
			// Filters, order and paging are all passed to the command builder, so the page is
			// expected to be cut on the server.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Find_Dynamic", typeof(WorkflowActionColumn), sqlFilterCollection, orderBy, start, pageLength);
			
			// Converts .Net parameters to Sql parameters
			for (int i = 0; i < sqlFilterCollection.Count; i++)
			{
				SqlFilterParameter sqlFilterParameter = sqlFilterCollection[i];
				// Each filter parameter is added under its own name, so the names produced by the
				// filter collection must match those placed in the generated command text.
				database.AddInParameter(cmd, sqlFilterParameter.Name, sqlFilterParameter.DbType, sqlFilterParameter.GetValue());
			}
			
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			IDataReader reader = null;	
			
			try
			{				
				OnDataRequesting(new CommandEventArgs(cmd, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
		
				// All returned rows are read here because the page was already cut on the server.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Without a second result set the count falls back to the number of rows on this
				// page, not the full total.
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			
				OnDataRequested(new CommandEventArgs(cmd, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
						
			return tmp;
		}

		#endregion

		#region Get By Index Methods
		/// <summary>
		/// Returns rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Window's lower bound. Start count.</param>
		/// <param name="pageLength">Window's size. Number of rows.</param>
		/// <param name="count">out parameter that return the total records in the datasource (should be >= TList.Count).</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowAction> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Get_List", _useStoredProcedure);
			IDataReader reader = null;
					
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{			
				OnDataRequesting(new CommandEventArgs(cmd, "GetAll", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				WorkflowActionProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Count is -1 unless the procedure returns a second result set carrying the total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;				
			}
			return tmp;
		}
		
		/// <summary>
		/// Returns a paged and typed collection of WorkflowAction objects from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The whereclause string parameter.</param>
		/// <param name="orderBy">Sort expression (SQL style).</param>
		/// <param name="start">Window's lower bound. Start count.</param>
		/// <param name="pageLength">Window's size. Number of rows.</param>
		/// <param name="count">out parameter that return the total records in the datasource (should be >= TList.Count).</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowAction> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_GetPaged", _useStoredProcedure);
			// Bug fix to set a random table alias in the sp name. The sp will fail if this table already exists in the same schema.
			if (cmd.CommandType == CommandType.Text && cmd.CommandText != null)
			{
				// Eight hex characters from a new GUID are added after every occurrence of the
				// page index name, so two paged queries running at once do not use the same
				// temporary table name.
				cmd.CommandText = cmd.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			database.AddInParameter(cmd, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(cmd, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not a row offset, for this method.
			database.AddInParameter(cmd, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(cmd, "@PageSize", DbType.Int32, pageLength);
			        
			IDataReader reader = null;
			
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				// The server returns only the requested page, so every row it sends is kept.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// The page size is the fallback when no count result set follows.
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					} 
				}
				OnDataRequested(new CommandEventArgs(cmd, "GetPaged", tmp));
			}
			catch (Exception)
			{
				// Rethrowing with a bare throw keeps the original stack trace.
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WorkflowId foreign key.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <param name='_workflowId'> Foreign Key.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		/// <param name="count">Total count.</param>
		public override TList<WorkflowAction> GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_GetByWorkflowId", _useStoredProcedure);
			database.AddInParameter(cmd, "@WorkflowId", DbType.Int16, _workflowId);
			IDataReader reader = null;
		
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByWorkflowId", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				// Paging is applied while reading the result, after the server has returned every
				// row for this workflow.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					} 
				}
				OnDataRequested(new CommandEventArgs(cmd, "GetByWorkflowId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			return tmp;
		}
        	
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionEnumId foreign key.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <param name='_actionEnumId'> Foreign Key.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		/// <param name="count">Total count.</param>
		public override TList<WorkflowAction> GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_GetByActionEnumId", _useStoredProcedure);
			database.AddInParameter(cmd, "@ActionEnumId", DbType.Int16, _actionEnumId);
			IDataReader reader = null;
		
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByActionEnumId", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				// Paging is applied while reading, as in the other lookups by foreign key.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					} 
				}
				OnDataRequested(new CommandEventArgs(cmd, "GetByActionEnumId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			return tmp;		
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the primary key.
		/// </summary>
		/// <returns>Returns an instance of the WorkflowAction class.</returns>
		/// <param name='_actionId'> Primary Key.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		/// <param name="count">Total count.</param>
		public override WorkflowAction GetByActionId(TransactionManager transactionManager, System.Int16 _actionId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_GetByActionId", _useStoredProcedure);
			database.AddInParameter(cmd, "@ActionId", DbType.Int16, _actionId);
			IDataReader reader = null;
		
			TList<WorkflowAction> tmp = new TList<WorkflowAction>();
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByActionId", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
		
				// With a start above zero or a pageLength of zero the single row is skipped and
				// null is returned even when the row exists.
				WorkflowActionProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					} 
				}
				OnDataRequested(new CommandEventArgs(cmd, "GetByActionId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			// A primary key lookup gives one row or none; more than one means the key is not
			// unique in the data and is raised as an error rather than picking one.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
	
		#endregion
		
		#region Custom Methods
		
		/// <summary>
		/// Inserts multiple rows into the DataSource by using the SqlBulkCopy class.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> parameter to specify a <see cref="TransactionManager"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">WorkflowAction List to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.TList<WorkflowAction> entities)
		{
			SqlBulkCopy bulkCopy = null;

			// A manager that exists but is not open falls back to a separate connection, so those
			// rows are written outside its transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				// The copy must share the open connection and its transaction, otherwise it runs
				// outside the caller's unit of work.
				bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which bulk copy otherwise skips.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, so a copy may run for six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[WorkflowAction]";
			DataTable dt = new DataTable();
			DataColumn column;
			
			// ActionId is copied from the entity, unlike Insert where the database supplies it.
			column = dt.Columns.Add("ActionId", typeof(System.Int16));
			column.AllowDBNull = false;
			
			column = dt.Columns.Add("WorkflowId", typeof(System.Int16));
			column.AllowDBNull = false;
			
			column = dt.Columns.Add("ActionEnumId", typeof(System.Int16));
			column.AllowDBNull = false;
			
			column = dt.Columns.Add("ParentActionId", typeof(System.Int16));
			column.AllowDBNull = true;
			
			// Now let's generate the bulk mapping
			bulkCopy.ColumnMappings.Add("ActionId", "ActionId");
			bulkCopy.ColumnMappings.Add("WorkflowId", "WorkflowId");
			bulkCopy.ColumnMappings.Add("ActionEnumId", "ActionEnumId");
			bulkCopy.ColumnMappings.Add("ParentActionId", "ParentActionId");

			foreach (WorkflowAction entity in entities)
			{
				// Only entities in the Added state are sent; others in the list are left
				// untouched.
				if (entity.EntityState != EntityState.Added) continue;
				DataRow row = dt.NewRow();
				row["ActionId"] = entity.ActionId;
				row["WorkflowId"] = entity.WorkflowId;
				row["ActionEnumId"] = entity.ActionEnumId;
				// A missing parent is written as database null, matching the nullable column
				// above.
				row["ParentActionId"] = entity.ParentActionId.HasValue ? entity.ParentActionId.Value : (object)DBNull.Value;
				dt.Rows.Add(row);
			}
			// All rows go in a single call; if it throws, no entity below is reset and their
			// states stay Added.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}


			// Resets the inserted entities.
			foreach (WorkflowAction entity in entities)
			{
				// The same Added filter is applied so only the rows just written are reset.
				if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a WorkflowAction object into the datasource using a SqlCommand.
		/// </summary>
		/// <remarks>
		/// After inserting into the datasource, the WorkflowAction object became
		/// attached. If you change any of its values and want to update
		/// the datasource, you must call Update method.
		/// This method doesn't perform a recursive save. Please review the DeepSave methods
		/// if you need this feature.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">WorkflowAction object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, WorkflowAction entity)
		{	
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Insert", _useStoredProcedure);

			// The key is an output parameter of size 2 bytes, the width of Int16, filled by the
			// procedure with the new identifier.
			database.AddOutParameter(cmd, "@ActionId", DbType.Int16, 2);
			database.AddInParameter(cmd, "@WorkflowId", DbType.Int16, entity.WorkflowId);
			database.AddInParameter(cmd, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);
			// A null parent is sent as database null rather than a boxed null.
			database.AddInParameter(cmd, "@ParentActionId", DbType.Int16, entity.ParentActionId.HasValue ? (object)entity.ParentActionId : System.DBNull.Value);
			
			int results = 0;
            
			OnDataRequesting(new CommandEventArgs(cmd, "Insert", entity));
            
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, cmd);
			}
			Object pkActionId = database.GetParameterValue(cmd, "@ActionId");
			// The cast needs the output parameter to hold an Int16; if the procedure leaves it as
			// database null this cast throws.
			entity.ActionId = (System.Int16)pkActionId;
			
			// Resets all "dirty" properties.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(cmd, "Insert", entity));
		
			return  Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		/// 	Updates an existing WorkflowAction object into the datasource using a DbCommand.
		/// </summary>
		/// <remarks>
		/// After updating into the datasource, the WorkflowAction object became
		/// attached again. So, if you change any of its values and want to update
		/// the datasource again, you must call Update method.
		/// This method doesn't perform a recursive save. Please review the DeepSave methods
		/// if you need this feature.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">WorkflowAction object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, WorkflowAction entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowAction_Update", _useStoredProcedure);						
			
			// PK
			database.AddInParameter(cmd, "@ActionId", DbType.Int16, entity.ActionId);
			
			// Properties
			database.AddInParameter(cmd, "@WorkflowId", DbType.Int16, entity.WorkflowId);
			
			database.AddInParameter(cmd, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);
			
			database.AddInParameter(cmd, "@ParentActionId", DbType.Int16, entity.ParentActionId.HasValue ? (object)entity.ParentActionId : System.DBNull.Value);
			
			int results = 0;
            
			OnDataRequesting(new CommandEventArgs(cmd, "Update", entity));
            
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, cmd);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, cmd);
			}
			
			// The tracked copy is dropped so later loads do not return the cached entity from
			// before this update.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Resets all "dirty" properties.
			entity.AcceptChanges();
            
			OnDataRequested(new CommandEventArgs(cmd, "Update", entity));
		
			// A result of zero rows affected, such as when no row has this key, returns false.
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
