#region using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Xml.Serialization;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	///SqlClient implementation of <see cref="MeltaRex.NetTiers.Data.Bases.ExternalDataSourceProviderBase"/>
	///</summary>
	public abstract class SqlExternalDataSourceProviderBase : ExternalDataSourceProviderBase
	{	
		#region Private Declarations
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MeltaRex.NetTiers.Data.SqlClient.SqlExternalDataSourceProviderBase"/> class.
		/// </summary>
		public SqlExternalDataSourceProviderBase(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MeltaRex.NetTiers.Data.SqlClient.SqlExternalDataSourceProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlExternalDataSourceProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the value indicating whether to [use stored procedure].
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the Provider Invariant Name.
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
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if the row was successfully deleted, otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _id)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, _id);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			// With a manager the command runs on its connection and transaction; otherwise it runs
			// on its own connection and commits at once.
			if (transactionManager != null)
			{
			    results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}
			
			// Delete EntityTrackingCache
			if(DataRepository.Provider.EnableEntityTracking)
			{
				string cacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(ExternalDataSource), _id);
				EntityManager.StopTracking(cacheKey);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
		    // Any non-zero affected row count becomes true; zero means no row had that key.
		    return System.Convert.ToBoolean(results);	
			
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Finds rows in the datasource that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">Specifies the condition to apply.</param>
		/// <param name="start">Gets the first index to return. This parameter is for efficient paging. Specify 0 to indicate starting index of datasource.</param>
		/// <param name="pageLength">Specifies the number of rows to return. This parameter is for efficient paging. Specify Int32.MaxValue to indicate all rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">Gets the total row count satisfying the query conditions.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> instances.</returns>		
		public override MeltaRex.NetTiers.Entities.TList<ExternalDataSource> Find(MeltaRex.NetTiers.Data.TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the filter yields an empty list rather than an error, and
			// count stays -1; a semicolon inside a quoted value is rejected the same way.
			if ( whereClause.IndexOf(";") > -1 )
				return new TList<ExternalDataSource>();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Find", _useStoredProcedure);
			
			bool useOR = false;
			// Any single " OR " switches the whole search to OR matching, so mixed AND/OR filters
			// are not supported; the check is on the original text, before it is lowercased, so a
			// lowercase " or " is not seen as a separator.
			if ( whereClause.IndexOf(" OR ") > 0)
				useOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UdlConnectionString", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SqlCommandText", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchParamPropTypesXml", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, DBNull.Value);

			// Only uppercase " AND " and " OR " with surrounding spaces split the clause; "id=1
			// and name='x'" stays one item and sets @Id to the text "1 and name='x".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing happens after splitting, so the values passed to the parameters are
			// lowercased too; for example "Name = 'Sales'" sends "sales".
			string [] queryItems = whereClause.ToLower().Split('|');

			foreach (string queryItem in queryItems)
			{
				if (queryItem.Trim().StartsWith("id ") || queryItem.Trim().StartsWith("id="))
				{
				    // The number passed to Remove is the length of the column name ("id" is 2), so
				    // the name must stay in step with the prefix tested above; what remains is
				    // trimmed of spaces, one leading '=' run and surrounding single quotes, e.g.
				    // "id = '5'" gives "5".
				    database.SetParameterValue(commandWrapper, "@Id", queryItem.Trim().Remove(0, 2).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("name ") || queryItem.Trim().StartsWith("name="))
				{
				    database.SetParameterValue(commandWrapper, "@Name", queryItem.Trim().Remove(0, 4).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("udlconnectionstring ") || queryItem.Trim().StartsWith("udlconnectionstring="))
				{
				    // 19 is the length of "udlconnectionstring"; if the column is renamed this
				    // count must change with it.
				    database.SetParameterValue(commandWrapper, "@UdlConnectionString", queryItem.Trim().Remove(0, 19).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("sqlcommandtext ") || queryItem.Trim().StartsWith("sqlcommandtext="))
				{
				    database.SetParameterValue(commandWrapper, "@SqlCommandText", queryItem.Trim().Remove(0, 14).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("searchparamproptypesxml ") || queryItem.Trim().StartsWith("searchparamproptypesxml="))
				{
				    // 23 is the length of "searchparamproptypesxml".
				    database.SetParameterValue(commandWrapper, "@SearchParamPropTypesXml", queryItem.Trim().Remove(0, 23).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("typeid ") || queryItem.Trim().StartsWith("typeid="))
				{
				    database.SetParameterValue(commandWrapper, "@TypeId", queryItem.Trim().Remove(0, 6).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (queryItem.Trim().StartsWith("url ") || queryItem.Trim().StartsWith("url="))
				{
				    database.SetParameterValue(commandWrapper, "@Url", queryItem.Trim().Remove(0, 3).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any filter part that does not start with a known column name aborts the
					// whole search, so operators other than '=' after a recognised name are passed
					// through as part of the value.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + queryItem);
				}
			}
			
			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
				// Paging is applied while reading: Fill skips rows before start and stops after
				// pageLength, so the procedure returns all matches.
				ExternalDataSourceProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// A second result set, when present, holds the total row count; without it count
				// stays -1.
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
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Finds rows in the datasource that match the specified criteria.
		/// </summary>
		/// <param name="parameters">Specifies the condition to apply.  To specify a parameterized query pass an <see cref="MeltaRex.NetTiers.Data.IFilterParameterCollection"/> object. For non-parameterized queries you can pass a null value for the parameters argument(not recommended).</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Gets the first index to return. This parameter is for efficient paging. Specify 0 to indicate starting index of datasource.</param>
		/// <param name="pageLength">Specifies the number of rows to return. This parameter is for efficient paging. Specify Int32.MaxValue to indicate all rows.</param>
		/// <param name="count">Gets the total row count satisfying the query conditions.</param>
		/// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> instances.</returns>		
		public override MeltaRex.NetTiers.Entities.TList<ExternalDataSource> Find(MeltaRex.NetTiers.Data.TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection myParams = null;
			// A null filter collection is replaced by an empty one so the loop below and the
			// command builder both see zero parameters.
			if (parameters == null)
    			myParams = new SqlFilterParameterCollection();
			else
   				myParams = parameters.GetParameters();
					
			Database database = new SqlDatabase(_connectionString);
			// This overload always builds a dynamic command with paging and ordering in the SQL,
			// so it ignores UseStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Find_Dynamic", typeof(ExternalDataSourceColumn), myParams, orderBy, start , pageLength);

			for (int i = 0; i < myParams.Count; i++)
			{
			    SqlFilterParameter sqlParam = myParams[i];
			    database.AddInParameter(commandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}

			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                // The command already returns only the requested page, so every returned row is
                // kept here; applying start again would skip rows twice.
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, 0, System.Int32.MaxValue);
				
				// Falls back to the page size when no count result set comes back.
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
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get Methods
	
		#region GetAll
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The first index to return. This parameter is for efficient paging. Specify 0 to indicate starting index of datasource.</param>
		/// <param name="pageLength">Specifies the number of rows to return. This parameter is for efficient paging. Specify Int32.MaxValue to indicate all rows.</param>
		/// <param name="count">Gets the total count of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		/// <remarks>Operation does not support the use of an ORDER BY clause. Any order defined here will be ignored.</remarks>			
		public override MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetAll(MeltaRex.NetTiers.Data.TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, start, pageLength);

				// -1 signals that the procedure did not return a total count.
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
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">The first index to return. This parameter is for efficient paging. Specify 0 to indicate starting index of datasource.</param>
		/// <param name="pageLength">Specifies the number of rows to return. This parameter is for efficient paging. Specify Int32.MaxValue to indicate all rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">Gets the total count of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetPaged(MeltaRex.NetTiers.Data.TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_GetPaged", _useStoredProcedure);

			//Replaces @PageIndex in case it is used in the select list
			if(commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));

			// The where and order clauses are passed as text to the procedure, which builds its
			// own SQL from them.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, not a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                // The server already paged the result, so all returned rows are taken.
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, 0, System.Int32.MaxValue);
				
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
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
		    return rows;
		}
		#endregion
		
		#region GetByTypeId
		/// <summary>
		/// 	Gets rows from the datasource based on the TypeId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_typeId">The type id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ExternalDataSource objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<ExternalDataSource> GetByTypeId(MeltaRex.NetTiers.Data.TransactionManager transactionManager, System.Int16 _typeId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_GetByTypeId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int16, _typeId);
			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTypeId", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTypeId", rows));
			}
			finally
			{
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
		
			return rows;
		}
				
		/// <summary>
		/// 	Gets a row from the datasource based on the primary key Id.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">The id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> class</returns>
		public override MeltaRex.NetTiers.Entities.ExternalDataSource GetById(MeltaRex.NetTiers.Data.TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, _id);
			
			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, start, pageLength);
				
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
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
			
			// The key lookup expects at most one row; zero means not found and returns null, more
			// than one throws.
			if(rows.Count == 1)
				return rows[0];
			else if(rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
				
		/// <summary>
		/// 	Gets a row from the datasource based on the Name column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">The name.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSource"/> class</returns>
		public override MeltaRex.NetTiers.Entities.ExternalDataSource GetByName(MeltaRex.NetTiers.Data.TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_GetByName", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, _name);
			
			IDataReader reader = null;
			TList<ExternalDataSource> rows = new TList<ExternalDataSource>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName", rows));
				if(transactionManager != null)
				{
			        reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
				    reader = Utility.ExecuteReader( database, commandWrapper);
				}
                ExternalDataSourceProviderBaseCore.Fill(reader, rows, start, pageLength);
				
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
				if (reader != null)
				    reader.Close();
				commandWrapper = null;
			}
			
			// Name is treated as unique: zero rows return null and several throw rather than
			// picking one.
			if(rows.Count == 1)
				return rows[0];
			else if(rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
				
		#endregion
		
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Inserts the added ExternalDataSource objects of a collection into the database with a bulk copy.
		/// </summary>
		/// <param name="entities">ExternalDataSource entities.</param>		
		public override void BulkInsert(MeltaRex.NetTiers.Data.TransactionManager transactionManager, MeltaRex.NetTiers.Entities.TList<ExternalDataSource> entities)
		{
			SqlBulkCopy copy = null;
			
			// use the open transaction if there is one
			if(transactionManager != null && transactionManager.IsOpen)
			{
				// The bulk copy must share the manager's connection and transaction or it would
				// block on, or escape, the open transaction.
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it skips by default.
				copy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tx);
			}
			else
			{
				copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout is in seconds, so a copy may run up to 6 minutes.
			copy.BulkCopyTimeout = 360;
			// The table name has the Operation schema, like the procedures.
			copy.DestinationTableName = "[Operation].[ExternalDataSource]";
			
			// create a datatable that maps to the table schema
			DataTable dt = new DataTable();
			
			// Column 1
			DataColumn colId = dt.Columns.Add("Id", typeof(System.Int16));
			// AllowDBNull mirrors the table: a null in a non-null column fails when the row is
			// filled, before anything is sent.
			colId.AllowDBNull = false;
			
			// Column 2
			DataColumn colName = dt.Columns.Add("Name", typeof(System.String));
			colName.AllowDBNull = false;
			
			// Column 3
			DataColumn colUdlConnectionString = dt.Columns.Add("UdlConnectionString", typeof(System.String));
			colUdlConnectionString.AllowDBNull = false;
			
			// Column 4
			DataColumn colSqlCommandText = dt.Columns.Add("SqlCommandText", typeof(System.String));
			colSqlCommandText.AllowDBNull = false;
			
			// Column 5
			DataColumn colSearchParamPropTypesXml = dt.Columns.Add("SearchParamPropTypesXml", typeof(System.String));
			colSearchParamPropTypesXml.AllowDBNull = true;
			
			// Column 6
			DataColumn colTypeId = dt.Columns.Add("TypeId", typeof(System.Int16));
			colTypeId.AllowDBNull = false;
			
			// Column 7
			DataColumn colUrl = dt.Columns.Add("Url", typeof(System.String));
			colUrl.AllowDBNull = true;
			
			// Add Columns to Mapping
			copy.ColumnMappings.Add("Id", "Id");
			copy.ColumnMappings.Add("Name", "Name");
			copy.ColumnMappings.Add("UdlConnectionString", "UdlConnectionString");
			copy.ColumnMappings.Add("SqlCommandText", "SqlCommandText");
			copy.ColumnMappings.Add("SearchParamPropTypesXml", "SearchParamPropTypesXml");
			copy.ColumnMappings.Add("TypeId", "TypeId");
			copy.ColumnMappings.Add("Url", "Url");
			
			// add rows to the datatable
			foreach (ExternalDataSource entity in entities)
			{
				// Only entities still marked Added are copied; modified or deleted ones in the
				// same list are skipped.
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					// Id is copied from the entity, so the caller's values are sent as they are;
					// duplicates fail the whole copy.
					row["Id"] = entity.Id;
					row["Name"] = entity.Name;
					row["UdlConnectionString"] = entity.UdlConnectionString;
					row["SqlCommandText"] = entity.SqlCommandText;
					row["SearchParamPropTypesXml"] = entity.SearchParamPropTypesXml;
					row["TypeId"] = entity.TypeId;
					row["Url"] = entity.Url;
					dt.Rows.Add(row);
				}
			}
			
			// If the copy throws, the loop below never runs and the entities stay marked Added, so
			// a retry sends them again.
			try
			{
				copy.WriteToServer(dt);
			}
			finally
			{
				copy.Close();
			}
			
			// set the AcceptChanges state of these entities
			foreach (ExternalDataSource entity in entities)
			{
				// Only the rows just sent are marked unchanged, matching the filter used when
				// building the table.
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion BulkInsert

		#region Insert Methods

		/// <summary>
		/// 	Inserts a MeltaRex.NetTiers.Entities.ExternalDataSource object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.ExternalDataSource object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSource entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Insert", _useStoredProcedure);
			// Id is an output parameter of size 2 (a 16-bit value) that the procedure fills with
			// the new key; any Id already on the entity is ignored.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int16, 2);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@UdlConnectionString", DbType.AnsiString, entity.UdlConnectionString);
			database.AddInParameter(commandWrapper, "@SqlCommandText", DbType.AnsiString, entity.SqlCommandText);
			database.AddInParameter(commandWrapper, "@SearchParamPropTypesXml", DbType.AnsiString, entity.SearchParamPropTypesXml);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int16, entity.TypeId);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, entity.Url);

			int results=0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
			    results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}
			
			// Retrieve the identity value
			object resultId = database.GetParameterValue(commandWrapper, "@Id");
			// The cast assumes the procedure set @Id; a null or DBNull result makes this throw
			// after the row is already written.
			entity.Id = (System.Int16) resultId;
			// Accepting changes after the key is set keeps the entity from being seen as Added and
			// inserted again.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
		    return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		/// 	Updates an existing row in the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.ExternalDataSource object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.ExternalDataSource entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.ExternalDataSource_Update", _useStoredProcedure);

			// The row to change is chosen by Id, so an entity whose Id does not exist updates
			// nothing and returns false.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@UdlConnectionString", DbType.AnsiString, entity.UdlConnectionString);
			database.AddInParameter(commandWrapper, "@SqlCommandText", DbType.AnsiString, entity.SqlCommandText);
			database.AddInParameter(commandWrapper, "@SearchParamPropTypesXml", DbType.AnsiString, entity.SearchParamPropTypesXml);
			database.AddInParameter(commandWrapper, "@TypeId", DbType.Int16, entity.TypeId);
			database.AddInParameter(commandWrapper, "@Url", DbType.AnsiString, entity.Url);

			int results=0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
			    results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}
			
			// The tracked copy is dropped so later reads fetch the saved values instead of the
			// cached instance.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Stop Tracking (the entity is no longer fetched from the database)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Changes are accepted even when no row was updated, so a false result must be checked
			// by the caller.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion
	}
}
