#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionTypeEnumProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the <c>[Operation].[WorkflowActionTypeEnum]</c> table 
	/// using Stored Procedure with the Sql Data Access Application Block.
	/// </summary>
	public abstract class SqlWorkflowActionTypeEnumProviderBase : WorkflowActionTypeEnumProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		#endregion
		#region Constructors
		///<summary>
		/// Creates a new <see cref="SqlWorkflowActionTypeEnumProviderBase"/> instance.
		///</summary>
		public SqlWorkflowActionTypeEnumProviderBase() {}
		
		///<summary>
		///	Creates a new <see cref="SqlWorkflowActionTypeEnumProviderBase"/> instance.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">True to use Stored Procedures. False otherwise.</param>
		///<param name="providerInvariantName">The provider invariant name.</param>
		public SqlWorkflowActionTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		
		#region Properties
		/// <summary>
		/// Gets or sets the database connection string.
		/// </summary>
		/// <value>The database connection string.</value>
		public  string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets whether to use stored procedures or not to perform update/get/insert/delete/find operations.
		/// </summary>
		/// <value><c>true</c> if this instance is use stored procedure; otherwise, <c>false</c>.</value>
		public  bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }

		}

		/// <summary>
		/// Gets or sets the provider invariant name, such as "System.Data.SqlClient".
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public  string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }

		}
		#endregion

		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Use this method to delete data.</remarks>
		/// <returns>A bool containing the result of the operation.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.
		/// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
		/// <param name="_actionTypeEnumId">Primary Search Key : Int16.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _actionTypeEnumId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Delete", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, (object)_actionTypeEnumId);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int returnValue = 0;
			
			if( transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionTypeEnum), _actionTypeEnumId);
				EntityManager.StopTracking(entityKey);			
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			// The result is true when the command reports any nonzero affected-row count.
			return Convert.ToBoolean(returnValue);
		}
		
		#endregion Delete Methods

		#region Find Methods
		///<summary>
        /// Fill a TList&lt;WorkflowActionTypeEnum&gt; From a Where Clause.
        ///</summary>
        /// <remarks>Use this method to find data that matches the specified criteria.</remarks>
        /// <returns>a <see cref="TList&lt;WorkflowActionTypeEnum&gt;"/> instance.</returns>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.
        /// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
        /// <param name="whereClause">A free-form Clause which you would like to execute against the database. 
		///	<remarks>
		///	If you are using SqlClient, you can pass in specific named SqlParameters such
		///	<code>string whereClause = "Id = @Id AND Address LIKE @Address";
		///  SqlParameter param1 = new SqlParameter("@Id", 42);
		///  SqlParameter param2 = new SqlParameter("@Address", "Some address%");
		///  SqlParameter[] allParams = new SqlParameters[]{param1, params};</code>  
		///For other databases, you will need to set up the appropriate parameter delimiters.
		///	</remarks></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT. The number of rows in the DataSource which match the selection criteria.</param>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
		public override TList<WorkflowActionTypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon yields an empty list with count left at -1, so
			// no statement can be chained after the filter.
			if (whereClause.IndexOf(";") > -1)
				return new TList<WorkflowActionTypeEnum>();
		
			SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Find", _useStoredProcedure);
				bool searchUsingOR = false;
				// The whole search runs in OR mode if any single " OR " appears; mixed AND/OR
				// clauses are not grouped, each term just sets one parameter.
				if (whereClause.IndexOf(" OR ") > 0)
					searchUsingOR = true;
				database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, (object) searchUsingOR);
				database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, (object) DBNull.Value);
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, (object) DBNull.Value);
					// AND and OR are both reduced to "|" so the clause splits into one term per
					// column. For example "Name = 'x' AND ActionTypeEnumId = 3" gives two terms.
					whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
				// Lower-casing here means column names match case-insensitively, but the extracted
				// values are lower-cased too before they reach the procedure.
				string[] words = whereClause.ToLower().Split(new char[]{'|'});
				
				char[] charToken = new char[] {'='};
				char[] charToRemove = new char[] {'\''};
				
				foreach (string w in words)
				{
				// Matching on the name followed by a space or "=" keeps a longer column name that
				// merely starts with this one from being taken for it.
				if (w.Trim().StartsWith("actiontypeenumid " ) || w.Trim().StartsWith("actiontypeenumid="))
				{
					// Removing 16 characters drops "actiontypeenumid"; then the "=", whitespace
					// and single quotes are stripped. For example "actiontypeenumid = '3'" becomes
					// "3".
					database.SetParameterValue(commandWrapper, "@ActionTypeEnumId", w.Trim().Remove(0, 16).Trim().TrimStart(charToken).Trim().Trim(charToRemove));
				}
				else if (w.Trim().StartsWith("name " ) || w.Trim().StartsWith("name="))
				{
					// Removing 4 characters drops "name", then the value is trimmed the same way
					// as the id term.
					database.SetParameterValue(commandWrapper, "@Name", w.Trim().Remove(0, 4).Trim().TrimStart(charToken).Trim().Trim(charToRemove));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + w);
				}
			IDataReader reader = null;
			TList<WorkflowActionTypeEnum> rows = new TList<WorkflowActionTypeEnum>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Start and pageLength are applied on the client while filling, so every matching
				// row is still read from the server.
				WorkflowActionTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A second result set, when the procedure returns one, carries the total match
				// count. Without it, count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

        /// <summary>
        ///   Fill a TList&lt;WorkflowActionTypeEnum&gt; From a Where Clause.
        /// </summary>
        /// <remarks>Use this method to find data that matches the specified criteria.</remarks>
        /// <returns>a <see cref="TList&lt;WorkflowActionTypeEnum&gt;"/> instance.</returns>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.
        /// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
        ///    <param name="parameters">IFilterParameterCollection of search parameters.</param>	
		///    <param name="orderBy">An optional expression that specifies the ordering of the results (similar to an SQL ORDER BY clause).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT. The number of rows in the DataSource which match the selection criteria.</param>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
        public override TList<WorkflowActionTypeEnum> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection myParams = null;
			if (parameters == null)
				myParams = new SqlFilterParameterCollection();
			else
				myParams = parameters.GetParameters();
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Find_Dynamic", typeof(WorkflowActionTypeEnumColumn), myParams, orderBy, start , pageLength);
			foreach (SqlFilterParameter param in myParams)
			{
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
				
			TList<WorkflowActionTypeEnum> rows = new TList<WorkflowActionTypeEnum>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging is built into the dynamic command, so every returned row is kept here.
				WorkflowActionTypeEnumProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Count defaults to the rows received and is replaced only if a second result set
				// supplies a total.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion Find Methods
		
		#region GetAll Methods
		
		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.
		/// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT. The number of rows in the DataSource which match the selection criteria.</param>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
		public override TList<WorkflowActionTypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<WorkflowActionTypeEnum> rows = new TList<WorkflowActionTypeEnum>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				WorkflowActionTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Count is -1 unless the procedure returns a total in a second result set.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
        #endregion GetAll Methods

		#region Paged Methods

		/// <summary>
		/// Gets a page of data from the DataSource. This method uses indexes on Stored Procedure if enabled.
		/// </summary>
        /// <remarks>Use this method to get a "page" of the data.</remarks>
        /// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.
		/// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
		/// <param name="whereClause">A free-form Clause which you would like to execute against the database. 
		///	<remarks>
		///	If you are using SqlClient, you can pass in specific named SqlParameters such
		///	<code>string whereClause = "Id = @Id AND Address LIKE @Address";
		///  SqlParameter param1 = new SqlParameter("@Id", 42);
		///  SqlParameter param2 = new SqlParameter("@Address", "Some address%");
		///  SqlParameter[] allParams = new SqlParameters[]{param1, params};</code>  
		///For other databases, you will need to set up the appropriate parameter delimiters.
		///	</remarks></param>
		/// <param name="orderBy">An optional expression that specifies the ordering of the results (similar to an SQL ORDER BY clause).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT. The number of rows in the DataSource which match the selection criteria.</param>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>

		public override TList<WorkflowActionTypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_GetPaged", _useStoredProcedure);

            if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
            {
                // In text mode the page-index placeholder gets a random 8-hex-character suffix, so
                // concurrent calls do not share the same temporary name in their SQL.
                String concurrencyKeyword = SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8);
                commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX,concurrencyKeyword);
            }
            
				database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, (object)whereClause);
				database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, (object)orderBy);
				// Start is passed as a page index, not a row offset, so it is not comparable with
				// start in Find or GetAll.
				database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
				database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<WorkflowActionTypeEnum> rows = new TList<WorkflowActionTypeEnum>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The server already returned only the requested page, so all rows are kept.
				WorkflowActionTypeEnumProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(System.Exception)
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
		
		#endregion

		#region GetByActionTypeEnumId
		
		/// <summary>
		///	Retrieves a row from the DataSource via SELECT query.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.
		/// <br/>If the value is <b>null</b>, the connectionString from the originating table is used to create a new connection instead.</param>
		/// <param name="_actionTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT. The number of rows in the DataSource which match the selection criteria.</param>
		/// <returns>Returns a typed collection of WorkflowActionTypeEnum objects.</returns>
		/// <remarks>A <see cref="DataException"/> will be thrown if more than one row is returned.</remarks>
		public override WorkflowActionTypeEnum GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_GetByActionTypeEnumId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, (object)_actionTypeEnumId);

			IDataReader reader = null;
			TList<WorkflowActionTypeEnum> rows = new TList<WorkflowActionTypeEnum>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionTypeEnumId", rows));
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				WorkflowActionTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionTypeEnumId", rows));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// The id is the primary key, so more than one row means the data or procedure is
			// inconsistent and is reported as an error rather than picking one.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion GetByActionTypeEnumId
		#region BulkInsert

		/// <summary>
		/// Performs a SqlBulkCopy insert.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A list of entities to bulk insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<WorkflowActionTypeEnum> entities)
		{
			//create a copy of the table
			SqlBulkCopy bulkcopy = null;
			
			//lets see no their is a transaction in place as this out bulk copy needs
			//to respect it.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				// With an open transaction, the copy reuses its connection and transaction so the
				// rows commit or roll back together with the rest of the work.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				
				bulkcopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// Without an open transaction, the copy opens its own connection and commits
				// independently.
				bulkcopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout is in seconds, so 360 allows six minutes for the copy.
			bulkcopy.BulkCopyTimeout = 360;
			// The destination is given with the Operation schema, like the procedure names.
			bulkcopy.DestinationTableName = "[Operation].[WorkflowActionTypeEnum]";
			
			//setup the structure of the datatable mapping
			//the table we are going to insert to.
			DataTable dataTable = new DataTable();
			
	
			//the columns we are adding to the table
			DataColumn column;
                 
 			column = dataTable.Columns.Add("ActionTypeEnumId", typeof(System.Int16));
			column.AllowDBNull = false;

			column = dataTable.Columns.Add("Name", typeof(System.String));
			column.AllowDBNull = true;

			bulkcopy.ColumnMappings.Add("ActionTypeEnumId", "ActionTypeEnumId");
			bulkcopy.ColumnMappings.Add("Name", "Name");

			//add rows to that table.
			foreach(WorkflowActionTypeEnum entity in entities)
			{
				// Only new entities are copied; modified or deleted ones are skipped and remain
				// unsaved.
				if(entity.EntityState != EntityState.Added)
				{
					continue;
				}
			
				
				DataRow row = dataTable.NewRow();
				
				row["ActionTypeEnumId"] = entity.ActionTypeEnumId;
				row["Name"] = entity.Name;


				dataTable.Rows.Add(row);
			}

			//send it to the server
			try
			{
				bulkcopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkcopy.Close();
			}

			// Changes are accepted only after WriteToServer succeeds, so a failed copy leaves the
			// entities still marked as added.
			foreach(WorkflowActionTypeEnum entity in entities)
			{
				if(entity.EntityState != EntityState.Added)
				{
					continue;
				}

				entity.AcceptChanges();
			}
		}

		#endregion BulkInsert
		#region Insert Methods

		/// <summary>
		///	Inserts a WorkflowActionTypeEnum object into the database using the Stored Procedure Provider.
		/// </summary>
		/// <remarks>
		/// This method performs an INSERT with the stored procedure provider.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, WorkflowActionTypeEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Insert", _useStoredProcedure);
			
				database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, entity.ActionTypeEnumId);
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));			
			
			int returnValue = 0;
			
			if( transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The original key is synced after the write so that a later Update can locate the row
			// by its stored key.
			entity.OriginalActionTypeEnumId = entity.ActionTypeEnumId;
			
			entity.AcceptChanges();
				
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return (System.Convert.ToBoolean(returnValue));
		}
		#endregion Insert Methods
		
		#region Update Methods
		/// <summary>
		///	Updates an existing table row.
		/// </summary>
		/// <remarks>
		///	This method performs an UPDATE with the stored procedure provider.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, WorkflowActionTypeEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionTypeEnum_Update", _useStoredProcedure);
			
				database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, entity.ActionTypeEnumId);
				// The original key lets the procedure find the row even when the id itself is
				// being changed.
				database.AddInParameter(commandWrapper, "@OriginalActionTypeEnumId", DbType.Int16, entity.OriginalActionTypeEnumId);
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			int returnValue = 0;
			
			if( transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped because the cached instance keyed on the old state may be stale
			// after the update.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey); // Stop Entity Tracking

			// After a key change the new id becomes the original, so the next update targets the
			// renamed row.
			entity.OriginalActionTypeEnumId = entity.ActionTypeEnumId;
			
			entity.AcceptChanges();
				
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
		
			return Convert.ToBoolean(returnValue);
		}
		#endregion Update Methods
		
	}
} // end namespace
