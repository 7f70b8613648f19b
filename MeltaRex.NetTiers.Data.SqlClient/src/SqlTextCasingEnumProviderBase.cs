#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Security.Permissions;

using MeltaRex.NetTiers.Data.Bases;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base Sql class for SqlTextCasingEnumProvider.
	/// </summary>
	public abstract partial class SqlTextCasingEnumProviderBase : TextCasingEnumProviderBase
	{
		#region Fields

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTextCasingEnumProviderBase"/> class.
		/// </summary>
		public SqlTextCasingEnumProviderBase()
		{
		}
		

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTextCasingEnumProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param> 
		/// <param name="useStoredProcedure">if set to <c>true</c> to use stored procedure.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlTextCasingEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if use stored procedure; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		/// 	<para>Deletes a row in the '[Operation].[TextCasingEnum]' table.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded otherwise, false.</returns>
		public override bool Delete(TransactionManager transactionManager, Byte _id)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Delete", this._useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Byte, _id);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int returnValue = 0;
			
			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the same primary-key value, so the cached entity
				// for this row is dropped. This happens after the delete whatever the number of
				// rows affected.
				string key =  EntityLocator.ConstructKeyFromPkItems(typeof(TextCasingEnum), new object[] { _id });
			
				EntityManager.StopTracking(key);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			// Any nonzero affected-row count converts to true, and zero converts to false.
			return System.Convert.ToBoolean(returnValue);
		}

		#endregion End Delete Methods

		#region Find Methods
		
		/// <summary>
		/// 	<para>Gets a record from the data source with the specified criteria.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause to search the entity(ies) by.</param>
		/// <param name="start">Specify the number of the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="count">[out] The total number of rows satisfied the criteria.</param>
		/// <remarks>
		/// Operators must be capitalized (OR, AND). 
		/// String values must be surrounded by single quotes: (Name='point')
		/// Columns and operators are case insensitive: (name='point' or NAME='point')
		/// </remarks>
		/// <returns>
		/// 	<see cref="TList&lt;TextCasingEnum&gt;"/> class.
		/// </returns>
		public override TList<TextCasingEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A clause containing a semicolon is turned away before any command is built. The
			// caller gets an empty list and count stays -1; no exception is raised.
			if (whereClause.IndexOf(";") > -1) 
				return new TList<TextCasingEnum>(); 
								
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Find", _useStoredProcedure);
			
			bool useWhere = false;
			
			// OR mode needs " OR " at a position above zero, so an " OR " at the very start does
			// not switch it. A single " OR " anywhere makes the procedure combine every term with
			// OR, even when AND terms are mixed in.
			if (whereClause.IndexOf(" OR ") > 0) useWhere = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useWhere);
			
			// Both filters start as DBNull, so a column the clause does not name is passed to the
			// procedure as null.
			database.AddInParameter(commandWrapper, "@Id", DbType.Byte, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, (System.DBNull.Value));
			
			// AND and OR are recognised only in capitals with a space on each side. A lowercase
			// "and" stays inside its term and ends up in that term's value. For example, "Id=3 AND
			// Name='Upper'" splits into "id=3" and "name='upper'".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowering happens before the split, so the value sent as @Name is lowercase as well.
			string[] Keys = whereClause.ToLower().Split(new char[] { '|' } );
			char[] equalsSplit = new char[] {'='};
			char[] singleQuote = new char[] {'\''};
			
			foreach (string s in Keys)
			{
				// Requiring a space or '=' straight after "id" means only an exact Id term matches
				// here.
				if (s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
					// Remove(0, 2) drops the column name, then a leading '=' and the surrounding
					// quotes are trimmed, so "id = '3'" yields "3". The text is stored in a Byte
					// parameter, and the provider converts it when the command runs.
					database.SetParameterValue(commandWrapper, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart(equalsSplit).Trim().Trim(singleQuote));
				}
				else if (s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// Same as for Id, but Remove(0, 4) skips the four letters of "name". For
					// example, "name='lower'" yields "lower".
					database.SetParameterValue(commandWrapper, "@Name", s.Trim().Remove(0, 4).Trim().TrimStart(equalsSplit).Trim().Trim(singleQuote));
				}
				else
				{
			        // Any term that names neither Id nor Name throws. To filter on anything else,
			        // use the overload that takes filter parameters.
			        throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			IDataReader reader = null;
			
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();
			try {
                  OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows)); 
			
			      	if(transactionManager != null)
						  reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					Fill(reader, rows, start, pageLength);
					// The total comes from a second result set. If the procedure returns none,
					// count stays -1.
					if (reader.NextResult()) if (reader.Read()) count = reader.GetInt32(0);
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
		/// 	<para>Gets a record from the data source with the specified criteria.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy"></param>
		/// <param name="start">Specify the number of the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="count">[out] The total number of rows satisfied the criteria.</param>
		/// <remarks>
		/// Operators must be capitalized (OR, AND). 
		/// String values must be surrounded by single quotes: (Name='point')
		/// Columns and operators are case insensitive: (name='point' or NAME='point')
		/// </remarks>
		/// <returns>
		/// 	<see cref="TList&lt;TextCasingEnum&gt;"/> class.
		/// </returns>
		public override TList<TextCasingEnum> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
									
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Find_Dynamic", typeof(TextCasingEnumColumn), sqlParams, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter param = sqlParams[i];
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
	
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();

			IDataReader reader = null;
			try {
                  OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows)); 
			
				if(transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					// The dynamic command already carries start and pageLength, so every row it
					// returns is kept here rather than paged a second time.
					Fill(reader, rows, 0, int.MaxValue);
					// This row count is the fallback when no count result set follows.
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
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	<para>Gets All rows from the data source.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Specify the number of the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="count">[out] The total number of rows as int read from the SET ROWCOUNT statement that returns the number of rows satisfying the SELECT statement. <seealso cref="TransactionManager.ExecuteReader(CommandType, string, params DbParameter[])"/></param>
		/// <returns>Returns a typed collection of <see cref="TextCasingEnum"/> objects.</returns>
		public override TList<TextCasingEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create a new instance of the DB using the connection string from the current instance of the provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Get_List", _useStoredProcedure);
			IDataReader reader =null;
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();

			try {
                  OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows)); 
			
			      	if(transactionManager != null)
						  reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					Fill(reader, rows, start, pageLength);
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
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the WHERE clause.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The custom WHERE clause to filter data.</param>
		/// <param name="start">Specify the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="orderBy">The column used to sort data.</param>
		/// <param name="count">[out] The total number of rows as int read from the SET ROWCOUNT statement that returns the number of rows satisfying the SELECT statement. <seealso cref="TransactionManager.ExecuteReader(CommandType, string, params DbParameter[])"/></param>
		/// <returns>Returns a typed collection of <see cref="TextCasingEnum"/> objects.</returns>
		public override TList<TextCasingEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create a new instance of the DB using the connection string from the current instance of the provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null) 
			{
				// For inline text commands, a random 8-character hex suffix is appended to the
				// page-index token, so the name differs on each call. Stored procedure commands
				// are left unchanged.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, not as a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader =null;
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();

			try {
				  OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows)); 
			try { 
			      	if(transactionManager != null)
						  reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					// Paging happens in the procedure, so Fill keeps every returned row.
					Fill(reader, rows, 0, int.MaxValue);
					count = rows.Count;
					if (reader.NextResult()) if (reader.Read()) count = reader.GetInt32(0);
				}
				catch(Exception) 
				{
				  // A bare throw keeps the original stack trace. On failure OnDataRequested is
				  // skipped, but the finally block still closes the reader.
				  throw;
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows)); 

				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
			return rows;
		}
		
		
		#region GetById

		/// <summary>
		/// 	<para>Gets a row from the '[Operation].[TextCasingEnum]' table that matches the specified criteria.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Specify the number of the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="count">[out] The total number of rows as int read from the SET ROWCOUNT statement that returns the number of rows satisfying the SELECT statement. <seealso cref="TransactionManager.ExecuteReader(CommandType, string, params DbParameter[])"/></param>
		/// <returns>A <see cref="TextCasingEnum"/> class.</returns>
		public override TextCasingEnum GetById(TransactionManager transactionManager, Byte _id, int start, int pageLength, out int count)
		{
			// Create a new instance of the DB using the connection string from the current instance of the provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_GetById", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Byte, _id);
			
			IDataReader reader =null;
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();

			try {
                  OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows)); 
			
			      	if(transactionManager != null)
						  reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					Fill(reader, rows, start, pageLength);
					count = -1;
					if (reader.NextResult()) 
                  	{
                      if (reader.Read())
                      {
                        count = reader.GetInt32(0);
                      }
                  	}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows)); 
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
			// The key should match at most one row. If more come back, an exception is raised
			// rather than picking one.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				// not found in the database
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region GetByName

		/// <summary>
		/// 	<para>Gets a row from the '[Operation].[TextCasingEnum]' table that matches the specified criteria.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"></param>
		/// <param name="start">Specify the number of the first row to return.</param>
		/// <param name="pageLength">Specify the number of rows to return.</param>
		/// <param name="count">[out] The total number of rows as int read from the SET ROWCOUNT statement that returns the number of rows satisfying the SELECT statement. <seealso cref="TransactionManager.ExecuteReader(CommandType, string, params DbParameter[])"/></param>
		/// <returns>A <see cref="TextCasingEnum"/> class.</returns>
		public override TextCasingEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count)
		{
			// Create a new instance of the DB using the connection string from the current instance of the provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_GetByName", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, _name);
			
			IDataReader reader =null;
			TList<TextCasingEnum> rows = new TList<TextCasingEnum>();

			try {
                  OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName", rows)); 
			
			      	if(transactionManager != null)
						  reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					else        	
			        	reader = Utility.ExecuteReader(database, commandWrapper);
			
					Fill(reader, rows, start, pageLength);
					count = -1;
					if (reader.NextResult()) 
                  	{
                      if (reader.Read())
                      {
                        count = reader.GetInt32(0);
                      }
                  	}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetByName", rows)); 
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				// not found in the database
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#endregion Get By Index Functions
		
		#region Custom Methods


		/// <summary>
		/// Performs a bulk insert. 
		/// </summary>
		/// <param name="entities">The collection of records to be inserted to the datasource.</param>
		/// <param name="transactionManager">The transaction manager.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<TextCasingEnum> entities)
		{
			SqlBulkCopy bc = null;
			
			// An open transaction manager makes the bulk copy use its connection and transaction.
			// Otherwise the copy opens its own connection, and the rows commit apart from any
			// caller transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce the table's check and foreign-key
				// constraints during the copy.
				bc = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
				bc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			
			// 6 minutes time out
			bc.BulkCopyTimeout = 360;

			// The destination name has the Operation schema, as the stored procedures do.
			bc.DestinationTableName = "[Operation].[TextCasingEnum]";
			
			// create and set the column mappings
			DataTable dataTable = new DataTable();
			DataColumn dc;
			// AllowDBNull false means an entity with a null Name fails when its row is added,
			// before anything is sent to the server.
			dc = dataTable.Columns.Add("Id", typeof(Byte));
			dc.AllowDBNull = false;
			dc = dataTable.Columns.Add("Name", typeof(System.String));
			dc.AllowDBNull = false;

			// The mappings go by column name, so the DataTable column names must match the table's
			// column names.
			bc.ColumnMappings.Add("Id", "Id");
			bc.ColumnMappings.Add("Name", "Name");

			
			// fill the data table
			foreach (TextCasingEnum entity in entities)
			{
				// Only entities in the Added state are copied; modified and deleted ones are left
				// out.
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					
					row["Id"] = entity.Id;
					row["Name"] = entity.Name;
					
					dataTable.Rows.Add(row);
				}
			}
			
			// write the data in the "dataTable"
			try
			{
				bc.WriteToServer(dataTable);
			}
			finally
			{
				bc.Close();
			}
			
			//For performance, rows are not scanned for changes
			foreach(TextCasingEnum entity in entities)
			{
				// This runs only after WriteToServer returns. If the write throws, no entity is
				// accepted and all stay Added.
				if(entity.EntityState != EntityState.Added)
					continue;
				
				entity.AcceptChanges();
			}
		}	
		
		#endregion End Custom Methods
	} // End Partial class
}
