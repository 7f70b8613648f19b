using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlSecurityAccessEntityTypeProviderBase Class
	/// <summary>
	/// This class is the SQL Server implementation of the Entity Provider.
	/// </summary>
	public abstract class SqlSecurityAccessEntityTypeProviderBase : MeltaRex.NetTiers.Data.Bases.SecurityAccessEntityTypeProviderBase
	{
		#region "ConnectionString and Related Properties"
		
		/// <summary>
		/// Gets or sets the ConnectionString to Sql Server
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Gets or sets the ConnectionString to Sql Server
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the value indicating whether to use stored procedure or not.
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// Gets or sets the value indicating whether to use stored procedure or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the invariant provider name.
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// Gets or sets the ProviderInvariantName, which is ADO.NET invariant data provider name.
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}

	

		#endregion
			
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlSecurityAccessEntityTypeProviderBase"/> class.
		/// </summary>
		public SqlSecurityAccessEntityTypeProviderBase()
		{ }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlSecurityAccessEntityTypeProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlSecurityAccessEntityTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
        {
		_connectionString = connectionString;
		_useStoredProcedure = useStoredProcedure;
		_providerInvariantName = providerInvariantName;
        }
		#endregion
		
    #region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_entityTypeId">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Byte _entityTypeId)
		{
		    // Create instance of the database
		    SqlDatabase database = new SqlDatabase(_connectionString);

		    // Get Stored Procedure Command
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Delete", _useStoredProcedure);
			// The key is typed as Byte, so entity type ids range from 0 to 255.
			database.AddInParameter(commandWrapper, "@EntityTypeId", DbType.Byte, _entityTypeId);
			this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}		

			// The cached entity for this key is dropped after the delete so tracking does not hand
			// back a row that no longer exists.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the entity type and primary key value, the same form the
				// tracker uses for lookups.
				string cacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(SecurityAccessEntityType), _entityTypeId);
				EntityManager.StopTracking( cacheKey );
			}
			
			this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			// Any non-zero affected-row count reads as true; zero means no row had that key.
			// Tracking is stopped even when zero rows were deleted.
			return System.Convert.ToBoolean(results);
		}
					
		#endregion "Delete Methods"
		
		#region Get/Find Methods
		
		#region Find

		/// <summary>
		///	Fill a TList&lt;SecurityAccessEntityType&gt; From a Custom Query
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SQL Where clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>	
		/// <param name="count">Out. The total number of records available.</param>
		/// <returns>A <see cref="TList"/> of SecurityAccessEntityType.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the reader returns no second result set, so callers cannot tell
			// "unknown" from a real total unless they check for -1.
			count = -1;
			
	        // A clause containing ";" returns an empty list rather than reaching the command, and
	        // count stays -1 for that case.
	        if (whereClause.IndexOf(";") > -1)
				return new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();

			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Get Stored Procedure Command
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Find", _useStoredProcedure);

            bool useGetRow = false;
            // IndexOf(" OR ") > 0 ignores a match at position 0, and the check is case-sensitive.
            // A mix of AND and OR collapses to a single flag, so the procedure sees either all-AND
            // or all-OR.
            if (whereClause.IndexOf(" OR ") > 0)
            {
                useGetRow = true;
            }
            database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useGetRow);
			
			
			// All three filters start as DBNull so a column not named in the clause is sent as
			// null rather than omitted.
			database.AddInParameter(commandWrapper, "@EntityTypeId", System.Data.DbType.Byte, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EntityTypeDisplayName", System.Data.DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EntityTypeSystemName", System.Data.DbType.AnsiString, System.DBNull.Value);
            // The clause is split on " AND " and " OR " only in upper case with surrounding
            // spaces; "and"/"or" in lower case stay inside a rule and that rule then fails to
            // match any column below. Lower-casing happens after the split, so values reach the
            // procedure in lower case.
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            string[] rules = whereClause.ToLower().Split('|');
            foreach (string rule in rules)
            {
                if (rule.Trim().StartsWith("entity_type_id ") || rule.Trim().StartsWith("entity_type_id="))
                {
                    // Remove(0,14) drops exactly the 14 characters of "entity_type_id"; the trims
                    // then strip the optional "=", spaces and single quotes, so "entity_type_id =
                    // '5'" yields "5". Changing the column name means changing this count.
                    database.SetParameterValue(commandWrapper, "@EntityTypeId", rule.Trim().Remove(0,14).Trim().TrimStart('=').Trim().Trim('\''));
                    continue;
                }
                if (rule.Trim().StartsWith("entity_type_display_name ") || rule.Trim().StartsWith("entity_type_display_name="))
                {
                    // Remove(0,24) matches the length of "entity_type_display_name"; the value is
                    // taken in lower case.
                    database.SetParameterValue(commandWrapper, "@EntityTypeDisplayName", rule.Trim().Remove(0,24).Trim().TrimStart('=').Trim().Trim('\''));
                    continue;
                }
                if (rule.Trim().StartsWith("entity_type_system_name ") || rule.Trim().StartsWith("entity_type_system_name="))
                {
                    // Remove(0,23) matches the length of "entity_type_system_name".
                    database.SetParameterValue(commandWrapper, "@EntityTypeSystemName", rule.Trim().Remove(0,23).Trim().TrimStart('=').Trim().Trim('\''));
                    continue;
                }
                
                // Any fragment that is not one of the three column comparisons aborts the whole
                // Find; operators such as LIKE, "<" or ">" are not parsed, since text after the
                // column name is passed as the value.
                throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + rule);
            } 

			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> rows = new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();
	
            try
            {
                this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Find", rows));
			    if (transactionManager != null)
			    {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(database, commandWrapper);
			    }
		    
				// Paging is done client-side here: Fill skips to start and keeps pageLength rows
				// from the full result.
				SecurityAccessEntityTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A second result set, when present, carries the total row count in its first
				// column and overrides the default count.
				if (reader.NextResult())
				{
					//found rowcount as output param
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
					
				}
                this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Find", rows));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }

			return rows;
		}
		
		/// <summary>
		///	Fill a TList&lt;SecurityAccessEntityType&gt; From a Dynamic Query
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A IDataParameter collection containing search criteria.</param>
		/// <param name="orderBy">The Order By clause, or pass String.Empty to omit</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records available.</param>
		/// <returns>A <see cref="TList"/> of SecurityAccessEntityType.</returns>		
		public override TList<SecurityAccessEntityType> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
	
			if(parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();

			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Get Stored Procedure Command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Find_Dynamic", typeof(SecurityAccessEntityTypeColumn), sqlParams, orderBy, start, pageLength);

			// Create Parameters
			
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter parameter = sqlParams[i];
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}

			MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> rows = new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();
	
			IDataReader reader = null;
			try
            {
                this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Find", rows));
			    if (transactionManager != null)
			    {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(database, commandWrapper);
			    }
			    // The dynamic command already applies start and pageLength, so every returned row
			    // is kept; count defaults to the page size until the second result set supplies
			    // the total.
			    SecurityAccessEntityTypeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					//found rowcount as output param
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
					
					
				}
                this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Find", rows));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }

			return rows;
		}
		
		#endregion Find
		
		#region Get

		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of SecurityAccessEntityType objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);

			// Get Stored Procedure Command
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> rows = new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();

            try
            {
                this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetAll", rows));
			    if (transactionManager != null)
			    {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(database, commandWrapper);
			    }
			    SecurityAccessEntityTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					//found rowcount as output param
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
					
				}
                this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetAll", rows));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }

			return rows;
		}
		
		#endregion Get
		
		#region GetPaged
		
		#region GetPaged

		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL WHERE clause.</param>
		/// <param name="orderBy">SQL ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>	
		/// <param name="count">Out. The total number of records available.</param>
		/// <returns>Returns a typed collection of SecurityAccessEntityType objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);

			// Get Stored Procedure Command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_GetPaged", _useStoredProcedure);
			
			// replace the pageIndex with a unique identifier
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
            {
                // In text mode the page-index placeholder gets an 8-hex-digit random suffix so
                // each call uses a distinct name within the batch; stored procedure commands are
                // left as they are.
                commandWrapper.CommandText = (commandWrapper.CommandText).Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
            }
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index to the procedure, not as a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> rows = new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();
			IDataReader reader = null;
			
			// Set before the try so the out parameter has a value even if execution throws.
			count = -1;
			try
            {
                this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetPaged", rows));
			    if (transactionManager != null)
			    {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(database, commandWrapper);
			    }
			    // The procedure returns only the requested page, so no further client-side
			    // skipping is applied.
			    SecurityAccessEntityTypeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					//found rowcount as output param
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
					
				}
				
				this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
			    throw;
			}
			finally
			{
			    if (reader != null) reader.Close();
			    commandWrapper = null;
			}

			return rows;
		}
		#endregion GetPaged
		
		#region GetByEntityTypeId

		/// <summary>
		/// 	Gets rows from the datasource based on the EntityTypeId.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_entityTypeId">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override SecurityAccessEntityType GetByEntityTypeId(TransactionManager transactionManager, System.Byte _entityTypeId, int start, int pageLength, out int count)
		{
			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Get Stored Procedure Command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_GetByEntityTypeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@EntityTypeId", DbType.Byte, _entityTypeId);
			
			IDataReader reader = null;
			MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> rows = new MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType>();

            try
            {
                this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetByEntityTypeId", rows));
			    if (transactionManager != null)
			    {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(database, commandWrapper);
			    }
			    // start and pageLength still apply client-side, so a start above 0 can skip the
			    // single matching row and return null.
			    SecurityAccessEntityTypeProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					//found rowcount as output param
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
					
				}
                this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "GetByEntityTypeId", rows));
            }
            finally
            {
                if (reader != null) reader.Close();
                commandWrapper = null;
            }

			// A primary key lookup expects at most one row; more than one is treated as a data
			// error rather than picking the first.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion GetByEntityTypeId
		
		
		#endregion GetPaged

		#endregion "Get Methods"

		#region BulkInsert

		/// <summary>
		/// Performs a SqlBulkCopy on the collection of SecurityAccessEntityType objects.	
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.TList<SecurityAccessEntityType> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// Only an open transaction manager is used for the copy; a closed or null one makes
			// the copy run on its own connection outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it skips by default.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// set the destination table name
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[Security_Access_Entity_Type]";

			// Create The Schema using an in-memory DataTable
			DataTable table = new DataTable();

         // Create Columns for each Field.
         DataColumn entityTypeId = table.Columns.Add("Entity_Type_ID", typeof(System.Byte));
         // Nulls are rejected in the DataTable before reaching the server, matching the non-null
         // columns below.
         entityTypeId.AllowDBNull = false;
         DataColumn entityTypeDisplayName = table.Columns.Add("Entity_Type_Display_Name", typeof(System.String));
         entityTypeDisplayName.AllowDBNull = false;
         DataColumn entityTypeSystemName = table.Columns.Add("Entity_Type_System_Name", typeof(System.String));
         entityTypeSystemName.AllowDBNull = false;

			#region Add Column Mappings

			// Setup Column Mappings
			bulkCopy.ColumnMappings.Add("Entity_Type_ID", "Entity_Type_ID");
			bulkCopy.ColumnMappings.Add("Entity_Type_Display_Name", "Entity_Type_Display_Name");
			bulkCopy.ColumnMappings.Add("Entity_Type_System_Name", "Entity_Type_System_Name");
			#endregion

			#region Write File Contents

			// Create the data rows.
			foreach (SecurityAccessEntityType entity in entities)
			{
				// Only new entities are copied; changed or deleted ones in the same list are
				// ignored here and must be saved through Update or Delete.
				if (entity.EntityState != EntityState.Added) continue;
				DataRow row = table.NewRow();
				row["Entity_Type_ID"] = entity.EntityTypeId;
				row["Entity_Type_Display_Name"] = entity.EntityTypeDisplayName;
				row["Entity_Type_System_Name"] = entity.EntityTypeSystemName;
				table.Rows.Add(row);
			}
			#endregion
			
			// All rows go in one call; if it throws, no entity has AcceptChanges applied and the
			// list keeps its Added state.
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}

			foreach (SecurityAccessEntityType entity in entities)
			{
				// The same Added filter as above, so exactly the rows that were written are marked
				// unchanged.
				if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
		}
		
		#endregion
		
    #region Insert Methods

		
		/// <summary>
		/// 	Inserts a Security_Access_Entity_Type record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">SecurityAccessEntityType</param>
		/// <remarks>
		/// 	Insert a record into the Security_Access_Entity_Type table.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		///		Insert method of the SecurityAccessEntityType in transactions.
		///	</remarks>
		public override bool Insert(TransactionManager transactionManager, SecurityAccessEntityType entity)
		{
			// Create instance of the database
			SqlDatabase database = new SqlDatabase(_connectionString);


		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Insert", _useStoredProcedure);
			
			// Create Parameters
			        
			database.AddInParameter(commandWrapper, "@EntityTypeId", System.Data.DbType.Byte, entity.EntityTypeId);
			// AnsiString sends the names as non-Unicode text, so characters outside the server
			// code page may not survive.
			database.AddInParameter(commandWrapper, "@EntityTypeDisplayName", System.Data.DbType.AnsiString, entity.EntityTypeDisplayName);
			database.AddInParameter(commandWrapper, "@EntityTypeSystemName", System.Data.DbType.AnsiString, entity.EntityTypeSystemName);

			
			int results = 0;
			this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}
			
			// Refresh Original Values
			entity.OriginalEntityTypeId = entity.EntityTypeId;
			
			// Runs even when zero rows were affected, so the entity is marked unchanged regardless
			// of the result.
			entity.AcceptChanges();
			this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Insert", entity));
			
			return (System.Convert.ToBoolean(results));
			
		}
		
		#endregion
		
		#region Update Methods
	
		/// <summary>
		/// 	Updates an existing row in the Security_Access_Entity_Type table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">SecurityAccessEntityType</param>
		/// <remarks>
		/// Update a record into the Security_Access_Entity_Type table.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		///		Update method of the SecurityAccessEntityType in transactions.
		///	</remarks>
		public override bool Update(TransactionManager transactionManager, SecurityAccessEntityType entity)
		{
		    // Create instance of the database
		    SqlDatabase database = new SqlDatabase(_connectionString);

		    // Get Stored Procedure Command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Security_Access_Entity_Type_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@EntityTypeId", System.Data.DbType.Byte, entity.EntityTypeId);
			// The original key locates the row, allowing the primary key itself to be changed by
			// this update.
			database.AddInParameter(commandWrapper, "@OriginalEntityTypeId", System.Data.DbType.Byte, entity.OriginalEntityTypeId);
			database.AddInParameter(commandWrapper, "@EntityTypeDisplayName", System.Data.DbType.AnsiString, entity.EntityTypeDisplayName);
			database.AddInParameter(commandWrapper, "@EntityTypeSystemName", System.Data.DbType.AnsiString, entity.EntityTypeSystemName);
			
			int results = 0;
			this.OnDataRequesting(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}		
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked copy is evicted so later reads load the updated values rather than a
				// stale cached entity.
				EntityManager.StopTracking( entity.EntityTrackingKey );
			}
			
			// Refresh Original Values
			entity.OriginalEntityTypeId = entity.EntityTypeId;
			
			entity.AcceptChanges();
			this.OnDataRequested(new MeltaRex.NetTiers.Data.Bases.CommandEventArgs(commandWrapper, "Update", entity));
			
			// Zero affected rows, for example when the original key no longer exists, returns
			// false but the entity has already been marked unchanged.
			return (System.Convert.ToBoolean(results));
		}

		#endregion Update Methods
    }
    #endregion
}
