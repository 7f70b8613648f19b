using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of DocumentLockProviderBase.
	/// </summary>
	/// <remarks>	
	/// <para>
	/// It uses a <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase"/> instance to handle database operations.
	/// For a less tier dependent implementation, refer to an Ado Provider Implementation.
	/// </para>
	///	
	/// <para> 	
	/// The <c>SqlDatabase</c> object (from Microsoft.Practices.EnterpriseLibrary.Data.Sql) works internally
	/// with .NET - <see cref="System.Data.SqlClient.SqlConnection"/> and <see cref="System.Data.SqlClient.SqlCommand"/> - objects.
	/// </para>
	/// </remarks>
	[CLSCompliant(true)]
	public abstract class SqlDocumentLockProviderBase : MeltaRex.NetTiers.Data.Bases.DocumentLockProviderBase
	{		
		#region Private Fields
		/// <summary>
		/// The Database
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// use stored Procedures or not
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// Database Provider Name
		/// </summary>
		private string _providerInvariantName;
		#endregion
		
		#region Construtors
		/// <summary>
		/// Creates a new <see cref="SqlDocumentLockProviderBase"/> instance.
		/// </summary>
		public SqlDocumentLockProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentLockProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">Connection string for the database.</param>
		/// <param name="useStoredProcedure">Whether to use stored procedures or inline parameterized sql.</param>
		/// <param name="providerInvariantName">Name of the provider, corresponds to System.Data.SqlClient.</param>
		public SqlDocumentLockProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets or Sets the Db ConnectionString used for creating a SqlDataAccess instance.
		/// </summary>
		/// <value>The connection string for the Db</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		/// <summary>
		/// Gets or sets whether the Dal will use stored sprocedures or inline parameterized sql.
		/// </summary>
		/// <value>True or False</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		
		/// <summary>
		/// Gets or Sets the database provider name.
		/// </summary>
		/// <value>The name of the ADO.NET data provider.</value>
		public string ProviderInvariantName
		{
			get	{return _providerInvariantName;}
			set	{_providerInvariantName = value;}
		}
		#endregion Properties	
	
	    #region Delete Methods
        
			/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">Key field of the Document_Lock table.</param>
		/// <returns>Returns true if operation is suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _documentId)
		{
			// Create instance of the DataAccess Database
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			// Create a SqlCommand that calls the stored procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Delete", _useStoredProcedure);
			
			// The key is the only parameter; the procedure decides what the affected-row count
			// reflects.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
            OnDataRequesting(new CommandEventArgs( commandWrapper, "Delete"));
			int results = 0;
			
			// Execute the stored procedure
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				// Without a transaction manager the call runs on its own connection and commits on
				// its own.
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
				
			// stop the track
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the entity type and the deleted key so a cached
				// instance of the removed row is dropped.
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.DocumentLock), _documentId);	
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs( commandWrapper, "Delete"));
			commandWrapper = null;				
			// return it
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		#region Find - By Operator Methods
		/// <summary>
		/// Finds rows in the datasource that match the specified criteria.
		/// </summary>
		/// <remarks>
		/// Since the Data Abstraction Layer doesn't know what columns you want to search on,
		/// it doesn't provide any "Find by <c>UniqueIdentifier</c>" type methods.
		///	But it does provide you with this method <c>Find</c> that takes a where 
		///	clause.
		///</remarks>
		/// 
		/// <example>
		/// This sample shows how to build a valid 'where clause'.
		/// <code>
		/// 
		/// // Create a new parameters instance.
		/// SomeTypeParameterCollection parms = new SomeTypeParameterCollection();
		/// 
		/// // Set the parameters values
		/// parms.SetFirstNameParameter("O'Malley");
		/// 
		/// // Gets the 'WHERE' statement
		/// System.String whereStatement = parms.GetParamsAsWhereClause();
		/// 
		///  // Gets the 'UPDATE' statement
		/// System.String updateStatement = parms.GetParamsAsUpdateList();
		/// 
		/// <para>
		/// Notes:<br/>
		/// <c>whereStatement</c> will contain a value like: " Orders.FirstName = 'O''Malley' "<br/>
		/// <c>updateStatement</c> will contain a value like: "FirstName='O''Malley'<br/>
		/// Note how string where-clause parameter values can include single quotes and in that case are
		/// escaped with another single quote.
		/// </para>
		/// 
		/// </code>
		/// </example>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Criteria to filter records on, e.g. "foo='bar'".</param>
		/// <param name="start">Start index, first row has index 0.</param>
		/// <param name="pageLength">How many rows to fetch.</param>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>		
		/// <returns>Returns a typed collection of <c>DocumentLock</c> objects.</returns>
		/// <exception cref="ArgumentException">
		/// Thrown when a part of the passed in whereClause (string) does not name a known column.
		/// </exception>
		public override MeltaRex.NetTiers.Entities.TList<DocumentLock> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause yields an empty list, not an error, so a caller
			// cannot tell this from "no matches"; count stays -1 in that case.
			if (whereClause.IndexOf(";") > -1)
			{
				return new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			}
			SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper;
			
			bool searchUsingOR = false;
			
			// The index must be greater than zero, so a clause that begins with " OR " does not
			// switch the procedure to OR mode; any OR anywhere makes every condition combine with
			// OR, so mixed AND/OR clauses are not supported.
			if (whereClause.IndexOf(" OR ") > 0 ) searchUsingOR = true;
			
            commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Find", _useStoredProcedure);			
			// Every filter parameter is added as DBNull first so the procedure receives the full
			// parameter list; only the columns named in the clause are overwritten below.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
	
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, DBNull.Value);
	
			database.AddInParameter(commandWrapper, "@LockType", DbType.String, DBNull.Value);
	
			database.AddInParameter(commandWrapper, "@LockingUserId", DbType.Int16, DBNull.Value);
	
			database.AddInParameter(commandWrapper, "@TimeStart", DbType.DateTime, DBNull.Value);
	
			database.AddInParameter(commandWrapper, "@TimeOutSecond", DbType.Int32, DBNull.Value);
	
			database.AddInParameter(commandWrapper, "@TimeLastActivity", DbType.DateTime, DBNull.Value);
	
            // AND and OR are split only when written in upper case with single spaces on both
            // sides; "a=1 and b=2" stays one part and fails the column match below with an
            // ArgumentException.
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            // Lower-casing happens after the split, so column names match case-insensitively but
            // string values such as a lock type are also sent in lower case.
            string[] parameterArray = whereClause.ToLower().Split('|');
			char[] paramTrim = {'='};
			char[] quoteTrim = {'\''};
			
			foreach(string parameter in parameterArray)
			{
				// Each prefix requires a space or "=" right after the column name, so
				// "document_idx=1" is rejected rather than read as document_id.
				if (parameter.Trim().StartsWith("document_id " ) || parameter.Trim().StartsWith("document_id="))
				{
					// The Remove count is the length of the column name, 11 for "document_id";
					// "document_id = '5'" becomes "= '5'", then "5" after the "=" and quotes are
					// trimmed. Only the equality operator is understood; "<" or "like" stay in the
					// value.
					database.SetParameterValue(commandWrapper, "@DocumentId", parameter.Trim().Remove(0, 11).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else if (parameter.Trim().StartsWith("lock_type " ) || parameter.Trim().StartsWith("lock_type="))
				{
					database.SetParameterValue(commandWrapper, "@LockType", parameter.Trim().Remove(0, 9).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else if (parameter.Trim().StartsWith("locking_user_id " ) || parameter.Trim().StartsWith("locking_user_id="))
				{
					// 15 is the length of "locking_user_id"; the value is passed as text and
					// converted to Int16 by the provider, so a non-numeric or out-of-range value
					// fails at execution.
					database.SetParameterValue(commandWrapper, "@LockingUserId", parameter.Trim().Remove(0, 15).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else if (parameter.Trim().StartsWith("time_start " ) || parameter.Trim().StartsWith("time_start="))
				{
					database.SetParameterValue(commandWrapper, "@TimeStart", parameter.Trim().Remove(0, 10).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else if (parameter.Trim().StartsWith("time_out_second " ) || parameter.Trim().StartsWith("time_out_second="))
				{
					// 15 is the length of "time_out_second"; keep each count in step with its
					// prefix if a column is renamed.
					database.SetParameterValue(commandWrapper, "@TimeOutSecond", parameter.Trim().Remove(0, 15).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else if (parameter.Trim().StartsWith("time_last_activity " ) || parameter.Trim().StartsWith("time_last_activity="))
				{
					// 18 is the length of "time_last_activity".
					database.SetParameterValue(commandWrapper, "@TimeLastActivity", parameter.Trim().Remove(0, 18).Trim().TrimStart(paramTrim).Trim().Trim(quoteTrim));	
				}	
				else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
			}
			
            IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			
            try{
                OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
							
				// Paging is applied while reading: Fill skips the first start rows and keeps at
				// most pageLength, so the full result set is still streamed from the server.
				DocumentLockProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// The procedure may return a second result set holding the total row count;
				// without it count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
						
				OnDataRequested(new CommandEventArgs( commandWrapper, "Find", rows));      
            }
			finally
			{
	            // Closing the reader in finally releases the connection even when Fill or a
	            // listener throws; OnDataRequested is not raised in that case.
	            if (reader != null) reader.Close();
	            
	            commandWrapper = null;
			}				
			return rows;
		}

		/// <summary>
		/// Finds rows in the datasource that match the specified criteria.
		/// </summary>
		/// <remarks>
		/// Since the Data Abstraction Layer doesn't know what columns you want to search on,
		/// it doesn't provide any "Find by <c>UniqueIdentifier</c>" type methods.
		///	 
		///	<para>
		///	But it does provide you with this method <c>Find</c> that takes
		/// <c>IFilterParameterCollection</c> to use to build up a where-clause that includes <b>constraint operators</b>.
		/// </para>
		/// </remarks>
		/// 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A strongly typed collection of <c>DocumentLockFilterParameter</c> instances.</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <param name="start">Start index, first row has index 0.</param>
		/// <param name="pageLength">How many rows to fetch.</param>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>		
		/// <returns>Returns a typed collection of <c>DocumentLock</c> objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentLock> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// make the connection object on the db
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// A null collection is replaced by an empty one, which finds all rows.
			SqlFilterParameterCollection param = null;
			if (parameters == null)
				param = new SqlFilterParameterCollection();
			else
				param = parameters.GetParameters();
			
			// get the stored procedure that emulates the dynamic sql, send order by			
			 DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Find_Dynamic", typeof(DocumentLockColumn), param, orderBy, start, pageLength);

			foreach (SqlFilterParameter p in param)
			{	
				// Each filter value is sent as a typed parameter under the name the collection
				// assigned, so values do not become part of the command text.
				database.AddInParameter(cmd, p.Name, p.DbType, p.GetValue());
			}

            MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
            IDataReader reader = null;
	
            try
            {
                OnDataRequesting(new CommandEventArgs(cmd, "Find", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
					
				// The dynamic command already pages on the server from start and pageLength, so
				// every returned row is kept here.
				DocumentLockProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Without a count result set, count falls back to the rows on this page, not the
				// total.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
					
				OnDataRequested(new CommandEventArgs(cmd, "Find", rows));
			}
			finally
			{
	            if (reader != null) reader.Close();

				cmd = null;
			}				
			return rows;
		}					
		#endregion Find - By Operator Methods
		#endregion 
		#region GetAll Methods

		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="start">Start index, first row has index 0.</param>
		/// <param name="pageLength">How many rows to fetch.</param>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>
		public override MeltaRex.NetTiers.Entities.TList<DocumentLock> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create a new database using the connectionstring, taken from InstanceDataSettings.config
			SqlDatabase database = new SqlDatabase(_connectionString);

			// Create command wrapper using the stored procedure
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				DocumentLockProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				// close the reader
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}				
			return rows;
		}			
		#endregion
		
		#region GetPaged Methods
		/// <summary>
		/// Gets a page full of entities.	
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>        
		/// <param name="whereClause">Contains the where clause filter for the SELECT.</param> 
		/// <param name="orderBy">Contains the order by expression for the SELECT.</param> 
		/// <param name="start">Records to skip. First record has index 0.</param>
		/// <param name="pageLength">Max records to fetch.</param> 
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.TList&lt;DocumentLock&gt;"/> instance.</returns>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>
		public override MeltaRex.NetTiers.Entities.TList<DocumentLock> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create a new database using the connectionstring, taken from InstanceDataSettings.config
			SqlDatabase database = new SqlDatabase(_connectionString);

			// Create Command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_GetPaged", _useStoredProcedure);
			// In inline-SQL mode the page-index token is made unique per call by appending eight
			// hex characters of a new GUID, so names in concurrently built commands do not
			// collide; stored-procedure mode leaves the text unchanged.
			if ( commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			// The where and order-by strings are passed as text for the procedure to build its
			// query from, so they must be valid SQL for this table.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex; whether it is a row offset or a page number depends on
			// the procedure.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// The server returns only the requested page, so all rows read are kept.
				DocumentLockProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the page size read when no total-count result set follows.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				// Rethrowing with a bare throw keeps the original stack trace; the finally block
				// still closes the reader.
				throw;
			}
			finally
			{
				// close the reader
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}				
			return rows;
		}

		#endregion

		#region GetByLockingUserId 

		/// <summary>
		/// 	Gets rows from the datasource based on the <c>IX_Document_Lock_LockingUserId</c> index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_lockingUserId">Foreign key to the User table (<c>Locking_User_ID</c>). </param>
		/// <param name="start">Start index, first row has index 0.</param>
		/// <param name="pageLength">How many rows to fetch.</param>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentLock> GetByLockingUserId(TransactionManager transactionManager, System.Int16 _lockingUserId, int start, int pageLength, out int count)
		{
			// Create a new database using the connectionstring, taken from InstanceDataSettings.config
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_GetByLockingUserId", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@LockingUserId", DbType.Int16, _lockingUserId);
			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByLockingUserId", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// Paging for the locking-user lookup is done client side by Fill.
				DocumentLockProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByLockingUserId", rows));
			}
			finally
			{
				// close the reader
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}				
			return rows;
		}
        #endregion
        #region GetByDocumentId

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">Primary key of the Document_Lock table.</param>
		/// <param name="start">Start index, first row has index 0.</param>
		/// <param name="pageLength">How many rows to fetch.</param>
		/// <param name="count">Out. The total row count in the resultset. You can use this value for paging purposes.</param>
		/// <returns>Returns an instance of the <see cref="DocumentLock"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentLock GetByDocumentId(TransactionManager transactionManager, System.Int32 _documentId, int start, int pageLength, out int count)
		{
			// Create a new database using the connectionstring, taken from InstanceDataSettings.config
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_GetByDocumentId", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<DocumentLock> rows = new MeltaRex.NetTiers.Entities.TList<DocumentLock>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// start and pageLength still apply, so a start above zero skips the single
				// matching row and null is returned.
				DocumentLockProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentId", rows));
			}
			finally
			{
				// close the reader
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}				
			// More than one row for a primary key means the data or procedure is inconsistent, so
			// it is reported as a DataException instead of picking one.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else 
				throw new DataException("Cannot find the unique instance of the class.");
		}
        #endregion

		#region BulkInsert
		/// <summary>
		/// Provides a way to insert multiple records at once into the database.
		/// </summary>
		/// <remarks>
		/// This provides better performance than a regular Insert along with Bulk loading the data.
		/// This methods does not issue any identity values. If you need the primarykey column
		/// value you should rely on a serial/identity/sequence column on the database.
		/// </remarks>
		/// <param name="entities">A list of items to insert.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.TList<DocumentLock> entities)
		{
			SqlBulkCopy sqlBulkCopy = null;
			
			// check if using a transaction
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// open one using the current transaction
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which bulk copy skips by default.
				sqlBulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tx);
			}
			else
			{
				// open one using the connection string
				sqlBulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// Timeout in seconds, six minutes; 0 would mean no limit.
			sqlBulkCopy.BulkCopyTimeout = 360;
			sqlBulkCopy.DestinationTableName = "[Operation].[Document_Lock]";

			DataTable dataTable = new DataTable();
			DataColumn colDocumentId = dataTable.Columns.Add("Document_ID", typeof(System.Int32));
			// Columns reject nulls so a missing value fails while the row is added, before
			// anything is sent to the server.
			colDocumentId.AllowDBNull = false;
			DataColumn colLockType = dataTable.Columns.Add("Lock_Type", typeof(System.String));
			colLockType.AllowDBNull = false;
			DataColumn colLockingUserId = dataTable.Columns.Add("Locking_User_ID", typeof(System.Int16));
			colLockingUserId.AllowDBNull = false;
			DataColumn colTimeStart = dataTable.Columns.Add("Time_Start", typeof(System.DateTime));
			colTimeStart.AllowDBNull = false;
			DataColumn colTimeOutSecond = dataTable.Columns.Add("Time_Out_Second", typeof(System.Int32));
			colTimeOutSecond.AllowDBNull = false;
			DataColumn colTimeLastActivity = dataTable.Columns.Add("Time_Last_Activity", typeof(System.DateTime));
			colTimeLastActivity.AllowDBNull = false;

			// Mappings are by name, so the table column order need not match the destination.
			sqlBulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			sqlBulkCopy.ColumnMappings.Add("Lock_Type", "Lock_Type");
			sqlBulkCopy.ColumnMappings.Add("Locking_User_ID", "Locking_User_ID");
			sqlBulkCopy.ColumnMappings.Add("Time_Start", "Time_Start");
			sqlBulkCopy.ColumnMappings.Add("Time_Out_Second", "Time_Out_Second");
			sqlBulkCopy.ColumnMappings.Add("Time_Last_Activity", "Time_Last_Activity");

			foreach(MeltaRex.NetTiers.Entities.DocumentLock entity in entities)
			{
				// Only entities in the Added state are copied; modified or deleted ones are
				// ignored rather than updated.
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = dataTable.NewRow();
				row["Document_ID"] = entity.DocumentId;
				row["Lock_Type"] = entity.LockType;
				row["Locking_User_ID"] = entity.LockingUserId;
				row["Time_Start"] = entity.TimeStart;
				row["Time_Out_Second"] = entity.TimeOutSecond;
				row["Time_Last_Activity"] = entity.TimeLastActivity;
				dataTable.Rows.Add(row);
			}

			// send the data
			try
			{
				sqlBulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				sqlBulkCopy.Close();
			}

			// update entity state
			foreach(MeltaRex.NetTiers.Entities.DocumentLock entity in entities)
			{
				// State is accepted only after WriteToServer returns; if it throws, every entity
				// stays Added and can be retried.
				if (entity.EntityState != EntityState.Added)
					continue;

				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Deep Load/Save
		/// <summary>
		///	Insert a record to the DataSource.
		/// </summary>
		/// <remarks>	
		///	Creates a new record in the database and updates the <see cref="DocumentLock"/> object with the new identity column values. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DocumentLock"/> instance</param>
		public override bool Insert(TransactionManager transactionManager, DocumentLock entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Insert", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@LockType", DbType.String, entity.LockType);
			database.AddInParameter(commandWrapper, "@LockingUserId", DbType.Int16, entity.LockingUserId);
			database.AddInParameter(commandWrapper, "@TimeStart", DbType.DateTime, entity.TimeStart);
			database.AddInParameter(commandWrapper, "@TimeOutSecond", DbType.Int32, entity.TimeOutSecond);
			database.AddInParameter(commandWrapper, "@TimeLastActivity", DbType.DateTime, entity.TimeLastActivity);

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

			// The original key is set to the inserted key so a later Update can locate this row
			// even if DocumentId is changed afterward.
			entity.OriginalDocumentId = entity.DocumentId;
			
			// AcceptChanges runs regardless of the result count, so an entity is marked unchanged
			// even when no row was inserted.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			return System.Convert.ToBoolean(results);

		}

		/// <summary>
		///	Update a record in the DataSource.
		/// </summary>
		/// <remarks>
		///	Updates an existing record in the database with the values in the <see cref="DocumentLock"/> object.
		///	 </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DocumentLock"/> instance</param>
		public override bool Update(TransactionManager transactionManager, DocumentLock entity)
		{
			// Create a new database using the connectionstring, taken from InstanceDataSettings.config
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Lock_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			// The original key locates the row, which lets Update change the primary key itself.
			database.AddInParameter(commandWrapper, "@OriginalDocumentId", DbType.Int32, entity.OriginalDocumentId);
			database.AddInParameter(commandWrapper, "@LockType", DbType.String, entity.LockType);
			database.AddInParameter(commandWrapper, "@LockingUserId", DbType.Int16, entity.LockingUserId);
			database.AddInParameter(commandWrapper, "@TimeStart", DbType.DateTime, entity.TimeStart);
			database.AddInParameter(commandWrapper, "@TimeOutSecond", DbType.Int32, entity.TimeOutSecond);
			database.AddInParameter(commandWrapper, "@TimeLastActivity", DbType.DateTime, entity.TimeLastActivity);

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

				
			// stop the track
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity is dropped from tracking before its key is reset, so the next load
				// sees fresh data.
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// After the update the new key becomes the original key for later updates.
			entity.OriginalDocumentId = entity.DocumentId;
			
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// False means no row matched the original key; the entity has still been marked
			// unchanged.
			return System.Convert.ToBoolean(results);
		}
		

		#endregion
	}
}
