using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using System.Collections.Generic;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the SqlClient implementation of the UserViewAccessToDocumentInfoProviderBase class.
	/// </summary>
	public abstract class SqlUserViewAccessToDocumentInfoProviderBase : UserViewAccessToDocumentInfoProviderBase
	{
		#region variable declaration
		
		/// <summary>
		/// Private attribute holding the ConnectionString property
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Private attribute holding the UseStoredProcedure property
		/// </summary>
		private bool _useStoredProcedure;

		///<summary>
		/// Private attribute holding the ProviderInvariantName property
		/// </summary>
		private string _providerInvariantName;			
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the SqlUserViewAccessToDocumentInfoProviderBase class.
		/// </summary>
		public SqlUserViewAccessToDocumentInfoProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SqlUserViewAccessToDocumentInfoProviderBase Class
		/// with a given settings.
		/// </summary>
		/// <param name="connectionString">Connection String to the database.</param>
		/// <param name="useStoredProcedure">Enable/Disable Stored Procedure.</param>
		/// <param name="providerInvariantName">Name of the Data Provider.</param>
		public SqlUserViewAccessToDocumentInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// Connection String for SqlClient.
		/// </summary>
		/// <value>Connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// Enable or not the Stored Procedure mode.
		/// </summary>
		/// <value>UseStoredProcedure value.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// Name of this DataProvider.
		/// </summary>
		/// <value>Provider invariant name.</value>
		public string ProviderInvariantName
		{
			get {return this._providerInvariantName; }
			set {this._providerInvariantName = value;}
		}		
		#endregion
		
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <param name="_userId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <remarks>The Delete methods are generated if the stored procedure exists in the database</remarks>
		public override bool Delete(TransactionManager transactionManager, int _documentId, short _userId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Delete", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, _documentId);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, _userId);
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(UserViewAccessToDocumentInfo),_documentId, _userId);
				EntityManager.StopTracking(entityKey);
			}

			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			dbCommand = null;
			return Convert.ToBoolean(results);
		}
				
		#endregion
		
		#region Find methods
		
		#region Find methods without parameterized filters

		
		
		/// <summary>
		/// Find all records that match the specified search condition.
		/// </summary>
		/// <param name="whereClause"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows that match the search condition</param>
		/// <returns>A <see cref="TList&lt;UserViewAccessToDocumentInfo&gt;"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Usually dynamic queries and therefore not using stored procedures are slower than those using Stored Procedures.</remarks> 
		public override TList<UserViewAccessToDocumentInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the filter makes the search return an empty list at once,
			// with count left at -1, rather than reaching the database.
			if (whereClause.IndexOf(";") > -1)
				return new TList<UserViewAccessToDocumentInfo>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// Any " OR " switches the whole search to OR mode; a clause mixing AND and OR is still
			// sent as one mode, so "document_id = 5 AND user_id = 2 OR user_id = 3" is treated as
			// all OR.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, DBNull.Value);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, DBNull.Value);
			
			// Operators are matched case-sensitively with surrounding spaces, so "and" or "AND"
			// without spaces is not split and the part then fails the column check below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// The clause is lowercased after splitting on operators, so column names match in any
			// case but quoted values are lowercased too.
			string[] parts = whereClause.ToLower().Split('|');
			
			char[] charsToTrim = {'=' };
			char[] apostrophe = {'\'' };
			
			foreach(string part in parts)
			{
				// Each part must begin with a known column name followed by a space or "=".
				// Remove(0, 11) drops "document_id" and the trims strip the "=", spaces and
				// quotes, so "document_id = '42'" yields "42".
				if (part.Trim().StartsWith("document_id ") || part.Trim().StartsWith("document_id="))
					database.SetParameterValue(dbCommand, "@DocumentId",
					part.Trim().Remove(0 , 11).Trim().TrimStart(charsToTrim).Trim().Trim(apostrophe));
				else if (part.Trim().StartsWith("user_id ") || part.Trim().StartsWith("user_id="))
					database.SetParameterValue(dbCommand, "@UserId",
					part.Trim().Remove(0 , 7).Trim().TrimStart(charsToTrim).Trim().Trim(apostrophe));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}
			
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// Paging is done client-side: Fill skips to start and keeps up to pageLength rows
				// from the full result.
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);

				// The total count is read from a second result set when the procedure returns one;
				// otherwise count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		}
		
			#endregion
		
		#region Find methods with opened filters
		/// <summary>
		/// Find records that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">Valid Sql Filter, ie.: DocumentId='value'</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows that match the search condition</param>
		/// <returns>UserViewAccessToDocumentInfo List</returns>
		/// <remarks>The Find methods are generated if the stored procedure exists in the database.</remarks>
		/// <remarks>Operators must be capitalized (AND, OR)</remarks>
		/// <remarks>Usually dynamic queries and therefore not using stored procedures are slower than those using Stored Procedures.</remarks> 
		public override TList<UserViewAccessToDocumentInfo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null filter collection is replaced by an empty one so the dynamic command is built
			// with no WHERE terms.
			SqlFilterParameterCollection whereParameters = null;

			if (parameters == null)
				whereParameters = new SqlFilterParameterCollection();			
			else
				whereParameters = parameters.GetParameters();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Paging and ordering are passed into command construction here, so Fill below reads
			// every row returned with no further skipping.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Find_Dynamic", typeof(UserViewAccessToDocumentInfoColumn), whereParameters, orderBy, start , pageLength);
			
			for(int i=0; i < whereParameters.Count; i++)
			{
				SqlFilterParameter param = whereParameters[i];
				
				database.AddInParameter(dbCommand, param.Name, param.DbType, param.GetValue());
			}
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Count defaults to the rows read and is replaced only if a second result set
				// supplies a total.
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(dbCommand, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		}
		
		#endregion
				
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource based on DocumentId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Indicates the record is requested using a non unique index.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public override TList<UserViewAccessToDocumentInfo> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_GetByDocumentId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, _documentId);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByDocumentId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Count is -1 when the procedure returns no second result set or that set is
				// empty.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByDocumentId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		} 
		
		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource based on UserId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId">. Indicates the record is requested using a non unique index.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public override TList<UserViewAccessToDocumentInfo> GetByUserId(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_GetByUserId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, _userId);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByUserId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByUserId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		} 
		
		#endregion 
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource based on DocumentId and UserId columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. Indicates the record is requested using a non unique index.</param>
		/// <param name="_userId">. Indicates the record is requested using a non unique index.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public override TList<UserViewAccessToDocumentInfo> GetByUserIdDocumentId(TransactionManager transactionManager, short _userId, int _documentId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_GetByUserIdDocumentId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, _userId);
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, _documentId);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByUserIdDocumentId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByUserIdDocumentId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		} 

		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource based on DocumentId and UserId columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_documentId">. </param>
		/// <param name="_userId">. </param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the UserViewAccessToDocumentInfo class.</returns>
		public override UserViewAccessToDocumentInfo GetByDocumentIdUserId(TransactionManager transactionManager, int _documentId, short _userId, int start, int pageLength, out int count)
		{

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_GetByDocumentIdUserId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, _documentId);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, _userId);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByDocumentIdUserId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByDocumentIdUserId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			// The key pair should identify at most one row; zero rows gives null and more than one
			// throws instead of picking one.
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
		
		#region GetByPaged - SQL

		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public override TList<UserViewAccessToDocumentInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		} 
		/// <summary>
		/// 	Gets User_View_Access_To_Document_Info records from the datasource using a SQL statement.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A Sql WHERE clause (Sql Server).</param>
		/// <param name="orderBy">A Sql ORDER BY clause (Sql Server).</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of UserViewAccessToDocumentInfo objects.</returns>
		public override TList<UserViewAccessToDocumentInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_GetPaged", _useStoredProcedure);
			if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null)
			{
				// In text mode the page-index placeholder gets an eight-character random suffix so
				// each call uses a distinct name in the generated SQL.
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			// The WHERE and ORDER BY strings are handed to the procedure as text, so their syntax
			// must suit the SQL Server side.
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			
			TList<UserViewAccessToDocumentInfo> tmp = new TList<UserViewAccessToDocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// The server returns just the requested page, so every returned row is kept; start
				// is a page index here, not a row number.
				UserViewAccessToDocumentInfoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", tmp));
			}
			catch (System.Exception)
			{
				//Rethrow
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}
			
			return tmp;
		}
		
		#endregion
		
        #region BulkInsert

        /// <summary>
        /// Save all UserViewAccessToDocumentInfo to the datasource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entities">A System.Collections.Generic.List&lt;UserViewAccessToDocumentInfo&gt; object.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<UserViewAccessToDocumentInfo> entities)
        {
            SqlBulkCopy sqlBulkCopy = null;
            // With an open transaction the bulk copy joins its connection and transaction, so the
            // rows commit or roll back with it; otherwise it opens its own connection.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;

                // CheckConstraints makes the server enforce table constraints during the copy,
                // which are skipped by default.
                sqlBulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                sqlBulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
            }

            // Modify the default time by setting the value of connection timeout
            sqlBulkCopy.BulkCopyTimeout = 360;

            sqlBulkCopy.DestinationTableName = "[Operation].[User_View_Access_To_Document_Info]";
            DataTable dataTable = new DataTable();
            DataColumn dataColumn;

            // Create Column Mappings
            dataColumn = dataTable.Columns.Add("Document_ID", typeof(int));
            // Both key columns reject nulls, so a row missing either value fails while the table
            // is built, before any data is sent.
            dataColumn.AllowDBNull = false;
            dataColumn = dataTable.Columns.Add("User_ID", typeof(short));
            dataColumn.AllowDBNull = false;

            // Adding Column Mappings to BullCopy object 
            sqlBulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
            sqlBulkCopy.ColumnMappings.Add("User_ID", "User_ID");
            
            // Construct Column Values
            foreach (UserViewAccessToDocumentInfo entity in entities)
            {
               // Only entities marked Added are copied; unchanged, modified or deleted ones in the
               // list are ignored.
               if (entity.EntityState != EntityState.Added)
                   continue;

                DataRow row = dataTable.NewRow();
                row["Document_ID"] = entity.DocumentId;
                row["User_ID"] = entity.UserId;

                dataTable.Rows.Add(row);
            }

            // Commit that batch to the destination 
            try
            {
                sqlBulkCopy.WriteToServer(dataTable);
            }
            finally
            {
                sqlBulkCopy.Close();
            }

            // Commit all the changes to the entity
            foreach (UserViewAccessToDocumentInfo entity in entities)
            {
                // The same Added filter is reapplied so only the entities just written are
                // accepted.
                if (entity.EntityState != EntityState.Added)
                    continue;

                entity.AcceptChanges();
            }
        }
		#endregion
		
		#region Insert

		/// <summary>
		/// Inserts a UserViewAccessToDocumentInfo object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="entity">UserViewAccessToDocumentInfo object to insert.</param>
		/// <remarks>The Insert methods are generated if the stored procedure exists in the database</remarks>
		public override bool Insert(TransactionManager transactionManager, UserViewAccessToDocumentInfo entity)
		{
			SqlDatabase database = new SqlDatabase(this._connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Insert", this._useStoredProcedure);

			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, entity.UserId);
			
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", (IEntity)entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			// The originals are set to the stored key so a later Update can locate this row even
			// if the key is then changed.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.OriginalUserId = entity.UserId;
			
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(dbCommand, "Insert", (IEntity)entity));
			
			// True when at least one row was affected; zero rows gives false.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Update

		/// <summary>
		/// Updates the values of a UserViewAccessToDocumentInfo object in the datasource.
		/// </summary>
		/// <param name="entity">The UserViewAccessToDocumentInfo object.</param>
		public override bool Update(TransactionManager transactionManager, UserViewAccessToDocumentInfo entity)
		{
			SqlDatabase database = new SqlDatabase(this._connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_View_Access_To_Document_Info_Update", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@DocumentId", DbType.Int32, entity.DocumentId);
			// Both current and original key values are sent because the key itself can change; the
			// original pair locates the row.
			database.AddInParameter(dbCommand, "@OriginalDocumentId", DbType.Int32, entity.OriginalDocumentId);
			database.AddInParameter(dbCommand, "@UserId", DbType.Int16, entity.UserId);
			database.AddInParameter(dbCommand, "@OriginalUserId", DbType.Int16, entity.OriginalUserId);
			
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(dbCommand, "Update", (IEntity)entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked instance is dropped from the entity cache after the write so a later
				// lookup does not return stale data.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// After a successful write the current key becomes the original for the next update.
			entity.OriginalDocumentId = entity.DocumentId;
			entity.OriginalUserId = entity.UserId;
			
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(dbCommand, "Update", (IEntity)entity));
			
			return Convert.ToBoolean(results);
		}		
		#endregion
							
		#region CUSTOM Methods
		
        		
		#region Update_All_ByGroupID
		
		/// <summary>
		///	This method wrap the '_User_View_Access_To_Document_Info_Update_All_ByGroupID' stored procedure.
		/// </summary>
		/// <param name="groupId"> A <c>System.Nullable&lt;System.Int16&gt;</c> instance.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		public override void Update_All_ByGroupID(TransactionManager transactionManager, int start, int pageLength, Nullable<System.Int16> groupId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This call always runs as a stored procedure, whatever the UseStoredProcedure
			// setting; start and pageLength are not used.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_User_View_Access_To_Document_Info_Update_All_ByGroupID", true);
            
			// A null group id is sent as a database null; how the procedure treats it depends on
			// its own code.
			database.AddInParameter(dbCommand, "@GroupID", DbType.Int16, groupId);

			OnDataRequesting(new CommandEventArgs(dbCommand, "Update_All_ByGroupID", (IEntity)null));
			if (transactionManager != null)
			{
				Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				Utility.ExecuteNonQuery(database, dbCommand);
			}
			OnDataRequested(new CommandEventArgs(dbCommand, "Update_All_ByGroupID", (IEntity)null));
		}		
		#endregion
			
		#region Update_All_ByUserID
		
		/// <summary>
		///	This method wrap the '_User_View_Access_To_Document_Info_Update_All_ByUserID' stored procedure.
		/// </summary>
		/// <param name="userId"> A <c>System.Nullable&lt;System.Int32&gt;</c> instance.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		public override void Update_All_ByUserID(TransactionManager transactionManager, int start, int pageLength, Nullable<System.Int32> userId)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_User_View_Access_To_Document_Info_Update_All_ByUserID", true);
			// This rebuild gets a 600-second command timeout instead of the default; the group
			// version above keeps the default.
			dbCommand.CommandTimeout = 600;
            
			// The user id is sent as Int32 here, while the table and other methods use Int16 for
			// UserId.
			database.AddInParameter(dbCommand, "@UserID", DbType.Int32, userId);

			OnDataRequesting(new CommandEventArgs(dbCommand, "Update_All_ByUserID", (IEntity)null));
			if (transactionManager != null)
			{
				Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				Utility.ExecuteNonQuery(database, dbCommand);
			}
			OnDataRequested(new CommandEventArgs(dbCommand, "Update_All_ByUserID", (IEntity)null));
		}		
		#endregion
						#endregion
	} // end class
} // end namespace
