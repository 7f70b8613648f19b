using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	///<summary>
	/// This class is the base class for any <see cref="UserInfoProviderBase"/> implementation.
	/// It exposes properties specific to SQL Server provider. The key difference with the generated class
	/// is that the ConnectionString is a fixed string and not dynamic in this base class. In order to 
	/// make the dynamic, we need low level data access code based on ADO.NET and it would be a waste of
	/// time to write it.
	/// </summary>
	public abstract class SqlUserInfoProviderBase : UserInfoProviderBase
	{			
		/// <summary>
		/// The connectionString.
		/// </summary>
		private string _connectionString;
		
		private bool _useStoredProcedure;
		private string _providerInvariantName;


		/// <summary>
		/// Create a new instance of the <see cref="SqlUserInfoProviderBase"/> class.
		/// </summary>
		public SqlUserInfoProviderBase()
		{
		}
		
		/// <summary>
		/// Create a new instance of the <see cref="SqlUserInfoProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlUserInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The connection string, procedure flag and provider name are kept as given and used
			// by every command below.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		/// <summary>
		///	Gets and Sets the ConnectionString for this provider.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets and sets the UseStoredProcedure property.
		/// This specify whether we use Stored Procedure or direct SQL commands
		/// when querying or updating the underlying database.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets and sets the ProviderInvariantName property.
		/// This specify the database provider used (SQLClient / OLEDB / ... )
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
	
		#region Custom Methods
		
		#region GetByValueIdFromDocumentPropertyValueXuserInfo

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByValueIdFromDocumentPropertyValueXuserInfo] to
		///     retrieve <c>DataSet</c> instance that contains <see cref="UserInfo"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_valueId">System.Int32 - [Column: value_id].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns a typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(TransactionManager transactionManager,System.Int32 _valueId, int start, int pageLength, out int count)
		{
			// Each call builds its own database object from the connection string; with a
			// transaction manager the command runs on that manager's connection instead.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByValueIdFromDocumentPropertyValueXuserInfo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, _valueId);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				// The requesting event fires before execution and the requested event only after a
				// successful read, so handlers see no completion event when the command fails.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByValueIdFromDocumentPropertyValueXuserInfo", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				// Count stays -1 when the procedure returns no second result set holding the
				// total.
				count = -1;
				// The second result set, when present, holds the total row count in its first
				// column, read as a 32-bit integer.
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByValueIdFromDocumentPropertyValueXuserInfo", tmp));
			}
			finally
			{
				// The reader is closed even on failure, which releases the connection when no
				// transaction manager owns it.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
		#region GetByGroupIdFromUserGroupRecord

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByGroupIdFromUserGroupRecord] to
		///     retrieve <c>DataSet</c> instance that contains <see cref="UserInfo"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_groupId">System.Int16 - [Column: group_id].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns a typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetByGroupIdFromUserGroupRecord(TransactionManager transactionManager,System.Int16 _groupId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByGroupIdFromUserGroupRecord", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@GroupId", DbType.Int16, _groupId);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByGroupIdFromUserGroupRecord", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByGroupIdFromUserGroupRecord", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
		#region GetByDocumentIdFromUserViewAccessToDocumentInfo

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByDocumentIdFromUserViewAccessToDocumentInfo] to
		///     retrieve <c>DataSet</c> instance that contains <see cref="UserInfo"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">System.Int32 - [Column: document_id].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns a typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager,System.Int32 _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByDocumentIdFromUserViewAccessToDocumentInfo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromUserViewAccessToDocumentInfo", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdFromUserViewAccessToDocumentInfo", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		#endregion
		
		#region Delete Methods

		/// <summary>
		///		Deletes a record from the 'User_Info' table through its Primary Key.
		/// </summary>
		/// <remarks>
		///		Deletes a row in the 'User_Info' table.
		///		This method uses a stored procedure named 'Operation.User_Info_Delete'.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"><see cref="System.Int16"/> - Primary Key</param>
		/// <returns>Returns true if operation suceeded; otherwise, false.</returns>
		/// <exception cref="ArgumentException">Keys arguments are null.</exception>
		/// <exception cref="System.Data.SqlClient.SqlException">Sql statement failed. Inspect Message property for details.</exception>
		/// <exception cref="InvalidOperationException">Connection.State is set to ConnectionState.Closed.</exception>
		/// <exception cref="System.Data.SqlClient.SqlException">The current user does not have permission to execute the procedure. An insufficient permission error is generated at execution.</exception>
		/// <exception cref="System.Data.SqlClient.SqlException">The stored procedure has an incorrect number of input parameters.</exception>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _userId)	
		{
			
    		SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete")); 
			int results = 0;
    
			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}  
			// Tracking is stopped after the delete runs, so an entity cached under the key built
			// from this id is not served again; the key must be built the same way as when the
			// entity was tracked.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = MeltaRex.NetTiers.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(UserInfo), _userId);
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(key);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			
			// Any non-zero affected-row count gives true; when the procedure suppresses row counts
			// the result is -1, which also converts to true.
			return Convert.ToBoolean(results);
		} 
		
		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		///		Finds rows in the datasource that correspond to the specified where clause. Paging is supported using the parameters.
		/// </summary>
		/// <remarks>
		///		Firstly, this method builds a temporary table that holds a subset of 
		///		data from Sql Server 'User_Info' table. Afterthat, all rows are selected from
		///		the 'User_Info' table that meet the criterias specified by the filter.<br/>
		/// </remarks>
		/// <param name="transactionManager">Enterprise Library Transaction Manager</param>
		/// <param name="whereClause">A Sql WHERE clause (do not include the actual "WHERE" keyword).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSet.</param>
		/// <returns>A typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)	
		{	
			count = -1;
			// A where clause containing a semicolon is rejected by returning an empty list with
			// count left at -1, so no statement separator reaches the procedure; callers cannot
			// tell this apart from a search that matched nothing.
			if (whereClause.IndexOf(";") > -1) return new TList<UserInfo>();
	
			SqlDatabase database = new SqlDatabase(_connectionString);	
			// Create the command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// The check uses "> 0", so an " OR " at position 0 is not seen; the flag tells the
			// procedure to combine the given columns with OR rather than AND, and it applies to
			// the whole clause, so mixing AND and OR in one clause cannot be expressed.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// The condition is always true, so every column parameter starts as DBNull; only the
			// columns named in the where clause are given a value by the loop below.
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@UserLoginName", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@UserPassword", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@LastName", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@DisplayName", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@Title", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@Gender", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@Dob", DbType.DateTime,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@UserActive", DbType.Boolean,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@LoginTime", DbType.DateTime,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@IsPasswordEncrypted", DbType.Boolean,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@EmailAddress", DbType.String,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@ActiveDirectoryLogonName", DbType.AnsiString,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
			database.AddInParameter(commandWrapper, "@Salt", DbType.AnsiString,  (Convert.IsDBNull(null) || (null == null)) ? Convert.DBNull : (object) null);
	
			// build the query
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The clause is lowercased before splitting, so the values passed to the procedure are
			// lowercased as well; a search on 'Smith' sends 'smith'.
			string[] predicates = whereClause.ToLower().Split('|');
			foreach (string predicate in predicates)
			{
				// Each prefix test needs a trailing space or "=" so that a column name is not
				// matched as the start of a longer one; the Remove count equals the column name
				// length, for example 7 for "user_id".
				if (predicate.Trim().StartsWith("user_id ") || predicate.Trim().StartsWith("user_id="))
				{
					// The value is taken as everything after the name with "=" and surrounding
					// single quotes trimmed, for example "user_id = '12'" becomes "12"; any other
					// operator such as "<" or LIKE is kept inside the value text instead of being
					// applied.
					database.SetParameterValue(commandWrapper, "@UserId", predicate.Trim().Remove(0, 7).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("user_login_name ") || predicate.Trim().StartsWith("user_login_name="))
				{
					database.SetParameterValue(commandWrapper, "@UserLoginName", predicate.Trim().Remove(0, 15).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("user_password ") || predicate.Trim().StartsWith("user_password="))
				{
					database.SetParameterValue(commandWrapper, "@UserPassword", predicate.Trim().Remove(0, 13).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("first_name ") || predicate.Trim().StartsWith("first_name="))
				{
					database.SetParameterValue(commandWrapper, "@FirstName", predicate.Trim().Remove(0, 10).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("middle_name ") || predicate.Trim().StartsWith("middle_name="))
				{
					database.SetParameterValue(commandWrapper, "@MiddleName", predicate.Trim().Remove(0, 11).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("last_name ") || predicate.Trim().StartsWith("last_name="))
				{
					database.SetParameterValue(commandWrapper, "@LastName", predicate.Trim().Remove(0, 9).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("display_name ") || predicate.Trim().StartsWith("display_name="))
				{
					database.SetParameterValue(commandWrapper, "@DisplayName", predicate.Trim().Remove(0, 12).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("title ") || predicate.Trim().StartsWith("title="))
				{
					database.SetParameterValue(commandWrapper, "@Title", predicate.Trim().Remove(0, 5).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("gender ") || predicate.Trim().StartsWith("gender="))
				{
					database.SetParameterValue(commandWrapper, "@Gender", predicate.Trim().Remove(0, 6).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("dob ") || predicate.Trim().StartsWith("dob="))
				{
					database.SetParameterValue(commandWrapper, "@Dob", predicate.Trim().Remove(0, 3).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("user_active ") || predicate.Trim().StartsWith("user_active="))
				{
					database.SetParameterValue(commandWrapper, "@UserActive", predicate.Trim().Remove(0, 11).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("login_time ") || predicate.Trim().StartsWith("login_time="))
				{
					database.SetParameterValue(commandWrapper, "@LoginTime", predicate.Trim().Remove(0, 10).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("is_password_encrypted ") || predicate.Trim().StartsWith("is_password_encrypted="))
				{
					database.SetParameterValue(commandWrapper, "@IsPasswordEncrypted", predicate.Trim().Remove(0, 21).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("emailaddress ") || predicate.Trim().StartsWith("emailaddress="))
				{
					database.SetParameterValue(commandWrapper, "@EmailAddress", predicate.Trim().Remove(0, 12).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("activedirectorylogonname ") || predicate.Trim().StartsWith("activedirectorylogonname="))
				{
					database.SetParameterValue(commandWrapper, "@ActiveDirectoryLogonName", predicate.Trim().Remove(0, 24).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				if (predicate.Trim().StartsWith("salt ") || predicate.Trim().StartsWith("salt="))
				{
					database.SetParameterValue(commandWrapper, "@Salt", predicate.Trim().Remove(0, 4).Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				// Any predicate naming a column not listed above stops the whole search with an
				// exception before the command runs.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + predicate);
			}	

	
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);			
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging here is applied client-side by Fill over the rows the procedure returns;
				// if the procedure returns no second result set, count stays at -1.
				Fill(reader, tmp, start, pageLength);
			   
				// Retrieve the total record number
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
	
		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a dynamic SQL statement to retrieve a subset of <see cref="UserInfo"/> objects that corresponds
		/// to the specified filter clause and parameters.<br/> 
		/// Firstly, this method builds a temporary table that holds a subset of 
		///	data from Sql Server 'User_Info' table with all rows that matched passed 
		///	arguments by building it's safe dynamically. Afterthat, all rows are selected from
		///	the 'User_Info' table that meets the criterias specified.
		/// </remarks>
		/// <param name="transactionManager">Enterprise Library Transaction Manager.</param>
		/// <param name="parameters">SqlFilterParameter collection.</param>
		/// <param name="orderBy">An SQL ORDERBY clause (do not include the actual "ORDER BY" keyword) specifying the column(s) and sort order to apply when ordering the query resultset.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSet.</param>
		/// <returns>A typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)	
		{				
			// A null filter collection becomes an empty one, so the dynamic find then runs with no
			// filter parameters.
			SqlFilterParameterCollection myParams = null;
			if (parameters == null) 
				myParams = new SqlFilterParameterCollection();
			else
				myParams = parameters.GetParameters();
				

			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create the command
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Find_Dynamic", typeof(UserInfoColumn), myParams, orderBy, start, pageLength);
			
			
			foreach (SqlFilterParameter sqlParam in myParams)
			{
				// Each filter parameter is added with its own name and type, so the names must
				// match the placeholders the command builder wrote into the command text.
				database.AddInParameter(commandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}
			
			TList<UserInfo> tmp = new TList<UserInfo>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);	
				}
				else
				{
    				reader = Utility.ExecuteReader(database,commandWrapper);
				}
				Fill(reader, tmp, 0, int.MaxValue);
			   
				// The row count of the page is a fallback; a total from a second result set, when
				// present, replaces it.
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;	
		}
		#endregion 
		#region Get By Index Methods

		#region GetAll

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_Get_List] to
		///     retrieve <c>DataSet</c> instance that contains <see cref="UserInfo"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns a typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
		#region GetPaged
		/// <summary>
		///	Retrieves a page of 'UserInfo' table. Paging is specified using the parameters <c>pageIndex</c> and <c>pageSize</c>.
		/// </summary>
		/// <param name="transactionManager">Enterprise Library Transaction Manager</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param> 
		/// <param name="start">return values greater than 0 until end</param>
		/// <param name="pageLength">return values between start and pagelength</param>
		/// <param name="count">number of rows</param>
		/// <returns>Returns a typed collection of <see cref="UserInfo"/> class.</returns>
		/// <remarks>
		/// Operation: GetPaged 
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetPaged", _useStoredProcedure);
			 
		    // To ensure a random temp table name
		    if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText =
					commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
		 	// The where and order clauses are passed to the procedure as plain strings, so their
		 	// syntax is what the procedure expects rather than parameter values.
		 	database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);					
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				// The procedure already returns just the requested page, so every row it returns
				// is read.
				Fill(reader, tmp, 0, int.MaxValue);
			   
				// Without a second result set the count is only the size of this page, not the
				// total number of matching rows.
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
			#region GetByActiveDirectoryLogonName

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByActiveDirectoryLogonName] to
		///     retrieve <c>DataSet</c> instance that contains <see cref="UserInfo"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_activeDirectoryLogonName">System.String - [Column: activedirectorylogonname].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns a typed collection of UserInfo objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<UserInfo> GetByActiveDirectoryLogonName(TransactionManager transactionManager,System.String _activeDirectoryLogonName, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByActiveDirectoryLogonName", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ActiveDirectoryLogonName", DbType.AnsiString, _activeDirectoryLogonName);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActiveDirectoryLogonName", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActiveDirectoryLogonName", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
		#region GetByUserId

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByUserId] to
		///     retrieve a single instance of a <see cref="UserInfo"/> class.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">System.Int16 - [Column: user_id].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns an instance of the <see cref="UserInfo"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.UserInfo GetByUserId(TransactionManager transactionManager,System.Int16 _userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByUserId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserId", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// More than one row for what should be a unique key is treated as a data error rather
			// than returning the first row; no row gives null.
			if (tmp.Count == 1) 
			{
				return tmp[0];
			}			
			else if (tmp.Count == 0)
			{
				return null;	
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
  		}
		#endregion
		
		#region GetByUserLoginName

		/// <summary>
		/// 	Retrieves a collection of <see cref="UserInfo"/> objects.
		/// </summary>
		/// <remarks>
		/// 	This method uses a stored procedure named [Operation].[User_Info_GetByUserLoginName] to
		///     retrieve a single instance of a <see cref="UserInfo"/> class.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="_userLoginName">System.String - [Column: User_Login_Name].</param>
		/// <param name="start">The start index where the </param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSet</param>
		/// <returns>Returns an instance of the <see cref="UserInfo"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.UserInfo GetByUserLoginName(TransactionManager transactionManager,System.String _userLoginName, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_GetByUserLoginName", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserLoginName", DbType.String, _userLoginName);
			IDataReader reader = null;
			TList<UserInfo> tmp = new TList<UserInfo>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserLoginName", tmp)); 
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start , pageLength);
			   
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserLoginName", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// The login name is looked up as a unique key: one row is returned, none gives null,
			// and several throw.
			if (tmp.Count == 1) 
			{
				return tmp[0];
			}			
			else if (tmp.Count == 0)
			{
				return null;	
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
  		}
		#endregion
		
		
		#endregion Get By Index Methods

		#region BulkInsert
		
		/// <summary>
		/// Performs a Bulk Insert operation of the collection
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object which represents the transaction that the connection and command are participating in.</param>
		/// <param name="entities"><see cref="TList{UserInfo}"/> instance to Bulk Insert.</param>
		/// <exception cref="System.Data.SqlClient.SqlException">Sql statement failed. Inspect Message property for details.</exception>
		/// <exception cref="InvalidOperationException">Connection.State is set to ConnectionState.Closed.</exception>
		public override void BulkInsert(TransactionManager transactionManager, TList<UserInfo> entities)
		{
			// Note: If the target table contains an identity column, you must include the identity column ordinal in the mappings collection.
			// If the source has an indentity column, you must specify the option (UseInternalTransaction | KeepIdentity) to the constructor of the bulkcopy object below.	
		
			SqlBulkCopy bulkCopy;
			// A transaction manager that is given but not open is ignored, and the copy then runs
			// on its own connection outside that transaction.
			if ((transactionManager != null) && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// The copy joins the existing connection and transaction, so it commits or rolls
				// back with the rest of the work.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// The copy opens its own connection from the connection string; CheckConstraints
				// makes the server enforce table constraints during the load.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
		
			// Timeout in seconds for the whole copy, that is six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			
			
			// The table name is fixed and given with the Operation schema, as the procedures above use.
			bulkCopy.DestinationTableName = "[Operation].[User_Info]";
			DataTable dataTable = new DataTable();
			DataColumn dataColumn;
			
			// User_ID

			dataColumn = dataTable.Columns.Add("User_ID", typeof(System.Int16));
			dataColumn.AllowDBNull = false;
			

			// User_Login_Name

			dataColumn = dataTable.Columns.Add("User_Login_Name", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// User_Password

			dataColumn = dataTable.Columns.Add("User_Password", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// First_Name

			dataColumn = dataTable.Columns.Add("First_Name", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// Middle_Name

			dataColumn = dataTable.Columns.Add("Middle_Name", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// Last_Name

			dataColumn = dataTable.Columns.Add("Last_Name", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// Display_Name

			dataColumn = dataTable.Columns.Add("Display_Name", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// Title

			dataColumn = dataTable.Columns.Add("Title", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// Gender

			dataColumn = dataTable.Columns.Add("Gender", typeof(System.String));
			dataColumn.AllowDBNull = false;
			

			// DOB

			dataColumn = dataTable.Columns.Add("DOB", typeof(System.DateTime));
			dataColumn.AllowDBNull = false;
			

			// User_Active

			dataColumn = dataTable.Columns.Add("User_Active", typeof(System.Boolean));
			dataColumn.AllowDBNull = false;
			

			// Login_Time

			dataColumn = dataTable.Columns.Add("Login_Time", typeof(System.DateTime));
			dataColumn.AllowDBNull = true;
			

			// Is_Password_Encrypted

			dataColumn = dataTable.Columns.Add("Is_Password_Encrypted", typeof(System.Boolean));
			dataColumn.AllowDBNull = false;
			

			// EmailAddress

			dataColumn = dataTable.Columns.Add("EmailAddress", typeof(System.String));
			dataColumn.AllowDBNull = true;
			

			// ActiveDirectoryLogonName

			dataColumn = dataTable.Columns.Add("ActiveDirectoryLogonName", typeof(System.String));
			dataColumn.AllowDBNull = true;
			

			// Salt

			dataColumn = dataTable.Columns.Add("Salt", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
	
			bulkCopy.ColumnMappings.Add("User_ID", "User_ID");
			
			bulkCopy.ColumnMappings.Add("User_Login_Name", "User_Login_Name");
			
			bulkCopy.ColumnMappings.Add("User_Password", "User_Password");
			
			bulkCopy.ColumnMappings.Add("First_Name", "First_Name");
			
			bulkCopy.ColumnMappings.Add("Middle_Name", "Middle_Name");
			
			bulkCopy.ColumnMappings.Add("Last_Name", "Last_Name");
			
			bulkCopy.ColumnMappings.Add("Display_Name", "Display_Name");
			
			bulkCopy.ColumnMappings.Add("Title", "Title");
			
			bulkCopy.ColumnMappings.Add("Gender", "Gender");
			
			bulkCopy.ColumnMappings.Add("DOB", "DOB");
			
			bulkCopy.ColumnMappings.Add("User_Active", "User_Active");
			
			bulkCopy.ColumnMappings.Add("Login_Time", "Login_Time");
			
			bulkCopy.ColumnMappings.Add("Is_Password_Encrypted", "Is_Password_Encrypted");
			
			bulkCopy.ColumnMappings.Add("EmailAddress", "EmailAddress");
			
			bulkCopy.ColumnMappings.Add("ActiveDirectoryLogonName", "ActiveDirectoryLogonName");
			
			bulkCopy.ColumnMappings.Add("Salt", "Salt");
			
		
			foreach (UserInfo entity in entities)
			{
				// Only entities in the Added state are copied; modified or unchanged ones in the
				// list are skipped and left as they are.
				if (entity.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added) continue;
				DataRow dataRow = dataTable.NewRow();
                
				dataRow["User_ID"] = entity.UserId;
				
				dataRow["User_Login_Name"] = entity.UserLoginName;
				
				dataRow["User_Password"] = entity.UserPassword;
				
				dataRow["First_Name"] = entity.FirstName;
				
				dataRow["Middle_Name"] = entity.MiddleName;
				
				dataRow["Last_Name"] = entity.LastName;
				
				dataRow["Display_Name"] = entity.DisplayName;
				
				dataRow["Title"] = entity.Title;
				
				dataRow["Gender"] = entity.Gender;
				
				dataRow["DOB"] = entity.Dob;
				
				dataRow["User_Active"] = entity.UserActive;
				
				// A missing login time is written as DBNull; the other nullable string columns are
				// assigned directly, and a null string in a column with AllowDBNull false throws
				// when the row is added.
				dataRow["Login_Time"] = entity.LoginTime.HasValue ? (object) entity.LoginTime : System.DBNull.Value;
				
				dataRow["Is_Password_Encrypted"] = entity.IsPasswordEncrypted;
				
				dataRow["EmailAddress"] = entity.EmailAddress;
				
				dataRow["ActiveDirectoryLogonName"] = entity.ActiveDirectoryLogonName;
				
				dataRow["Salt"] = entity.Salt;
				
				
				dataTable.Rows.Add(dataRow);
			}
			
			// All rows are sent in one call; the state reset below runs only after this returns
			// without error, so a failed copy leaves the entities still marked Added.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// The new entities are no longer new.
			foreach (UserInfo entity in entities)
			{
				// The same Added test as above picks exactly the entities that were copied before
				// they are marked unchanged.
				if (entity.EntityState != MeltaRex.NetTiers.Entities.EntityState.Added) continue;
				entity.AcceptChanges();
			}
		}
		
		#endregion BulkInsert Method
		#region Insert Methods

		/// <summary>
		///	Inserts a <see cref="UserInfo"/> object into the database by calling the 'Operation.User_Info_Insert' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">User_Info Record to insert, as a <see cref="UserInfo"/> instance</param>
		/// <returns>The Primary Key identity value properly assigned.</returns>
		/// <remarks>Inserts a new <c>UserInfo</c> object into the underlying database. This method uses the following database object(s): 
		///  Stored Procedure: [Operation].[User_Info_Insert]
		/// Query the database to get generated identity(Primary Key), Calculated or other columns values.
		///  Table: [User_Info]
		/// - Return the Selected column(s) and process specific fields.
		///  Field: [Operation].[User_Info].[User_ID]</remarks>
		public override bool Insert(TransactionManager transactionManager, UserInfo entity)
		{
		
		    SqlDatabase database = new SqlDatabase(_connectionString);
      		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Insert", _useStoredProcedure);
			
			// The id is an output parameter of size 2, matching a 16-bit integer, because the
			// database generates it.
			database.AddOutParameter(commandWrapper, "@UserId", DbType.Int16, 2);
			
			database.AddInParameter(commandWrapper, "@UserLoginName", DbType.String, entity.UserLoginName); 
			
			database.AddInParameter(commandWrapper, "@UserPassword", DbType.String, entity.UserPassword); 
			
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String, entity.FirstName); 
			
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String, entity.MiddleName); 
			
			database.AddInParameter(commandWrapper, "@LastName", DbType.String, entity.LastName); 
			
			database.AddInParameter(commandWrapper, "@DisplayName", DbType.String, entity.DisplayName); 
			
			database.AddInParameter(commandWrapper, "@Title", DbType.String, entity.Title); 
			
			database.AddInParameter(commandWrapper, "@Gender", DbType.String, entity.Gender); 
			
			database.AddInParameter(commandWrapper, "@Dob", DbType.DateTime, entity.Dob); 
			
			database.AddInParameter(commandWrapper, "@UserActive", DbType.Boolean, entity.UserActive); 
			
			// A nullable login time with no value is sent as DBNull rather than null.
			database.AddInParameter(commandWrapper, "@LoginTime", DbType.DateTime, entity.LoginTime.HasValue ? (object) entity.LoginTime : System.DBNull.Value); 
			
			database.AddInParameter(commandWrapper, "@IsPasswordEncrypted", DbType.Boolean, entity.IsPasswordEncrypted); 
			
			database.AddInParameter(commandWrapper, "@EmailAddress", DbType.String, entity.EmailAddress); 
			
			database.AddInParameter(commandWrapper, "@ActiveDirectoryLogonName", DbType.AnsiString, entity.ActiveDirectoryLogonName); 
			
			database.AddInParameter(commandWrapper, "@Salt", DbType.AnsiString, entity.Salt); 
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);		
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The generated id is read back only after the command has run; the cast fails if the
			// procedure leaves the output as DBNull.
			object pkUserId = (object) database.GetParameterValue(commandWrapper, "@UserId");
			entity.UserId = (System.Int16)pkUserId;
			
			// Accepting changes after the id is set marks the entity as unchanged with its new
			// key.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity)); 

			return Convert.ToBoolean(results);
		}		
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates an existing row in the 'Operation.User_Info' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object used for transaction management. If a connection does not exist the method will create and manage a new <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity needed to perform update operation. The Set "List" Requirements: <c>Key</c></param>
		/// <returns>Returns true if operation suceeded; otherwise, false.</returns>
		/// <remarks>Update an existing row in the underlying database table. The Set "List" For This Method Is: UserId</remarks>
		public override bool Update(TransactionManager transactionManager, UserInfo entity)
		{		
    		SqlDatabase database = new SqlDatabase(_connectionString);
   			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Info_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId); 
			
			database.AddInParameter(commandWrapper, "@UserLoginName", DbType.String, entity.UserLoginName); 
			
			database.AddInParameter(commandWrapper, "@UserPassword", DbType.String, entity.UserPassword); 
			
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String, entity.FirstName); 
			
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String, entity.MiddleName); 
			
			database.AddInParameter(commandWrapper, "@LastName", DbType.String, entity.LastName); 
			
			database.AddInParameter(commandWrapper, "@DisplayName", DbType.String, entity.DisplayName); 
			
			database.AddInParameter(commandWrapper, "@Title", DbType.String, entity.Title); 
			
			database.AddInParameter(commandWrapper, "@Gender", DbType.String, entity.Gender); 
			
			database.AddInParameter(commandWrapper, "@Dob", DbType.DateTime, entity.Dob); 
			
			database.AddInParameter(commandWrapper, "@UserActive", DbType.Boolean, entity.UserActive); 
			
			database.AddInParameter(commandWrapper, "@LoginTime", DbType.DateTime, entity.LoginTime.HasValue ? (object) entity.LoginTime : System.DBNull.Value); 
			
			database.AddInParameter(commandWrapper, "@IsPasswordEncrypted", DbType.Boolean, entity.IsPasswordEncrypted); 
			
			database.AddInParameter(commandWrapper, "@EmailAddress", DbType.String, entity.EmailAddress); 
			
			database.AddInParameter(commandWrapper, "@ActiveDirectoryLogonName", DbType.AnsiString, entity.ActiveDirectoryLogonName); 
			
			database.AddInParameter(commandWrapper, "@Salt", DbType.AnsiString, entity.Salt); 
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);			
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking is stopped after the update so that a cached copy under the old state is
			// not reused; the entity is then marked unchanged.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity)); 
			
			// Any non-zero count gives true, so an update that matched no row returns false.
			return Convert.ToBoolean(results);
		}		
		#endregion
	}
	
}
