using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using System.Configuration.Provider;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is a technology abstratization layer.
	/// It provides concrete implementations for all members of the
	/// <see cref="WorkflowProviderBase"/> class.
	/// </summary>
	public abstract class SqlWorkflowProviderBase : WorkflowProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the SqlWorkflowProviderBase class.
		/// </summary>
		public SqlWorkflowProviderBase() {}
		
		/// <summary>
		/// Initializes a new instance of the SqlWorkflowProviderBase class.
		/// </summary>
		public SqlWorkflowProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets and sets the ConnectionString property for SqlWorkflowProviderBase.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// If true, use stored procedure to manage data.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets and sets the ProviderInvariantName property for SqlWorkflowProviderBase.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_workflowId">Table column: 'WorkflowId'.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _workflowId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Delete", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@WorkflowId", DbType.Int16, _workflowId);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
			}
			else
			{			
				results = Utility.ExecuteNonQuery(database, commandWrapper);			    
			}
			
			// Remove from Tracking
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Workflow), _workflowId);
				EntityManager.StopTracking(key);
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
	
			return Convert.ToBoolean(results);
		}
		
		#endregion
			
		#region Find Methods

		/// <summary>
		/// Returns a collection of items based on a dynamic filter. 
		/// </summary>
		/// <param name="whereClause">The Where Clause for the query.</param>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="transactionManager">If transactionManager is not null, the transctions are obtained from it.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <returns>TList&lt;Workflow&gt; instance filled with data.</returns>
		public override TList<Workflow> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Callers get -1 as the count whenever the command returns no second result set
			// holding a total, including the early return below.
			count = -1;
			// Any clause that contains a semicolon yields an empty list without touching the
			// database. Only simple column/value pairs are accepted here.
			if( whereClause.IndexOf(";") > -1)
				return new TList<Workflow>();
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Find", _useStoredProcedure);
			
			// We check parmater collection against defined stored procedure
			// any missing parameter will be submitted with DBNull.Value value
			bool useSearchOR = false;
			// The check uses "> 0", not "> -1". A clause starting with " OR " at position zero
			// does not switch the procedure to OR matching. A single OR anywhere else makes every
			// condition combine with OR.
			if (whereClause.IndexOf(" OR ") > 0)
				useSearchOR = true;
			
			// Every parameter of the procedure is declared up front with DBNull. Columns the
			// clause does not mention therefore reach the procedure as null, which it treats as
			// "no filter" for that column.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useSearchOR);
			
			database.AddInParameter(commandWrapper, "@WorkflowId", DbType.Int16, DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, DBNull.Value);
			
			// Switch on Column (key in mapping dictionary)
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lowercased before splitting, so values are lowercased too. For
			// example, "Name = 'Daily'" sends "daily" as @Name. Splitting on "|" means a value
			// that itself contains " AND ", " OR " or "|" is cut into separate conditions.
			string[] conditions = whereClause.ToLower().Split(new char[] {'|'});
			char[] trimChars = new Char[] {'='};
			char[] stringTrim = new Char[] { '\'' };
			
			foreach(string condition in conditions)
			{
				// Each prefix test requires a space or "=" right after the column name. This keeps
				// "workflowid" from matching a longer name that merely starts with it.
				if (condition.Trim().StartsWith("workflowid ") || condition.Trim().StartsWith("workflowid="))
				{
					// The count removed is the length of the column name: "workflowid" is 10
					// characters. Then the "=" is dropped, then the surrounding quotes. For
					// example, "workflowid = '7'" becomes "7". Only equality is understood; any
					// other operator is left in the value.
					database.SetParameterValue(commandWrapper, "@WorkflowId", condition.Trim().Remove(0, 10).Trim().TrimStart(trimChars).Trim().Trim(stringTrim));
					continue;
				}
				
				if (condition.Trim().StartsWith("triggerenumid ") || condition.Trim().StartsWith("triggerenumid="))
				{
					// "triggerenumid" is 13 characters, so Remove(0, 13) leaves only the operator
					// and value.
					database.SetParameterValue(commandWrapper, "@TriggerEnumId", condition.Trim().Remove(0, 13).Trim().TrimStart(trimChars).Trim().Trim(stringTrim));
					continue;
				}
				
				if (condition.Trim().StartsWith("userid ") || condition.Trim().StartsWith("userid="))
				{
					// "userid" is 6 characters.
					database.SetParameterValue(commandWrapper, "@UserId", condition.Trim().Remove(0, 6).Trim().TrimStart(trimChars).Trim().Trim(stringTrim));
					continue;
				}
				
				if (condition.Trim().StartsWith("name ") || condition.Trim().StartsWith("name="))
				{
					// "name" is 4 characters. The value keeps whatever text follows the quotes'
					// removal, lowercased as noted above.
					database.SetParameterValue(commandWrapper, "@Name", condition.Trim().Remove(0, 4).Trim().TrimStart(trimChars).Trim().Trim(stringTrim));
					continue;
				}
				
				if (condition.Trim().StartsWith("enabled ") || condition.Trim().StartsWith("enabled="))
				{
					// "enabled" is 7 characters. The text left over, such as "1" or "true", is
					// handed to the Boolean parameter as a string.
					database.SetParameterValue(commandWrapper, "@Enabled", condition.Trim().Remove(0, 7).Trim().TrimStart(trimChars).Trim().Trim(stringTrim));
					continue;
				}
				
					// A condition naming any other column, or using an unrecognised form, stops
					// the whole call. Nothing is executed in that case.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}

			IDataReader reader = null;
			TList<Workflow> rows = new TList<Workflow>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{							
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
	
				// Paging here is applied while reading: Fill skips "start" rows and keeps at most
				// "pageLength". The procedure itself returns every match.
				Fill(reader, rows, start, pageLength);
				
				// get row count
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);
	
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Returns a collection of items based on a dynamic filter. 
		/// </summary>
		/// <param name="parameters"><see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance containing the filters.</param>
		/// <param name="orderBy">Sort expression.</param>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="transactionManager">If transactionManager is not null, the transctions are obtained from it.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <returns>TList&lt;Workflow&gt; instance filled with data.</returns>
		public override TList<Workflow> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null collection is replaced by an empty one, so the loop below and the command
			// builder always have a collection to read.
			SqlFilterParameterCollection sqlFilterCollection = null;
			
			if ( parameters == null )
				sqlFilterCollection = new SqlFilterParameterCollection();
			else
				sqlFilterCollection = parameters.GetParameters();
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds its command from the filters, sort, start and pageLength. The
			// result set is already one page when it arrives.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Find_Dynamic", typeof(WorkflowColumn), sqlFilterCollection, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlFilterCollection.Count; i++)
			{
				SqlFilterParameter parameter = sqlFilterCollection[i];
				// Parameters are added in collection order, with the names and types the filter
				// collection supplies. These must line up with the placeholders the command
				// builder wrote into the command.
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}
			
			// Apply Paging at SP Level
			TList<Workflow> entityCollection = new TList<Workflow>();		
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityCollection));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{							
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
	
				// The server already paged the rows, so everything returned is kept. Passing start
				// again here would skip rows twice.
				Fill(reader, entityCollection, 0, Int32.MaxValue);
				
				// This is the fallback total when no second result set is returned. It then equals
				// only the size of this page.
				count = entityCollection.Count;
				
				// get row count
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);
						
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return entityCollection;
		}

		#endregion	
		
		#region Get Methods
		
		#region Workflow_Get_List

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="transactionManager">If transactionManager is not null, the transctions are obtained from it.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <returns>TList&lt;Workflow&gt; class.</returns>
		public override TList<Workflow> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This command takes no paging input. All rows come back, and Fill trims them to the
			// requested page on the client.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<Workflow> entityCollection = new TList<Workflow>();
	
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{			
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				Fill(reader, entityCollection, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);
						
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityCollection));
			}	
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Workflow_GetPaged
		
		/// <summary>
		/// Gets All rows from the DataSource, using the specifed filters and paging the results.
		/// </summary>
		/// <param name="whereClause">The SQL filter.</param>
		/// <param name="orderBy">Sort expression.</param>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <param name="transactionManager">If transactionManager is not null, the transctions are obtained from it.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <returns>TList&lt;Workflow&gt; class.</returns>
		public override TList<Workflow> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_GetPaged", _useStoredProcedure);
			// When the command is plain text rather than a procedure call, the page-index token
			// gets a unique suffix. It is the first 8 of the 32 hex characters of a new Guid. This
			// gives each call its own name, so concurrent texts sharing a connection or batch do
			// not clash on that name.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause );
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy );
			// In this method "start" is sent as a page index to the procedure, not as a row
			// offset. Callers pass a page number here.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start );
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength );
			
			IDataReader reader = null;
			TList<Workflow> entityCollection = new TList<Workflow>();
	
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityCollection));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{			
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The procedure returns one page already, so no further skipping is done while
				// reading.
				Fill(reader, entityCollection, 0, Int32.MaxValue);
				
				count = entityCollection.Count;
				
				// get row count
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);
						
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityCollection));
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
			
			return entityCollection;
		}

		#endregion
		
		#region Workflow_GetByTriggerEnumId
		
		/// <summary>
		/// 	Gets the all items from the DataSource
		/// </summary>
		/// <remarks>
		/// The values of the parameters should be set before calling this method.
		/// All the defined parameters will be included in SP call. 
		/// Missing parameters will result in a exception thrown by SQL Server.
		/// </remarks>
		/// <param name="_triggerEnumId"> Nullable property.</param>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="transactionManager">If transactionManager is not null, the transctions are obtained from it.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <returns>An TList&lt;Workflow&gt; class</returns>
		public override TList<Workflow> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16? _triggerEnumId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
	
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_GetByTriggerEnumId", _useStoredProcedure);
			
			// A null trigger id is passed through as a null parameter value. Which rows then match
			// depends on the procedure.
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
				
			IDataReader reader = null;
			TList<Workflow> entityCollection = new TList<Workflow>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", entityCollection));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);				
				}
				else
				{				
					reader = Utility.ExecuteReader(database, commandWrapper);	
				}
				
				// The procedure returns every match for the trigger, and Fill trims to the
				// requested page on the client.
				Fill(reader, entityCollection, start, pageLength);			
						
				// get row count
				count = -1;
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);			            		     						

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", entityCollection));
			}
			finally
			{
				// close reader and clean up resource
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return entityCollection;
		}
		
		#endregion
		
		#region Workflow_GetByWorkflowId
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <remarks>If no row is found in the DataSource, null is returned.</remarks>
		/// <param name="transactionManager">If transactionManager is not null, the transactions are obtained from it.</param>
		/// <param name="_workflowId">Table column: 'WorkflowId'.</param>
		/// <param name="count">The total row count of the results.</param>
		/// <param name="start">The first record to return if paging. Use 0 to return results starting from the first row.</param>
		/// <param name="pageLength">Number of records to return from each page. Use <see cref="Int32.MaxValue"/> to return all rows.</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.Workflow">Workflow</see> class.</returns>
		/// <remarks>
		/// The values of the parameters should be set before calling this method.
		/// All the defined parameters will be included in SP call. 
		/// Missing parameters will result in a exception thrown by SQL Server.
		/// </remarks>
		public override Workflow GetByWorkflowId(TransactionManager transactionManager, System.Int16 _workflowId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
	
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_GetByWorkflowId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WorkflowId", DbType.Int16, _workflowId);

			IDataReader reader = null;
			
			TList<Workflow> entityCollection = new TList<Workflow>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByWorkflowId", entityCollection));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);				
				}
				else
				{				
					reader = Utility.ExecuteReader(database, commandWrapper);	
				}
				
				// With start greater than 0, the single matching row is skipped, and the method
				// then returns null.
				Fill(reader, entityCollection, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult()) 
					if (reader.Read())
						count = reader.GetInt32(0);
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByWorkflowId", entityCollection));
			}
			finally
			{
				// close reader and clean up resource
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// A primary-key lookup must give one row or none. Two or more rows are treated as a
			// data error rather than picking one.
			if ( entityCollection.Count == 1 )
			{
				return entityCollection[0];
			}
			else if ( entityCollection.Count == 0 )
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		#endregion
		
		#region Insert Methods
			
		/// <summary>
		/// Bulk inserts a <see cref="TList&lt;Workflow&gt;"/> instance.
		/// </summary>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="entities">TList&lt;Workflow&gt; instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Workflow> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A bulk copy joins the caller's work only when the transaction manager is open. Both
			// the connection and the transaction are taken from it, because SqlBulkCopy needs the
			// transaction's own connection. Otherwise the copy runs on its own connection, outside
			// any transaction.
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// Wait up to 360 seconds before timing out.
			bulkCopy.BulkCopyTimeout = 360;
			// The target table is in the Operation schema, where the stored procedures live too.
			bulkCopy.DestinationTableName = "[Operation].[Workflow]";
			
			// Create a new datatable.
			DataTable workflowDataTable = new DataTable();
			
			// Now, a datatable must have the same structure as the table we're inserting into.
			DataColumn dataColumn;
			
			// We create new columns in the datatable that correspond to the columns in the table on SQL
			// create c# object of the "same" datatype for each column in the table (one column at a time....yuck)	
			
			// Create new DataColumn instances and add them to the DataColumnCollection.		
			dataColumn = workflowDataTable.Columns.Add("WorkflowId", typeof(System.Int16));
			// WorkflowId and Enabled refuse nulls in the staging table. A bad row fails when it is
			// added here, before anything is sent.
			dataColumn.AllowDBNull = false;		
			dataColumn = workflowDataTable.Columns.Add("TriggerEnumId", typeof(System.Int16));
			dataColumn.AllowDBNull = true;		
			dataColumn = workflowDataTable.Columns.Add("UserId", typeof(System.Int16));
			dataColumn.AllowDBNull = true;		
			dataColumn = workflowDataTable.Columns.Add("Name", typeof(System.String));
			dataColumn.AllowDBNull = true;		
			dataColumn = workflowDataTable.Columns.Add("Enabled", typeof(System.Boolean));
			dataColumn.AllowDBNull = false;		
	
			// Create column mappings.
			// The first argument to ColumnMappings.Add is the column name in the source datatable.
			// The second argument in ColumnMappings.Add is the column name in the destination.
			bulkCopy.ColumnMappings.Add("WorkflowId", "WorkflowId");
			bulkCopy.ColumnMappings.Add("TriggerEnumId", "TriggerEnumId");
			bulkCopy.ColumnMappings.Add("UserId", "UserId");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("Enabled", "Enabled");
		
			// add rows to datatable
			foreach (Workflow entity in entities)
			{
				// Only entities in the Added state are copied. Unchanged, modified or deleted
				// entities in the list are ignored by this method.
				if ( entity.EntityState != EntityState.Added ) { continue; }
				DataRow row = workflowDataTable.NewRow();
				
				// The key is copied from the entity as it stands. Unlike Insert, no
				// server-generated value is read back.
				row["WorkflowId"] = entity.WorkflowId;
				row["TriggerEnumId"] = entity.TriggerEnumId.HasValue ? entity.TriggerEnumId : (object)System.DBNull.Value;
				row["UserId"] = entity.UserId.HasValue ? entity.UserId : (object)System.DBNull.Value;
				row["Name"] = entity.Name;
				row["Enabled"] = entity.Enabled;
						
				workflowDataTable.Rows.Add(row);
			}
		
			// Write from the source to the destination.
			try
			{
				bulkCopy.WriteToServer(workflowDataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
		
			// call acceptchanges
			foreach (Workflow entity in entities)
			{
				// States are accepted only after the write returns. If WriteToServer throws, every
				// entity stays Added and can be retried.
				if ( entity.EntityState != EntityState.Added ) { continue; }
				entity.AcceptChanges();
			}
		}
	
		/// <summary>
		/// Inserts a Workflow object into the database.
		/// </summary>
		/// <remarks>
		/// Inserts a new Workflow object into the database.
		/// An Exception will be generated if a Workflow object with the same key values already exists.
		/// Autogenerated columns from the database (like Identity, or default values) wont be set if you are using stored procedures.
		/// In order to refresh the object with the values generated on the server for those columns, you should call Refresh method manually.
		/// </remarks>
		/// <param name="entity">Workflow object.</param>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, Workflow entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Insert", _useStoredProcedure);
			// WorkflowId is an output here: the procedure supplies the key. The size is 2 bytes,
			// matching Int16.
			database.AddOutParameter(commandWrapper, "@WorkflowId", DbType.Int16, 2);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId.HasValue ? entity.TriggerEnumId : (object)System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId.HasValue ? entity.UserId : (object)System.DBNull.Value);
			// Name is sent as AnsiString (varchar), so characters outside the server code page can
			// be altered.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Retrieve output parameter
			object tmpWorkflowId = database.GetParameterValue(commandWrapper, "@WorkflowId");
			// The new key is written back to the entity before its changes are accepted. This way
			// the accepted state already holds the server key.
			entity.WorkflowId = (System.Int16)tmpWorkflowId;
									
			((EntityBaseCore)entity).AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero result counts as success. That includes -1, which ADO.NET reports when
			// row counting is off in the procedure.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the DataSource.
		/// </summary>
		/// <remarks>
		/// The current primary key's values are used in the Where condition of the Update Command.
		/// </remarks>
		/// <param name="entity">Original instance of the Workflow object.</param>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, Workflow entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Workflow_Update", _useStoredProcedure);
			// The key identifies the row to change. The key itself is never altered by this
			// method.
			database.AddInParameter(commandWrapper, "@WorkflowId", DbType.Int16, entity.WorkflowId);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId.HasValue ? entity.TriggerEnumId : (object)System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId.HasValue ? entity.UserId : (object)System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@Enabled", DbType.Boolean, entity.Enabled);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{ 	// Execute within a Transaction
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	// Execute outside of a Transaction
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Refresh Tracking
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is dropped after the write, so a later load rebuilds the tracked
				// instance from the stored row.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
									
			// Changes are accepted whatever the row count was, even when no row matched the key.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}		
		#endregion
		

	}
	
} // end namespace
