#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// A strongly-typed base class that provides entity services via it's inheritors for data access for the <c>UserLog</c> type instances using instance ID attributes to cache its entity.
	///</summary>	
	public abstract class SqlUserLogProviderBase : UserLogProviderBase
	{
		#region Declartions
		///<summary>
		/// Holds the connection string specified in the EntityProviders configuration.
		///</summary>
		private string _connectionString;

		///<summary>
		/// Use Stored Procedure.
		///</summary>
		private bool _useStoredProcedure = false;
		
		///<summary>
		/// ProviderInvariantName
		///</summary>
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlUserLogProviderBase"/> instance.
		/// </summary>
		public SqlUserLogProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlUserLogProviderBase"/> instance.
		/// </summary>
		public SqlUserLogProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

	
		#region Properties Methods
		
		///<summary>
		/// Gets or sets the ConnectionString property.
		///</summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		///<summary>
		/// Gets or sets a boolean value indicating whether to use Stored Procedures instead of inline parameterized queries.
		///</summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName property.
		///</summary>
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
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <remarks>
		///	<para> This method is generated from the stored procedure named [Operation].[User_Log_Delete] which
		/// is mapped to the data store object [OL2.dbo.User_Log].</para>
		///</remarks>		
		public override bool Delete(TransactionManager transactionManager, 
			System.Int32 _logId
		)
		{
			Database database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Delete", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@LogId", DbType.Int32, _logId);
			
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			
			int results = 0;
			// A supplied transaction manager runs the command on its connection and transaction;
			// without one the command runs on its own connection.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, dbCommand );
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database)database, dbCommand);
			}
			
			// Stop tracking the entity if entity tracking is enabled
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the type and the primary key, the same way the
				// key is built when the entity is tracked.
				string _pkvalue = EntityLocator.ConstructKeyFromPkItems(typeof(UserLog), new System.Object[]{ _logId });
				EntityManager.StopTracking(_pkvalue);
			}		
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			dbCommand = null;

			// Any nonzero affected row count counts as success; zero rows, as for an id that does
			// not exist, returns false without an error.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		/// <summary> 
		/// Gets a TList&lt;UserLog&gt; class.
		/// </summary>
		/// <returns>A TList&lt;UserLog&gt; class.</returns>
		public override TList<UserLog> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			count = -1;

			// Any clause containing a semicolon returns an empty list with count left at -1,
			// instead of raising an error. A null whereClause throws NullReferenceException here.
			if (whereClause.IndexOf(";") > -1) 
			{
				return new TList < UserLog > ();
			}

			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Find", _useStoredProcedure);
				
			// @searchUsingOR - OR is true, AND is false
			bool searchUsingOR = false;
			// IndexOf returns 0 only when the clause starts with " OR ", so "> 0" treats that case
			// as AND. The flag covers the whole clause, so mixing AND and OR in one clause is not
			// honoured per condition.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;

			database.AddInParameter(dbCommand, "@SearchUsingOR", System.Data.DbType.Boolean, (object)searchUsingOR);

			
			// @UserId - ALLOW NULLS
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, (object)DBNull.Value);
			
			// @LogDateTime - ALLOW NULLS
			database.AddInParameter(dbCommand, "@LogDateTime", DbType.DateTime, (object)DBNull.Value);
			
			// @ObjectId - ALLOW NULLS
			database.AddInParameter(dbCommand, "@ObjectId", DbType.Int32, (object)DBNull.Value);
			
			// @ObjectType - ALLOW NULLS
			database.AddInParameter(dbCommand, "@ObjectType", DbType.AnsiString, (object)DBNull.Value);
			
			// @OperationType - ALLOW NULLS
			database.AddInParameter(dbCommand, "@OperationType", DbType.AnsiString, (object)DBNull.Value);
			
			// @ValueFrom - ALLOW NULLS
			database.AddInParameter(dbCommand, "@ValueFrom", DbType.AnsiString, (object)DBNull.Value);
			
			// @ValueTo - ALLOW NULLS
			database.AddInParameter(dbCommand, "@ValueTo", DbType.AnsiString, (object)DBNull.Value);
			
			// @LogId - ALLOW NULLS
			database.AddInParameter(dbCommand, "@LogId", DbType.Int32, (object)DBNull.Value);
			
			// @OperationTypeEnumId - ALLOW NULLS
			database.AddInParameter(dbCommand, "@OperationTypeEnumId", DbType.Byte, (object)DBNull.Value);
			
			// @ObjectTypeEnumId - ALLOW NULLS
			database.AddInParameter(dbCommand, "@ObjectTypeEnumId", DbType.Byte, (object)DBNull.Value);

			// The spaces around AND and OR are required; a condition joined by a lowercase "and"
			// or "or" stays inside one token and then fails to match any column prefix, which
			// raises the ArgumentException below. Any "|" already in a value also splits the token
			// there.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			// Lowercasing happens after the split, so prefixes match in any case, but the values
			// passed to the procedure are lowercased too.
			string[] tokenArray = whereClause.ToLower().Split('|');
			
			foreach (string token in tokenArray)
			{
				if (token.Trim().StartsWith("user_id ") || token.Trim().StartsWith("user_id="))
				{
					// Removes the 7-character "user_id" prefix, then a leading "=", then
					// surrounding single quotes; for "user_id = '5'" the parameter receives "5".
					// Only "=" is understood, so operators such as "<" or "LIKE" are passed
					// through as part of the value.
					database.SetParameterValue(dbCommand, "@UserId", (object)token.Trim().Remove(0, 7).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("log_datetime ") || token.Trim().StartsWith("log_datetime="))
				{
					database.SetParameterValue(dbCommand, "@LogDateTime", (object)token.Trim().Remove(0, 12).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("object_id ") || token.Trim().StartsWith("object_id="))
				{
					database.SetParameterValue(dbCommand, "@ObjectId", (object)token.Trim().Remove(0, 9).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("object_type ") || token.Trim().StartsWith("object_type="))
				{
					database.SetParameterValue(dbCommand, "@ObjectType", (object)token.Trim().Remove(0, 11).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("operation_type ") || token.Trim().StartsWith("operation_type="))
				{
					database.SetParameterValue(dbCommand, "@OperationType", (object)token.Trim().Remove(0, 14).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("value_from ") || token.Trim().StartsWith("value_from="))
				{
					database.SetParameterValue(dbCommand, "@ValueFrom", (object)token.Trim().Remove(0, 10).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("value_to ") || token.Trim().StartsWith("value_to="))
				{
					database.SetParameterValue(dbCommand, "@ValueTo", (object)token.Trim().Remove(0, 8).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("log_id ") || token.Trim().StartsWith("log_id="))
				{
					database.SetParameterValue(dbCommand, "@LogId", (object)token.Trim().Remove(0, 6).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("operationtypeenumid ") || token.Trim().StartsWith("operationtypeenumid="))
				{
					database.SetParameterValue(dbCommand, "@OperationTypeEnumId", (object)token.Trim().Remove(0, 19).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else if (token.Trim().StartsWith("objecttypeenumid ") || token.Trim().StartsWith("objecttypeenumid="))
				{
					database.SetParameterValue(dbCommand, "@ObjectTypeEnumId", (object)token.Trim().Remove(0, 16).Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''}));
				}
				else
				{
					// Every token must name a known column; an empty token, as from an empty
					// whereClause, also lands here and throws.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + token);
				}
			}
		
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			try
			{
				// The Requesting and Requested events receive the same list, so handlers can see
				// it empty before the fill and filled after it.
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Paging is applied while filling, so start and pageLength index into the full
				// result set the procedure returns; count stays -1 unless a second result set
				// supplies a total.
				UserLogProviderBaseCore.Fill(reader, rows, start, pageLength);

				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				// The reader is closed even when filling throws.
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		/// <summary> 
		/// Gets a TList&lt; UserLog&gt; class.
		/// </summary>
		/// <returns>A TList&lt; UserLog&gt; class.</returns>
		public override TList<UserLog> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		
			SqlFilterParameterCollection Parameters = null;
			// A null collection is treated as no filters, which lets the dynamic procedure return
			// all rows.
			if (parameters == null) 
				 Parameters = new SqlFilterParameterCollection();
			else
				 Parameters = parameters.GetParameters();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Find_Dynamic", typeof(UserLogColumn), Parameters, orderBy, start, pageLength);

			for (int i = 0; i < Parameters.Count; i++)
			{
				SqlFilterParameter parameter = Parameters[i];
				database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.GetValue());
			}

			TList<UserLog> rows = new TList<UserLog>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// The dynamic procedure already receives start and pageLength, so Fill takes every
				// row it returns. count falls back to the number of rows read when no total result
				// set follows.
				UserLogProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				if (reader!= null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	This method is generated from the stored procedure named [Operation].[User_Log_Get_List] which is mapped to the data store
		/// object <c>OL2.dbo.User_Log</c>.
		///	</remarks>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public override TList<UserLog> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Get_List", _useStoredProcedure);			
			
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", rows ));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				UserLogProviderBaseCore.Fill(reader, rows, start, pageLength);
				// -1 means no total was returned by a second result set.
				count = -1;
				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", rows));
			}
			finally
			{
				if (reader!= null) reader.Close();
				dbCommand = null;
			}
			return rows;		
		}
		#endregion 
		
		#region GetPaged Methods

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the SQL WHERE clause.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the SQL ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	This method is generated from the stored procedure named [Operation].[User_Log_GetPaged] which is mapped to the 
		/// data store object <c>OL2.dbo.User_Log</c>.
		///	</remarks>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public override TList<UserLog> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_GetPaged", _useStoredProcedure);
			if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				// Text commands get a random 8-character suffix on the page index placeholder, so
				// each execution uses a distinct name for it.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// The GetPaged procedure pages on the server, so every returned row is kept; count
				// falls back to the rows read when no total follows.
				UserLogProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", rows));
			}
			catch(Exception )
			{
				// Rethrowing with a bare throw keeps the original stack trace.
				throw;
			}
			finally
			{
				if (reader!= null) reader.Close();
				dbCommand = null;
			}
			return rows;		
		}
		#endregion
		
		#region GetByObjectTypeEnumId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ObjectTypeEnumId index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_objectTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public override TList<UserLog> GetByObjectTypeEnumId(TransactionManager transactionManager, System.Nullable<System.Byte> _objectTypeEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_GetByObjectTypeEnumId", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@ObjectTypeEnumId", DbType.Byte, _objectTypeEnumId);
			
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByObjectTypeEnumId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				UserLogProviderBaseCore.Fill(reader, rows, start, pageLength);

				count = -1;
				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByObjectTypeEnumId", rows));
			}
			finally
			{
				if (reader!= null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion
		
		#region GetByOperationTypeEnumId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the OperationTypeEnumId index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_operationTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserLog objects.</returns>
		public override TList<UserLog> GetByOperationTypeEnumId(TransactionManager transactionManager, System.Nullable<System.Byte> _operationTypeEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_GetByOperationTypeEnumId", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@OperationTypeEnumId", DbType.Byte, _operationTypeEnumId);
			
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByOperationTypeEnumId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				UserLogProviderBaseCore.Fill(reader, rows, start, pageLength);

				count = -1;
				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByOperationTypeEnumId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion
		
		#region GetByLogId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__User_Log__... index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_logId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="UserLog"/> class.</returns>
		public override UserLog GetByLogId(TransactionManager transactionManager, System.Int32 _logId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_GetByLogId", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@LogId", DbType.Int32, _logId);
			
			IDataReader reader = null;
			TList<UserLog> rows = new TList<UserLog>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByLogId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				UserLogProviderBaseCore.Fill(reader, rows, start, pageLength);

				count = -1;
				if (reader.NextResult()) 
				{
					if (reader.Read()) 
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByLogId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			// The log id is the key, so more than one row means the data or the procedure breaks
			// that rule and is reported as a DataException; no row returns null.
			if ( rows.Count == 1 ) 
			{
				return rows[0];
			}
			else if ( rows.Count == 0 ) 
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// BulkInsert is used to support SqlBulkCopy
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The entities to insert; only those in the added state are written.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<UserLog> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// A manager that is present but not open falls through to a separate connection, so
			// the bulk copy then runs outside that transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 allows six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[User_Log]";
			
			DataTable dataTable = new DataTable();
			
			DataColumn column;
			column = dataTable.Columns.Add("User_ID", typeof(System.Int16));
			column.AllowDBNull = false;
			column = dataTable.Columns.Add("Log_DateTime", typeof(System.DateTime));
			// Nullability follows the entity types; User_ID and Log_ID are non-nullable value
			// types and the rest accept DBNull.
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("Object_Id", typeof(System.Int32));
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("Object_Type", typeof(System.String));
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("Operation_Type", typeof(System.String));
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("Value_From", typeof(System.String));
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("Value_To", typeof(System.String));
			column.AllowDBNull = true;
			// Log_ID is copied from the entity, so bulk-inserted rows keep the ids already set on
			// the entities; whether the server keeps them depends on SqlBulkCopyOptions, which
			// does not include KeepIdentity here.
			column = dataTable.Columns.Add("Log_ID", typeof(System.Int32));
			column.AllowDBNull = false;
			column = dataTable.Columns.Add("OperationTypeEnumId", typeof(System.Byte));
			column.AllowDBNull = true;
			column = dataTable.Columns.Add("ObjectTypeEnumId", typeof(System.Byte));
			column.AllowDBNull = true;
			// Mappings are by name, so they hold even if the table's column order differs from
			// this DataTable.
			bulkCopy.ColumnMappings.Add("User_ID", "User_ID" );
			bulkCopy.ColumnMappings.Add("Log_DateTime", "Log_DateTime" );
			bulkCopy.ColumnMappings.Add("Object_Id", "Object_Id" );
			bulkCopy.ColumnMappings.Add("Object_Type", "Object_Type" );
			bulkCopy.ColumnMappings.Add("Operation_Type", "Operation_Type" );
			bulkCopy.ColumnMappings.Add("Value_From", "Value_From" );
			bulkCopy.ColumnMappings.Add("Value_To", "Value_To" );
			bulkCopy.ColumnMappings.Add("Log_ID", "Log_ID" );
			bulkCopy.ColumnMappings.Add("OperationTypeEnumId", "OperationTypeEnumId" );
			bulkCopy.ColumnMappings.Add("ObjectTypeEnumId", "ObjectTypeEnumId" );
			
			foreach (UserLog entity in entities)
			{
				// Only entities in the Added state are written; all others are skipped.
				if (entity.EntityState != EntityState.Added) continue;
				DataRow row = dataTable.NewRow();
				row["User_ID"] = entity.UserId;
				row["Log_DateTime"] = entity.LogDateTime.HasValue ? (object) entity.LogDateTime : DBNull.Value;
				row["Object_Id"] = entity.ObjectId.HasValue ? (object) entity.ObjectId : DBNull.Value;
				// String columns are assigned directly; a null string in a DataRow column fails,
				// so these rely on the entity returning non-null or DBNull values.
				row["Object_Type"] = entity.ObjectType;
				row["Operation_Type"] = entity.OperationType;
				row["Value_From"] = entity.ValueFrom;
				row["Value_To"] = entity.ValueTo;
				row["Log_ID"] = entity.LogId;
				row["OperationTypeEnumId"] = entity.OperationTypeEnumId.HasValue ? (object) entity.OperationTypeEnumId : DBNull.Value;
				row["ObjectTypeEnumId"] = entity.ObjectTypeEnumId.HasValue ? (object) entity.ObjectTypeEnumId : DBNull.Value;
				dataTable.Rows.Add(row);
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Changes are accepted only after WriteToServer returns; if the copy throws, the
			// entities stay in the Added state and can be written again.
			foreach (UserLog entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
			
		}	
		#endregion
		
		#region Insert

		///<summary>
		/// Inserts a MeltaRex.NetTiers.Entities.UserLog object into the database by calling an 'INSERT' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserLog instance</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		///	<para> This method is generated from the stored procedure named [Operation].[User_Log_Insert] which is mapped to the data store object [OL2.dbo.User_Log].</para>
		/// <para> Insert the row.</para>
		///</remarks>
		public override bool Insert(TransactionManager transactionManager, UserLog entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Insert", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, entity.UserId);
			database.AddInParameter(dbCommand, "@LogDateTime", DbType.DateTime, entity.LogDateTime.HasValue ? (object) entity.LogDateTime : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectId", DbType.Int32, entity.ObjectId.HasValue ? (object) entity.ObjectId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectType", DbType.AnsiString, entity.ObjectType);
			database.AddInParameter(dbCommand, "@OperationType", DbType.AnsiString, entity.OperationType);
			database.AddInParameter(dbCommand, "@ValueFrom", DbType.AnsiString, entity.ValueFrom);
			database.AddInParameter(dbCommand, "@ValueTo", DbType.AnsiString, entity.ValueTo);
			// The size of 4 matches the byte width of an Int32; the procedure fills this output
			// with the new key.
			database.AddOutParameter(dbCommand, "@LogId", DbType.Int32, 4);
			database.AddInParameter(dbCommand, "@OperationTypeEnumId", DbType.Byte, entity.OperationTypeEnumId.HasValue ? (object) entity.OperationTypeEnumId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectTypeEnumId", DbType.Byte, entity.ObjectTypeEnumId.HasValue ? (object) entity.ObjectTypeEnumId : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, dbCommand );
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database)database, dbCommand);
			}
			
			object oLogId = database.GetParameterValue(dbCommand, "@LogId");
			// The cast throws if the procedure leaves @LogId as DBNull.
			entity.LogId = (int)oLogId;

			// Accepting changes after the key is assigned leaves the entity unchanged and carrying
			// its database id.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			return Convert.ToBoolean(results);
		}
				
		#endregion
		
		#region Update
		
		///<summary>
		/// Updates an existing row in the datasource with the values of the supplied MeltaRex.NetTiers.Entities.UserLog object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MeltaRex.NetTiers.Entities.UserLog instance</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		///	<para> This method is generated from the stored procedure named [Operation].[User_Log_Update] which is mapped to the data store object [OL2.dbo.User_Log].</para>
		/// <para> Update all columns in row.</para>
		///</remarks>
		public override bool Update(TransactionManager transactionManager, UserLog entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Update", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, entity.UserId);
			database.AddInParameter(dbCommand, "@LogDateTime", DbType.DateTime, entity.LogDateTime.HasValue ? (object) entity.LogDateTime : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectId", DbType.Int32, entity.ObjectId.HasValue ? (object) entity.ObjectId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectType", DbType.AnsiString, entity.ObjectType);
			database.AddInParameter(dbCommand, "@OperationType", DbType.AnsiString, entity.OperationType);
			database.AddInParameter(dbCommand, "@ValueFrom", DbType.AnsiString, entity.ValueFrom);
			database.AddInParameter(dbCommand, "@ValueTo", DbType.AnsiString, entity.ValueTo);
			database.AddInParameter(dbCommand, "@LogId", DbType.Int32, entity.LogId);
			database.AddInParameter(dbCommand, "@OperationTypeEnumId", DbType.Byte, entity.OperationTypeEnumId.HasValue ? (object) entity.OperationTypeEnumId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ObjectTypeEnumId", DbType.Byte, entity.ObjectTypeEnumId.HasValue ? (object) entity.ObjectTypeEnumId : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, dbCommand );
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database)database, dbCommand);
			}
			
			// Stop tracking the entity if entity tracking is enabled
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is dropped so later reads load the updated row instead of a cached
				// copy.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
	} // end class
} // end namespace
