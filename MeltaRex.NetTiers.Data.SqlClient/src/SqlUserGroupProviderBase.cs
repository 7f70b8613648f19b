#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	///This class is the SQL Server implementation of the DAL for User_Group.
	///</summary>
	public abstract class SqlUserGroupProviderBase : UserGroupProviderBase
	{
		#region Member Variables
		/// <summary>
		/// These three are set by the constructor or the properties and read on every call. A new
		/// SqlDatabase is built from the connection string each time.
		/// </summary>
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion
	
		#region Constructors
        ///<summary>
        /// Initializes a new instance of the  class.
        ///</summary>
        public SqlUserGroupProviderBase()
        {
        }
        
        
        ///<summary>
        /// Initializes a new instance of the  class.
        ///</summary>
        ///<param name="connectionString">The connection string.</param>
        ///<param name="useStoredProcedure">Use stored procedures if set to <c>true</c>; otherwise use dynamic SQL.</param>
        ///<param name="providerInvariantName">Name of SqlClient provider invariant.</param>
        public SqlUserGroupProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
        {
            _connectionString = connectionString; 
            _useStoredProcedure = useStoredProcedure;
            _providerInvariantName = providerInvariantName;
        }
		#endregion 
		
		#region Properties
        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                _connectionString = value;
            }
            get
            {
                return _connectionString;
            }
        }
        /// <summary>
        /// UseStoredProcedure
        /// </summary>
        public bool UseStoredProcedure
        {
            set
            {
                _useStoredProcedure = value;    
            }
            get
            {
                return _useStoredProcedure;
            }
        }        
        
        /// <summary>
        /// Gets or sets the provider invariant name.
        /// </summary>
        public string ProviderInvariantName
        {
            set
            {
                _providerInvariantName = value;
            }
            get
            {
                return _providerInvariantName;
            }
        }
		#endregion			
		
		#region Get By Index Methods
		
		///<summary>
		/// Gets UserGroup Objects by its valueIdFromDocumentPropertyValueXuserGroup.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_valueId">Foreign key Relationship</param>
		///<param name="start">Row number at which to start reading</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">number of rows returned.</param>
		///<returns>A <see cref="TList"/> of entities.</returns>
		///<remarks>
		/// Operation.DocumentPropertyValueXuserGroup_User_Group_FK1 relationship.
		///</remarks>
		public override TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(TransactionManager transactionManager, int _valueId, int start, int pageLength, out int count)
		{
	        SqlDatabase database = new SqlDatabase(_connectionString);
			// _useStoredProcedure decides whether this name runs as a stored procedure or as
			// generated text SQL.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_GetByValueIdFromDocumentPropertyValueXuserGroup", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, _valueId);
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();

			try
			{ 
					
				// Open the connection and execute the query
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByValueIdFromDocumentPropertyValueXuserGroup", entityList));
                if (transactionManager != null)	
                {
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
                 }
                else	
                {
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill applies start and pageLength on the client while reading the first result
				// set. The optional second result set holds the total row count.
				UserGroupProviderBaseCore.Fill(dataReader, entityList, start, pageLength);
				// Get results
                count = -1;
                if(dataReader.NextResult())
                {
                    if (dataReader.Read())
                    {
                        count = dataReader.GetInt32(0);
                    }
                }
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByValueIdFromDocumentPropertyValueXuserGroup", entityList));
				return entityList;
			}
			finally
			{
				// The reader is closed even when filling or counting throws. This also releases
				// the connection when the reader was opened without a transaction.
				if (dataReader != null) 
		        {
		        	dataReader.Close();
		        }
		        commandWrapper = null;
			}
		}
				
		///<summary>
		/// Gets UserGroup Objects by its userIdFromUserGroupRecord.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_userId">Foreign key Relationship</param>
		///<param name="start">Row number at which to start reading</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">number of rows returned.</param>
		///<returns>A <see cref="TList"/> of entities.</returns>
		///<remarks>
		/// Operation.FK_User_Group_Record_User_Group relationship.
		///</remarks>
		public override TList<UserGroup> GetByUserIdFromUserGroupRecord(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count)
		{
	        SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_GetByUserIdFromUserGroupRecord", _useStoredProcedure);
            // The user id is a 16-bit value, to match the Int16 column type.
            database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();

			try
			{ 
					
				// Open the connection and execute the query
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdFromUserGroupRecord", entityList));
                if (transactionManager != null)	
                {
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
                 }
                else	
                {
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				UserGroupProviderBaseCore.Fill(dataReader, entityList, start, pageLength);
				// Get results
                count = -1;
                if(dataReader.NextResult())
                {
                    if (dataReader.Read())
                    {
                        count = dataReader.GetInt32(0);
                    }
                }
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdFromUserGroupRecord", entityList));
				return entityList;
			}
			finally
			{
				if (dataReader != null) 
		        {
		        	dataReader.Close();
		        }
		        commandWrapper = null;
			}
		}
				
		
		///<summary>
		/// Gets a row from the User_Group table that matches the specified primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_groupId">Primary Key.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">number of rows returned.</param>
		///<returns>An entity.</returns>
		public override UserGroup GetByGroupId(TransactionManager transactionManager, System.Int16 _groupId, int start, int pageLength, out int count)
		{
		    SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_GetByGroupId", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, _groupId);
			
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();
			try
			{					
				// Open the connection and execute the query
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByGroupId", entityList));
				if (transactionManager != null)
                {
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else	
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				UserGroupProviderBaseCore.Fill(dataReader, entityList, start, pageLength);
				// Get results
                count = -1;
                if(dataReader.NextResult())
                {
                    if (dataReader.Read())
                    {
                        count = dataReader.GetInt32(0);
                    }
                }
		        OnDataRequested(new CommandEventArgs(commandWrapper, "GetByGroupId", entityList));
				
				// A primary-key lookup must yield zero or one row. An empty result gives null, and
				// two or more rows raise DataException.
				if (entityList.Count == 1)
				{
					return entityList[0];
				}
				else if (entityList.Count == 0)
					return null;
					
				throw new DataException("Cannot find the unique instance of the class.");
			}
			finally
			{
				if (dataReader != null) 
				{
					dataReader.Close();
				}
				commandWrapper = null;
			}
		}

		#endregion Get By Index Methods
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the User_Group table that matches the specified primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_groupId">Primary Key.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _groupId)
		{
            SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, _groupId);
			
		    OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
					
            if (transactionManager != null)
            {
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
	        }
	        else
	        {
 				results = Utility.ExecuteNonQuery(database, commandWrapper);
	        }
	        
			// Once the row is gone, the tracked entity for this key is dropped so later loads
			// don't get the deleted instance back.
			if (DataRepository.Provider.EnableEntityTracking)
			{
			    string entityKeyId = EntityLocator.ConstructKeyFromPkItems(typeof(UserGroup), _groupId);
			    EntityManager.StopTracking(entityKeyId);
			}
		    OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
	        commandWrapper = null;
			// The call reports success when any row was affected, so deleting a missing key
			// returns false rather than throwing.
			return Convert.ToBoolean(results);
		}

		#endregion
		
		#region Find Methods
		
		///<summary>
		///	Searches by the where clause; its parts are passed as parameters.  
		///</summary>
		///<remarks>
		///   Please use <see cref="Find(TransactionManager, IFilterParameterCollection, string, int, int, out int)"/> instead.  
		///</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL WHERE clause, use <see cref="UserColumn"/>.</param>
		/// <param name="start">Table index at which to start.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in the DB.</param>	
		/// <returns>A <see cref="UserGroup"/> class.</returns>
		public override TList<UserGroup> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
		    // count stays -1 if a semicolon ends the search early or the procedure returns no
		    // count result set. A clause holding ";" yields an empty list without touching the
		    // database.
		    count = -1;
		    
		    // retrieve the non composite filter collection
		    if (whereClause.IndexOf(";") > -1) 
		        return new TList<UserGroup>();
		        
		    SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Find", _useStoredProcedure);
			bool useContains = false;
			// The search runs in OR mode only if " OR " appears after the first character. If the
			// OR is missing or the clause starts with it, every matched column must match (AND
			// mode).
			if (whereClause.IndexOf(" OR ") > 0 ) useContains = true;
            database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useContains);
			// Every filter parameter starts as DBNull, so columns not named in the where clause
			// stay unfiltered.
			database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GroupSystemName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GroupDisplayName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GroupDescription", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GroupActive", DbType.Boolean, System.DBNull.Value);

		    // Both " AND " and " OR " become "|", so the parts can be split with one delimiter.
		    // Only spaced, upper-case joiners are recognised, because the lowering happens after
		    // this replace.
		    whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
		    // Each part is lowered before matching, so column names match in any case, and values
		    // reach the parameters in lower case too.
		    string[] parts = whereClause.ToLower().Split('|');

            char[] delimiterChars = {'='};
            char[] delimiterCharQuoteChars = {'\''};

		    foreach (string part in parts)
		    {
				if (part.Trim().StartsWith("group_id ") || part.Trim().StartsWith("group_id="))
				{
					// Remove(0,8) strips "group_id" (8 characters). Then the spaces, a leading "="
					// and surrounding single quotes are trimmed. For example, "group_id = '5'"
					// becomes "5".
					database.SetParameterValue(commandWrapper, "@GroupId", part.Trim().Remove(0,8).Trim().TrimStart(delimiterChars).Trim().Trim(delimiterCharQuoteChars));
					continue;
				}
				if (part.Trim().StartsWith("group_system_name ") || part.Trim().StartsWith("group_system_name="))
				{
					// 17 is the length of "group_system_name", so only the value after the
					// optional "=" and quotes is kept.
					database.SetParameterValue(commandWrapper, "@GroupSystemName", part.Trim().Remove(0,17).Trim().TrimStart(delimiterChars).Trim().Trim(delimiterCharQuoteChars));
					continue;
				}
				if (part.Trim().StartsWith("group_display_name ") || part.Trim().StartsWith("group_display_name="))
				{
					// 18 is the length of "group_display_name".
					database.SetParameterValue(commandWrapper, "@GroupDisplayName", part.Trim().Remove(0,18).Trim().TrimStart(delimiterChars).Trim().Trim(delimiterCharQuoteChars));
					continue;
				}
				if (part.Trim().StartsWith("group_description ") || part.Trim().StartsWith("group_description="))
				{
					// 17 is the length of "group_description".
					database.SetParameterValue(commandWrapper, "@GroupDescription", part.Trim().Remove(0,17).Trim().TrimStart(delimiterChars).Trim().Trim(delimiterCharQuoteChars));
					continue;
				}
				if (part.Trim().StartsWith("group_active ") || part.Trim().StartsWith("group_active="))
				{
					// 12 is the length of "group_active". The remaining text is handed to a
					// Boolean parameter as a string.
					database.SetParameterValue(commandWrapper, "@GroupActive", part.Trim().Remove(0,12).Trim().TrimStart(delimiterChars).Trim().Trim(delimiterCharQuoteChars));
					continue;
				}
				// Any part that is not one of the five known columns makes the whole search fail
				// rather than being ignored. This includes an empty part from a trailing joiner.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
		    }
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();
		    
			try
			{
				// Open the connection and execute the query
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
                if (transactionManager != null)	
                {		

					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
                else	
                {
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}

				UserGroupProviderBaseCore.Fill(dataReader, entityList, start, pageLength);
				// Get results
                if(dataReader.NextResult())
                {
                    if (dataReader.Read())
                    {
                        count = dataReader.GetInt32(0);
                    }
                }
		        OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
                if (dataReader != null) 
                {
       				dataReader.Close();
                }
			    commandWrapper = null;
			}
			
			return entityList;
		}
		
		///<summary>
		///	Searches with the given filter parameters and sort order.  
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="parameters">
		///		Collection of <see cref="SqlFilterParameter"/> used to filter a SQL query.
		///</param>
		/// <param name="start">Table index at which to start.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">Number of rows in the DB.</param>
		/// <returns>A <see cref="UserGroup"/> class.</returns>
		public override TList<UserGroup> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParams = null;
			if (parameters == null)
				sqlFilterParams = new SqlFilterParameterCollection();
			else
				sqlFilterParams = parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			// Here the command wrapper builds the query from the filter collection, sort order and
			// page bounds, so paging happens server-side.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Find_Dynamic", typeof(UserGroupColumn), sqlFilterParams, orderBy, start, pageLength);
			
		    for (int i=0; i < sqlFilterParams.Count; i++)
		    {
		        SqlFilterParameter sqlParam = sqlFilterParams[i];
				database.AddInParameter(dbCommand, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
		    }
			TList<UserGroup> entityList = new TList<UserGroup>();
		    IDataReader reader = null;
		    
		    try
		    {
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", entityList));
                if (transactionManager != null)	
                {		

					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
                else	
                {
					reader = Utility.ExecuteReader(database, dbCommand);
				}

  			    // The server has already paged the rows, so every returned row is kept (start 0,
  			    // no length limit).
  			    UserGroupProviderBaseCore.Fill(reader, entityList, 0, Int32.MaxValue);
  			    
				// This falls back to the number of rows read when no second result set carries the
				// total.
				count = entityList.Count;
				// Move to second result set and read row count output of stored procedure
                if(reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }
		        OnDataRequested(new CommandEventArgs(dbCommand, "Find", entityList));
		    }
		    finally
		    {
                if (reader != null) 
                {
       				reader.Close();
                }
                dbCommand = null;
            }
            
			return entityList;
		}	
        #endregion
        
        #region GetAll Methods
		
		/// <summary>
		/// Gets All User_Group rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">number of rows returned.</param>
		/// <returns>A <see cref="List"/>&lt;<see cref="UserGroup"/>&gt; class.</returns> 
		public override TList<UserGroup> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Get_List", _useStoredProcedure);
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();
			
			try
			{
				// Open the connection and execute the query
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
                if (transactionManager != null)
                {
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else	
                {
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				UserGroupProviderBaseCore.Fill(dataReader, entityList, start, pageLength);
				// Get results
                count = -1;
                if(dataReader.NextResult())
                {
                    if (dataReader.Read())
                    {
                        count = dataReader.GetInt32(0);
                    }
                }
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				return entityList;
			}
			finally
			{
				if (dataReader != null) 
		        {
		        	dataReader.Close();
		        }
		        commandWrapper = null;
			}
		}
		
		#endregion
	
        #region GetPaged Methods
        
		///<summary>
		/// Gets User_Groups records with paging.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL WHERE clause, use 'OR' to search with Contains else an inner join is realised.</param>
		/// <param name="orderBy">SQL ORDER BY clause.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DB.</param>
		///<returns>Returns a typed collection of UserGroup objects.</returns>
		public override TList<UserGroup> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_GetPaged", _useStoredProcedure);
			if ((commandWrapper.CommandType == CommandType.Text) && (commandWrapper.CommandText != null))
			{
            	// With dynamic SQL, each call gets a unique suffix on the page-index name: the
            	// first 8 hex characters of a new GUID. Stored-procedure calls are left as they
            	// are because only text commands are rewritten.
            	commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}
            database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
            database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader dataReader = null;
			TList<UserGroup> entityList = new TList<UserGroup>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
                if (transactionManager != null)
                {
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
					dataReader = Utility.ExecuteReader(database, commandWrapper);
                }
                
				// The procedure returns only the requested page, so all of its rows are filled.
				// start and pageLength go to the server as @PageIndex and @PageSize instead.
				UserGroupProviderBaseCore.Fill(dataReader, entityList, 0, int.MaxValue);
				// If no total comes back in a second result set, count is just this page's row
				// count.
				count = entityList.Count;

				// Move to second result set and read row count output of stored procedure
				if (dataReader.NextResult())
				{
					if (dataReader.Read())
					{
						count = dataReader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
			catch (Exception)
			{
				// The exception is rethrown with its stack intact, and the finally block still
				// closes the reader.
				throw;
			}
			finally
			{
				if (dataReader != null) 
				{
					dataReader.Close();
				}
			    commandWrapper = null;
			}
				
			return entityList;
		}
		
		#endregion
  
		#region BulkInsert Methods
		
		/// <summary>
		/// Bulk inserts records.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList"/> of entities.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<UserGroup> entities)
        {
            SqlBulkCopy bulkCopy = null;
            
            // When an open transaction exists, the bulk copy joins its connection and transaction,
            // so the load commits or rolls back with the other work. Otherwise it opens its own
            // connection from the connection string.
            if(transactionManager != null && transactionManager.IsOpen)
            {
                  SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
                  SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
                  
                  // CheckConstraints makes the server enforce table constraints during the load,
                  // which SqlBulkCopy skips by default.
                  bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
                  
            }
            else
            {
                  bulkCopy = new SqlBulkCopy(this._connectionString,SqlBulkCopyOptions.CheckConstraints);
                  
            }
            
            // The timeout is in seconds (360 = 6 minutes) and covers the whole load, not each
            // batch.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "[Operation].[User_Group]";
            
            DataTable dataTable = new DataTable();
            DataColumn column = null;
            // The column names and types match the mappings below. Only Group_Active allows
            // DBNull, because it is the only nullable property.
            column = dataTable.Columns.Add("Group_ID", typeof(System.Int16));
            column.AllowDBNull = false;
            column = dataTable.Columns.Add("Group_System_Name", typeof(System.String));
            column.AllowDBNull = false;
            column = dataTable.Columns.Add("Group_Display_Name", typeof(System.String));
            column.AllowDBNull = false;
            column = dataTable.Columns.Add("Group_Description", typeof(System.String));
            column.AllowDBNull = false;
            column = dataTable.Columns.Add("Group_Active", typeof(System.Boolean));
            column.AllowDBNull = true;
            

			bulkCopy.ColumnMappings.Add("Group_ID", "Group_ID" );
			bulkCopy.ColumnMappings.Add("Group_System_Name", "Group_System_Name" );
			bulkCopy.ColumnMappings.Add("Group_Display_Name", "Group_Display_Name" );
			bulkCopy.ColumnMappings.Add("Group_Description", "Group_Description" );
			bulkCopy.ColumnMappings.Add("Group_Active", "Group_Active" );
			
            // Only entities in the Added state are sent. Other states are skipped so existing rows
            // are not loaded again.
            foreach (UserGroup entity in entities)
            {
                if (entity.EntityState != EntityState.Added)
                    continue;
                    
                DataRow row = dataTable.NewRow();
                            
                row["Group_ID"] = entity.GroupId;
                row["Group_System_Name"] = entity.GroupSystemName;
                row["Group_Display_Name"] = entity.GroupDisplayName;
                row["Group_Description"] = entity.GroupDescription;
                // A null GroupActive has to become DBNull, because DataRow does not accept a CLR
                // null.
                row["Group_Active"] = (object) entity.GroupActive ?? System.DBNull.Value;
                
                dataTable.Rows.Add(row);
            }

			// All rows go in one WriteToServer call. If it throws, AcceptChanges below is never
			// reached and the entities keep their Added state.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
            // Entities are marked unchanged only after the write succeeds. This uses the same
            // Added filter as the load, so the two sets match.
            foreach (UserGroup entity in entities)
            {
                if (entity.EntityState != EntityState.Added) 
                    continue;	
                entity.AcceptChanges();
            }
        }
        
		#endregion
  
        #region Insert Methods
        
		///<summary>
		/// Inserts a Value into the User_Group table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">User_Group</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, UserGroup entity)
		{
				SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Insert", _useStoredProcedure);
								
					// GroupId is an output parameter (size 2 bytes for Int16) because the database
					// assigns the key. Any GroupId already set on the entity is not sent.
					database.AddOutParameter(commandWrapper, "@GroupId", DbType.Int16, 2);
					database.AddInParameter(commandWrapper, "@GroupSystemName", DbType.String, entity.GroupSystemName);
					database.AddInParameter(commandWrapper, "@GroupDisplayName", DbType.String, entity.GroupDisplayName);
					database.AddInParameter(commandWrapper, "@GroupDescription", DbType.String, entity.GroupDescription);
					// A null GroupActive is stored as SQL NULL.
					database.AddInParameter(commandWrapper, "@GroupActive", DbType.Boolean, (object)entity.GroupActive ?? System.DBNull.Value);
				
		    OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
            int results = 0;
            
            if (transactionManager != null)
            {
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
	        }
	        else
	        {
 				results = Utility.ExecuteNonQuery(database, commandWrapper);
	        }
			// The key is read back after execution and written to the entity before AcceptChanges,
			// so the entity's tracking key reflects the new id.
			object pkVal = database.GetParameterValue(commandWrapper, "@GroupId");
			// The cast assumes the procedure always sets @GroupId. A DBNull here would throw
			// InvalidCastException.
			entity.GroupId = (System.Int16)pkVal;
			entity.AcceptChanges();
			
		    OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
	
			return Convert.ToBoolean(results);
		}
		
		#endregion
        
        #region Update Methods
        
		/// <summary>
		/// Updates a row in the User_Group table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">User_Group</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, UserGroup entity)
		{
				SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Group_Update", _useStoredProcedure);
						
					database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, entity.GroupId);
					database.AddInParameter(commandWrapper, "@GroupSystemName", DbType.String, entity.GroupSystemName);
					database.AddInParameter(commandWrapper, "@GroupDisplayName", DbType.String, entity.GroupDisplayName);
					database.AddInParameter(commandWrapper, "@GroupDescription", DbType.String, entity.GroupDescription);
					database.AddInParameter(commandWrapper, "@GroupActive", DbType.Boolean, (object)entity.GroupActive ?? System.DBNull.Value);

		    OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
            int results = 0;
            
            if (transactionManager != null)
            {		
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
	        }
	        else
	        {
 				results = Utility.ExecuteNonQuery(database, commandWrapper);
	        }
            
			// The tracked copy is released so that later reads load the updated row, not a stale
			// cached instance.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
				
			// The entity is marked unchanged even when no row was affected. The return value is
			// the only sign of that case.
			entity.AcceptChanges();
	
		    OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
					
			return Convert.ToBoolean(results);
		}	
		#endregion
		
    } // end class
} // end namespace
