using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;



using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	///<summary>
	/// The base class for <see cref="SqlWorkflowTriggerXactionProvider"/>.
	///</summary>
	public abstract class SqlWorkflowTriggerXactionProviderBase : WorkflowTriggerXactionProviderBase
	{		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowTriggerXactionProviderBase"/> class.
		/// </summary>
		public SqlWorkflowTriggerXactionProviderBase()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowTriggerXactionProviderBase"/> class.
		/// </summary>
		public SqlWorkflowTriggerXactionProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		///<summary>
		/// Gets or sets the ConnectionString property for the provider's Database.
		///</summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Gets or sets the UseStoredProcedure property for the provider's Database.
		///</summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set {_useStoredProcedure = value;}
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName property for the provider's Database.
		///</summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set {_providerInvariantName = value;}
		}
	
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <param name="_actionEnumId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeds.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId)
		{
			Database database = new SqlDatabase(_connectionString);
		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;

			// With a transaction manager the command joins that transaction; otherwise it runs on
			// its own connection.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking stops even when no row was deleted. The key has to be built from the same
			// type and key order the tracker uses, or the entry is not found.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = MeltaRex.NetTiers.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.WorkflowTriggerXaction), _triggerEnumId, _actionEnumId);
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(key);
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			commandWrapper = null;
			
			// Any nonzero count is true, including a negative count. For example, 1 gives true and
			// 0 gives false.
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Finds records based on a whereClause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> Instance containing the whereClause for the search.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total rows from the entire query.</param>
		public override TList<WorkflowTriggerXaction> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count is set before the semicolon check so the out parameter is assigned even when
			// the method returns early; -1 means no total was read.
			count = -1;

			// Odds are against the fact that you'll need a the Find Method with a WhereClause
			// containing the following symbols ';'. As it is highly insecure due to possible Sql Injection.
			if(whereClause.IndexOf(";") > -1)
				return new TList<WorkflowTriggerXaction>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// The test is > 0, not > -1, so " OR " at the very start is not counted. A single OR
			// anywhere switches the whole search to OR; AND and OR cannot be mixed.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, DBNull.Value);

			// Only upper-case " AND " and " OR " with spaces on both sides are split, because
			// ToLower runs afterwards. A lower-case "and" stays inside one part, and that part
			// then fails the column match below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			System.String[] where = whereClause.ToLower().Split('|');
			
			// Removes the '=' left after the column name is cut off; only '=' is handled, so other
			// operators such as '<' stay in the value.
			char[] BeginTrim = {'='};
			// Removes quotes from both ends so "'5'" and "5" give the same parameter value.
			char[] EndTrim = {'\''};
			
			// Each part must begin with one of the two key column names; anything else throws, so
			// the clause can test only these two columns.
			foreach(string whereParm in where)
			{
				if(whereParm.Trim().StartsWith("triggerenumid ") || whereParm.Trim().StartsWith("triggerenumid="))
				{
					// 13 is the length of "triggerenumid". For "TriggerEnumId = '5'": lower-case
					// and cut to " = '5'", trim to "= '5'", strip '=' to " '5'", trim to "'5'",
					// strip quotes to "5".
					database.SetParameterValue(commandWrapper, "@TriggerEnumId", whereParm.Trim().Remove(0, 13).Trim().TrimStart(BeginTrim).Trim().Trim(EndTrim));
				}
				else if(whereParm.Trim().StartsWith("actionenumid ") || whereParm.Trim().StartsWith("actionenumid="))
				{
					// 12 is the length of "actionenumid". The same steps turn "ActionEnumId='7'"
					// into "7".
					database.SetParameterValue(commandWrapper, "@ActionEnumId", whereParm.Trim().Remove(0, 12).Trim().TrimStart(BeginTrim).Trim().Trim(EndTrim));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereParm);
			}
			
			IDataReader reader = null;
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
	
			try
			{	
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entities));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength are applied in Fill while reading, so the command returns
				// every match and rows before start are read and skipped.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, start, pageLength);

				// The total row count is read from an optional second result set. If there is
				// none, count stays -1.
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}

				return entities;
		}

		/// <summary>
		/// Finds Rows in the database using a IFilterParameterCollection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> that contains parameters.</param>
		/// <param name="orderBy">Orderby clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Total rows from the entire query.</param>
		/// <remarks>
		///	<para>The <see cref="IFilterParameterCollection"/> is nullable. The order of the FilterParameter is:
		///	<list type='number'>
		///	<item><description>Search Using OR operator?.</description></item>
		///	<item><description>TriggerEnumId.</description></item>
		///	<item><description>ActionEnumId.</description></item>
		///	</list>
		///	</para>
		///	<para>The <c>parameters</c> is nullable.</para>:
		/// </remarks>
		public override TList<WorkflowTriggerXaction> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		
			// A null collection becomes an empty one, which gives an unfiltered query.
			SqlFilterParameterCollection sqlParams = null;

			#region sqlParams
			
			if(parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
			#endregion

			Database database = new SqlDatabase(_connectionString);
			// Filters, order and paging are passed to the command builder here, so the reader
			// below is filled without further paging.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Find_Dynamic", typeof(WorkflowTriggerXactionColumn), sqlParams, orderBy, start , pageLength);

			// Parameters are added in collection order, matching the order in the remarks: OR
			// flag, TriggerEnumId, ActionEnumId.
			for (int parmNumber = 0; parmNumber < sqlParams.Count; parmNumber++)
			{
				SqlFilterParameter param = sqlParams[parmNumber];
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
			IDataReader reader = null;
						
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entities));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// 0 and int.MaxValue take every returned row, because the command has already
				// applied start and pageLength.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, 0, int.MaxValue);
				// Falls back to the number of rows read when no second result set holds a total.
				count = entities.Count;

				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				
				commandWrapper = null;
			}

			return entities;
		}
		#endregion
		
		#region Get Methods
		
		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total rows from the entire query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerXaction objects.</returns>
		public override TList<WorkflowTriggerXaction> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(ConnectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entities));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, start, pageLength);

				// -1 stays as the count when the command returns no second result set.
				count = -1;
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
			
				commandWrapper = null;
			}

			return entities;
		}
		
		/// <summary>
		/// Gets All rows from the database with paging and filtering.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance containing the filter Where clause.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance containing the filter OrderBy clause.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total number of rows from the entire query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerXaction objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Don't include the word WHERE prior to the WhereClause statement</remarks>
		public override TList<WorkflowTriggerXaction> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{			
			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_GetPaged", _useStoredProcedure);

			// Only text commands are rewritten. A random 8-hex-digit suffix from the GUID's
			// 32-digit "N" form is appended to every PAGE_INDEX occurrence, so each call uses a
			// different name.
			if (commandWrapper.CommandType == System.Data.CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, not a row offset; the command decides what it
			// means.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
 
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
              
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entities));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging is done by the command through @PageIndex and @PageSize, so every
				// returned row is kept.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, 0, int.MaxValue);
				
				// When no second result set gives a total, count is the size of this page only.
				count = entities.Count;
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						
						count = reader.GetInt32(0);
						
					}
				}

			   	OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entities));
			} 
			catch(SystemException)
			{
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				
				commandWrapper = null;
			}

			return entities;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WorkflowTrigger_WorkflowTriggerXAction key.
		/// FK_WorkflowTriggerXAction_WorkflowTrigger Description: 
		/// </summary>
		/// <param name="_triggerEnumId">. Foreign Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total rows from the entire query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerXaction objects.</returns>
		public override TList<WorkflowTriggerXaction> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_GetByTriggerEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			IDataReader reader = null;
			
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", entities));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength page on the client side; the command returns all rows for
				// the trigger.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, start, pageLength);

				count = -1;
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
			
				commandWrapper = null;
			}
			
			return entities;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the TriggerAction_WorkflowTriggerXAction key.
		/// FK_WorkflowTriggerXAction_TriggerAction Description: 
		/// </summary>
		/// <param name="_actionEnumId">. Foreign Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total rows from the entire query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerXaction objects.</returns>
		public override TList<WorkflowTriggerXaction> GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_GetByActionEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);
			IDataReader reader = null;
			
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionEnumId", entities));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength page on the client side; the command returns all rows for
				// the action.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, start, pageLength);

				count = -1;
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionEnumId", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
			
				commandWrapper = null;
			}
			
			return entities;
		}
		
		/// <summary>
		/// Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">. Primary Key.</param>
		/// <param name="_actionEnumId">. Primary Key.</param>
		/// <param name="start">A <see cref="System.Int32"/> Value for the row start index.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> Value for the length of rows to retrieve.</param>
		/// <param name="count">Total rows from the entire query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerXaction objects.</returns>
		public override WorkflowTriggerXaction GetByTriggerEnumIdActionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_GetByTriggerEnumIdActionEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);
			IDataReader reader = null;
			
			TList<WorkflowTriggerXaction> entities = new TList<WorkflowTriggerXaction>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdActionEnumId", entities));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// With the full key, start and pageLength only matter if more than one row comes
				// back.
				WorkflowTriggerXactionProviderBaseCore.Fill(reader, entities, start, pageLength);

				count = -1;
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdActionEnumId", entities));
			}
			finally
			{
				if (reader != null)
					reader.Close();
			
				commandWrapper = null;
			}
				
			// A single row is returned. No row gives null rather than an exception. Two or more
			// rows break the key's uniqueness and throw.
			if (entities.Count == 1)
			{
				return entities[ 0 ];
			}
			else if (entities.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			
		}
		
		#endregion
		
		#region DeepLoad Methods
		
		#region BulkInsert
		
		/// <summary>
		/// Bulk Copies a list of entities to the database
		/// </summary>
		/// <param name="entities">A <see cref="TList{WorkflowTriggerXaction}"/> instance</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> The current transaction manager, could be null.</param>
		/// <remarks>Only added entities are copied; afterwards their changes are accepted.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<WorkflowTriggerXaction> entities)
		{
			SqlBulkCopy bulkCopy = null;
			DataTable dataTable;
			// The transaction is used only when the manager is open. The bulk copy then runs on
			// the transaction's connection so it commits or rolls back with the other work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce constraints during the copy, so a bad
				// foreign key fails the copy.
				bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints , sqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 means six minutes. The default would stop large
			// copies much sooner.
			bulkCopy.BulkCopyTimeout  = 360;
			bulkCopy.DestinationTableName = "[Operation].[WorkflowTriggerXAction]";
			
			dataTable = new DataTable();
			
			// Column names must match the mappings below and the destination table; both keys are
			// required, so nulls are rejected here.
			DataColumn col0 = dataTable.Columns.Add("TriggerEnumId", typeof(System.Int16));
			col0.AllowDBNull = false;
			DataColumn col1 = dataTable.Columns.Add("ActionEnumId", typeof(System.Int16));
			col1.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("TriggerEnumId", "TriggerEnumId");
			bulkCopy.ColumnMappings.Add("ActionEnumId", "ActionEnumId");
			foreach (WorkflowTriggerXaction entity in entities)
			{
			
				// Only entities in the Added state are copied; unchanged, modified and deleted
				// ones are skipped.
				if(entity.EntityState != EntityState.Added)
					continue;
			
				DataRow dr =  dataTable.NewRow();
				
			

				dr["TriggerEnumId"] = entity.TriggerEnumId;
				dr["ActionEnumId"] = entity.ActionEnumId;
			
				dataTable.Rows.Add(dr);
			}
			// An empty table still makes a call to the server and copies nothing.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// This second pass runs only if WriteToServer did not throw. Checking Added again
			// picks the same entities that were copied, because the first loop changes no state.
			foreach (WorkflowTriggerXaction entity in entities)
			{
					
				if(entity.EntityState != EntityState.Added)
					continue;

				entity.AcceptChanges();
			}

		}
		#endregion

		#region Insert Methods
		
		///<summary>
		///	Inserts a WorkflowTriggerXaction object into the datasource using a transaction.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">WorkflowTriggerXaction object to insert.</param>
		///<remarks> After Inserting, the WorkflowTriggerXaction object will be updated with the values returned by the datasource (identity and computed columns values).</remarks>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, WorkflowTriggerXaction entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Insert", _useStoredProcedure);


			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);

			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

				// The current key values become the originals, so a later Update locates the row
				// by the key that was just inserted.
				entity.OriginalTriggerEnumId = entity.TriggerEnumId;
				entity.OriginalActionEnumId = entity.ActionEnumId;
			
			// Must run after the originals are set so the entity becomes unchanged with matching
			// key values.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			return System.Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		///<summary>
		///	Updates the values of a WorkflowTriggerXaction object into the datasource using a transaction.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">WorkflowTriggerXaction object to update.</param>
		/// <remarks>The original key values are sent along, so the primary key columns can be changed as well.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, WorkflowTriggerXaction entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerXAction_Update", _useStoredProcedure);
		
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId);


			// The original key locates the row and the new values replace it, which lets the
			// primary key itself be changed.
			database.AddInParameter(commandWrapper, "@OriginalTriggerEnumId", DbType.Int16, entity.OriginalTriggerEnumId);
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);
			database.AddInParameter(commandWrapper, "@OriginalActionEnumId", DbType.Int16, entity.OriginalActionEnumId);

			int results = 0; 
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking stops before the key values are reset, while EntityTrackingKey still
			// reflects the state that was tracked.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
		 	// The new key becomes the original for the next Update; skipping this would make the
		 	// next Update look for the old key.
		 	entity.OriginalTriggerEnumId = entity.TriggerEnumId;
		 	entity.OriginalActionEnumId = entity.ActionEnumId;
			
			
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return System.Convert.ToBoolean(results);
		}	
		#endregion
		
		#endregion
	}
}
