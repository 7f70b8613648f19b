/*
 * Maps Sequence entities to SQL Server. Each data method builds a new SqlDatabase from the stored
 * connection string, gets a command from StoredProcedureProvider and adds parameters. It then runs
 * the command inside the given TransactionManager when one is passed, or directly on the database
 * otherwise. Every command is bracketed by OnDataRequesting before execution and OnDataRequested
 * after it, so listeners see both sides. Reads go through Fill and then look for a second result
 * set carrying a total row count, while writes call AcceptChanges and, when entity tracking is on,
 * remove entries from EntityManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Resources;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	/// <summary>
	/// This class is the base class for any <see cref="SequenceProviderBase"/> implementation.
	/// </summary>
	public abstract class SqlSequenceProviderBase : SequenceProviderBase
	{
		#region Private Methods
		
		/// <summary>
		/// Connection string that every data method turns into a new SqlDatabase and that
		/// BulkInsert uses directly. The parameterless constructor leaves it null, so it must be
		/// assigned through ConnectionString before any data method is called.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper by every method except the dynamic
		/// Find, which builds its command from the filter parameters instead.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion
		
		#region Constructor

		
		/// <summary>
		/// Create a new <see cref="SequenceProviderBase"/> class.
		/// </summary>
		public SqlSequenceProviderBase()
		{
		}

		
		/// <summary>
		/// Create a new <see cref="SequenceProviderBase"/> class.
		/// </summary>
		public SqlSequenceProviderBase(string connectionString,
			bool useStoredProcedure,
			string providerInvariantName)
		{
			// The three values are stored exactly as given, with no validation here.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion
		#region Properties Methods
		#region ConnectionString
		/// <summary>
		/// The setters replace the stored values directly, and each data method reads the fields at
		/// call time, so a change applies from the next call onward.
		/// </summary>
		public string ConnectionString
		{
			get {return this._connectionString;}
			set {this._connectionString = value;}
		}
		#endregion
		#region UseStoredProcedure
		public bool UseStoredProcedure
		{
			get {return this._useStoredProcedure;}
			set {this._useStoredProcedure = value;}
		}
		#endregion
		#region ProviderInvariantName
		public string ProviderInvariantName
		{
			get {return this._providerInvariantName;}
			set {this._providerInvariantName = value;}
		}
		#endregion
		#endregion
		
		#region DeleteMethods

		#region Delete
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id">Key: Id</param>		
		/// <remarks>
		///		Deletes based on the primary key(s).
		///		If the record to be deleted contains records on other TableNames (Table::Master/Detail relationship),
		///		the action of deleting this record may be restricted by database constraints.
		///		Use DeepDelete method to delete a <see cref="Sequence"/> object
		///		and it's children.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		override public bool Delete(TransactionManager transactionManager, int _id)
		{
            // A new SqlDatabase is built on every call, so this class keeps no connection state
            // between calls.
            Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Delete", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			// Listeners receive the command before it runs, with its parameters already added, and
			// receive it again through OnDataRequested once it has run.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			// With a TransactionManager the delete joins that transaction; without one it runs on
			// its own against the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region Clear Entity with Empty PK
			
			// The cache entry is removed whatever the affected-row count was. Its key is built
			// from the Sequence type and the deleted Id.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = MeltaRex.NetTiers.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Sequence), new object[] { _id });
				EntityManager.StopTracking(key);
			}
			#endregion Clear Entity with Empty PK
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			// Convert.ToBoolean maps any nonzero row count to true: 1 deleted row gives true, and
			// 0 rows (no such Id) gives false.
			return System.Convert.ToBoolean(results);
			
		}

		#endregion

		
		#endregion 
		#region FindMethods
			
		#region Find
		
		/// <summary>
		/// 	Find rows in the datasource that match the parameters.
		/// </summary>
		/// <remarks>
		///		Find rows in the datasource that match the parameters.
		///		If the rows to be searched contains records on other TableNames (Table::Master/Detail relationship),
		///		the action of searching this record may be restricted by database constraints.
		///		Use 'Deep' method to search a <see cref="Sequence"/> object
		///		and it's children.
		/// </remarks> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">whereClause</param>
		/// <param name="start">Start index to select</param>
		/// <param name="pageLength">Total number of item to be selected</param>
		/// <param name="count">Number of items matched</param>
		/// <returns>A <see cref="SequenceKey"/> of the rows found.</returns>	
		override public TList<Sequence> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)	
		{
            // Set first so that both the early return and a missing count result set report -1.
            count = -1;
            
            if (whereClause.IndexOf(";") > -1) return new TList<Sequence>(); //just as an attempt at avoiding malicious SQL injection from the UI.

			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Find", _useStoredProcedure);
			// Evaluated on the clause as passed, before it is lowered. " OR " is matched
			// case-sensitively and only after position 0, so "Id = 1 OR Sequence = 'a'" sends
			// true.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean , (whereClause.IndexOf(" OR ") > 0) ? true : false);
			// Both filter parameters start as DBNull, so a column not named in the clause is sent
			// as null.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, (DBNull.Value != null) ? (object) DBNull.Value : DBNull.Value);
			database.AddInParameter(commandWrapper, "@Sequence", DbType.AnsiString, (DBNull.Value != null) ? (object) DBNull.Value : DBNull.Value);
			// Only upper-case AND and OR act as separators. The pieces are then lowered as a
			// whole, so values also reach the parameters in lower case.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] sqlParams = whereClause.ToLower().Split('|');
			
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			
			/// <summary>
			///		Code to handle WhereClause sent by end client
			/// </summary>
			foreach (string sitem in sqlParams)
			{
				// A piece must start with the column name followed by a space or "=", and the
				// name's length (2 for id, 8 for sequence) is cut off. For example, "id = '5'"
				// becomes " = '5'", then "'5'" once the equals sign and spaces go, and "5" once
				// the quotes are trimmed. Any other piece raises ArgumentException before the
				// query runs.
				if(sitem.Trim().StartsWith("id ") || sitem.Trim().StartsWith("id="))
				{
					database.SetParameterValue(commandWrapper, "@Id", sitem.Trim().Remove(0, 2).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));				
				}
				else if(sitem.Trim().StartsWith("sequence ") || sitem.Trim().StartsWith("sequence="))
				{
					// Same stripping as for id: "sequence='abc'" loses its first 8 characters to
					// become "='abc'" and ends as "abc".
					database.SetParameterValue(commandWrapper, "@Sequence", sitem.Trim().Remove(0, 8).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));				
				}
				else 
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + sitem);
			}
			// Stays null until execution succeeds, so the finally block closes only a reader that
			// was actually opened.
			IDataReader reader = null;			
			
			TList<Sequence> recordList = new TList<Sequence>();
            
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", recordList ));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				
				// Fill receives the caller's start and pageLength, because this command carries no
				// paging values.
				Fill(reader, recordList, start, pageLength);
				
				// get row count
                if (reader.NextResult())
                {
                    // A second result set, when present, holds the total match count in its first
                    // column; otherwise count stays -1.
                    if (reader.Read()) count = reader.GetInt32(0);                    
                }
                
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", recordList));
			}
			finally
			{
				// Closing the reader in finally releases it even when Fill or an event handler
				// throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return recordList;
		}

		/// <summary>
		/// 	Find rows in the datasource that match the parameters.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <returns>A <see cref="SequenceKey"/> of the rows found.</returns>
		override public TList<Sequence> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			
			// A null collection becomes an empty one, so the command is built with no filters and
			// the parameter loop below does nothing.
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
 
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			// This overload hands the column enum, filters, orderBy, start and pageLength to the
			// command builder and does not use _useStoredProcedure.
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Find_Dynamic", typeof(SequenceColumn), sqlParams, orderBy, start , pageLength);
 			
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter parameter = sqlParams[i];
				// Each filter contributes one input parameter under its own name, DbType and
				// value.
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}			

			TList<Sequence> recordList = new TList<Sequence>();
			IDataReader reader = null;
			
            try
            {
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", recordList));
			    
                if (transactionManager != null)
                {
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
	            else
		        {
    				reader = Utility.ExecuteReader(database, commandWrapper);
                }
                
                // Fill is given 0 and Int32.MaxValue so that every returned row is kept, since
                // start and pageLength already went to the command builder. count falls back to
                // the number of rows read unless a count result set follows.
                Fill(reader, recordList, 0, Int32.MaxValue);     
                count = recordList.Count;           
                
                // get row count
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }                
                
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", recordList));    
				
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return recordList;
		}
		
		#endregion
		#endregion
		
		#region GetAll

		#region GetAll
		
        /// <summary>
		///		Gets All rows from the datasource.
		///		If the rows to be retrieved contains records on other TableNames (Table::Master/Detail relationship),
		///		the action of deleting this record may be restricted by database constraints.
		///		Use 'Deep' method to retrieve a <see cref="Sequence"/> object
		///		and it's children.
		/// </summary> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <returns>Returns a typed collection of Sequence objects.</returns>
		override public TList<Sequence> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			// The list command takes no parameters, and paging is left to Fill through start and
			// pageLength.
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Get_List", _useStoredProcedure);
 
			IDataReader reader = null;
			TList<Sequence> recordList = new TList<Sequence>();
						
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", recordList));
                
                if (transactionManager != null)
                {
				   reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
	            else
		        {
    				reader = Utility.ExecuteReader(database, commandWrapper);
                }
                
                Fill(reader, recordList, start, pageLength);
                
                // get row count
                count = -1;
                // count is -1 unless the command returns a second result set whose first row holds
                // the total.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }
                
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", recordList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return recordList;
		}
		
		#endregion
		

		#region GetPaged
		
        /// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">whereClause</param>
		/// <param name="orderBy">orderBy</param>
		/// <param name="start">Start index to select</param>
		/// <param name="pageLength">Total number of item to be selected</param>
		/// <param name="count">Number of items matched</param>
		/// <returns>Returns a typed collection of Sequence objects for the page.</returns>
		override public TList<Sequence> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_GetPaged", _useStoredProcedure);			
			
			// *WORKAROUND FOR BUG ON TEXT COMMAND TYPE CONCERNING REPEATED PARAMET NAMES IN THE PROCEDURE TEXT *           
			if(commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For text commands, every occurrence of SqlUtil.PAGE_INDEX gets the first 8 hex
				// digits of a new Guid appended, so the name differs on each execution.
				// Stored-procedure commands are left unchanged.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));				
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String , whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String , orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize, while whereClause and
			// orderBy are passed as plain strings.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;			
			TList<Sequence> recordList = new TList<Sequence>();
			
			try
			{                
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", recordList));

                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

                // All returned rows are kept, because the page was chosen by the command's
                // parameters. Without a count result set, count is the number of rows in this
                // page.
                Fill(reader, recordList, 0, Int32.MaxValue);
                count = recordList.Count;
                
                // get row count
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }
                
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", recordList));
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
			
			return recordList;
		}
		
		#endregion
		
		#endregion		

		#region GetById
        /// <summary>
		///		Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_id">Key: Id</param>
		/// <param name="start">Start index to select</param>
		/// <param name="pageLength">Total number of item to be selected</param>
		/// <param name="count">Number of items matched</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		override public Sequence GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_GetById", _useStoredProcedure);
 			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			IDataReader reader = null;
			TList<Sequence> recordList = new TList<Sequence>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", recordList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Fill gets the caller's start and pageLength, and count stays -1 unless a second
				// result set supplies a total.
				Fill(reader, recordList, start, pageLength);
				
				// get row count
                count = -1;
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", recordList));				
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// Checked after the reader is closed: one row is returned, no rows gives null, and two
			// or more rows raise DataException.
			if(recordList.Count == 1)
			{
				return recordList[0];
			}
			else if(recordList.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
			
		}
		
		#endregion		

		#region BulkInsert

		/// <summary>
		///  	Inserts a <see cref="TList`Sequence`"/> collection into the database.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entities"><see cref="TList`Sequence`"/> collection of Entity to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Sequence> entities)
		{
			SqlBulkCopy bulkData = null;
			
			// The copy joins the manager's connection and transaction only while the manager is
			// open. Otherwise SqlBulkCopy opens its own connection from the stored string, outside
			// any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce the table's constraints during the
				// copy.
				bulkData = new SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkData = new SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);	
			}
			
	   	    // The timeout is in seconds, so a copy may run for up to six minutes.
	   	    bulkData.BulkCopyTimeout = 360;
			bulkData.DestinationTableName = "[Operation].[Sequence]";
			DataTable dataTable = new System.Data.DataTable();
			
			#region Build DataTable
			DataColumn column;
			
		 	// The staging table declares Id as non-nullable and Sequence as nullable. The mappings
		 	// below pair each staging column with the same-named column in [Operation].[Sequence].
		 	column = dataTable.Columns.Add("Id", typeof(int));
		 	column.AllowDBNull = false;
		 	column = dataTable.Columns.Add("Sequence", typeof(string));
		 	column.AllowDBNull = true;
		 	
			bulkData.ColumnMappings.Add("Id", "Id");
			bulkData.ColumnMappings.Add("Sequence", "Sequence");
			#endregion

			#region Add All rows in Batches
			foreach (Sequence entity in entities)
			{
				// Only entities in the Added state are copied; any other state is skipped, so a
				// list with no new entities writes an empty table.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				// Create new DataRow
				DataRow dataRow = dataTable.NewRow();

				dataRow["Id"] = entity.Id;
				dataRow["Sequence"] = entity.Sequence;

				dataTable.Rows.Add(dataRow);
			}
			#endregion
			
			try
			{
				// All rows go to the server in one WriteToServer call, and Close in finally
				// releases the copier even if that call throws.
				bulkData.WriteToServer(dataTable);
			}
			finally
			{
				bulkData.Close();
			}
			
			#region AcceptChanges
			// AcceptChanges runs only after WriteToServer has returned, so a failed copy leaves
			// every entity still marked Added. The state test is repeated so that exactly the
			// entities that were written get accepted.
			foreach (Sequence entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
			#endregion
		}

		#endregion
		
		#region InsertMethods	

		#region Insert
		
		/// <summary>
		/// 	Inserts a <see cref="Sequence"/> object into the database.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="Sequence"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>		
		/// <exception cref="System.Data.DBConcurrencyException">Exception</exception>
		override public bool Insert(TransactionManager transactionManager, Sequence entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Insert", _useStoredProcedure);
            // Id comes from the entity and is not read back afterwards, so the stored key is
            // whatever the entity held.
            database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@Sequence", DbType.AnsiString, entity.Sequence);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Copying Id into OriginalId makes the just-inserted key the one a later Update sends
			// as @OriginalId.
			entity.OriginalId = entity.Id;
			entity.AcceptChanges();			
				
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
						
			// As in Delete, any nonzero affected-row count gives true.
			return System.Convert.ToBoolean(results);
		}
		#endregion
		#endregion
		
		#region UpdateMethods

		#region Update
		
		/// <summary>
		///  	Update an existing row in the DataSource with the values in the <see cref="Sequence"/> object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="Sequence"/> object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Data.DBConcurrencyException">Exception</exception>
		override public bool Update(TransactionManager transactionManager, Sequence entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);	
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Update", _useStoredProcedure);
           database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			// Both the current Id and the OriginalId saved by the last Insert or Update are sent,
			// so the command receives the previous key alongside any new one.
			database.AddInParameter(commandWrapper, "@OriginalId", DbType.Int32, entity.OriginalId);
			database.AddInParameter(commandWrapper, "@Sequence", DbType.AnsiString, entity.Sequence);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			#region Update Entity
			
			// The tracked copy is removed under the entity's tracking key before the entity's key
			// and state are reset below.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				//Remove from EntityManager
				EntityManager.StopTracking(entity.EntityTrackingKey);
		
			}
			#endregion Update Entity
				
				// After the update the current Id becomes the original, so a later Update sends
				// the new key as @OriginalId. AcceptChanges then clears the changed state before
				// listeners are notified.
				entity.OriginalId = entity.Id;
				entity.AcceptChanges();
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
				return System.Convert.ToBoolean(results);
		}		
		#endregion Update
		
		#endregion
	}
}
