using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;


using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;


namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation of the LicenseXUser Entity.
	///</summary>	
	public abstract class SqlLicenseXuserProviderBase : LicenseXuserProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		///<summary>
		/// Creates a new <see cref="SqlLicenseXuserProviderBase"/> instance.
		///</summary>
		public SqlLicenseXuserProviderBase()
		{
		}
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="SqlLicenseXuserProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">Use Stored Procedures or Inline Sql to perform database operations.</param>
		/// <param name="providerInvariantName">The database provider invariant name.</param>
		public SqlLicenseXuserProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion

		#region Properties

		/// <summary>
		///  Gets or sets the connectionString
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}

		/// <summary>
		///  Gets or sets the useStoredProcedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}

		/// <summary>
		///  Gets or sets the providerInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}
						
		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _id)
		{

			// A new database object is built from the connection string on every call; none is
			// held between calls.
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Delete", _useStoredProcedure);
			_db.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
					
			int results = 0;
			// With a transaction manager the command runs on its connection and transaction;
			// otherwise the library opens and closes a connection for this call alone.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}

			// Tracking is stopped only after the delete has run, so a failing delete throws before
			// this point and the entity stays tracked.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				// The key is built from the primary key alone, matching the key the tracked entity
				// was stored under.
				string entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(LicenseXuser), 			
				new object[]{ _id});
				EntityManager.StopTracking(entityTrackingKey);
			} //if
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			// Convert.ToBoolean is true for any nonzero count; a delete that matched no row
			// returns false and does not throw.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Returns a TList&lt;LicenseXuser&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a  <see cref="TList{LicenseXuser}"/> class.</returns>
		public override TList<LicenseXuser> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list without querying; count
			// stays -1, so callers cannot tell this from a real empty result.
			if (whereClause.IndexOf(";") > -1) 
				return new TList<LicenseXuser>();

			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Find", _useStoredProcedure);
			
			bool isSearchUsingOR = false;

			// Determine if we have to use an "OR" clause instead of "AND" in our Dynamic Select which
			// is used if we are dealing with null values or wild card (%) characters

			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				isSearchUsingOR = true;
			}

			// The procedure is told to combine the column tests with OR when the clause contained
			// " OR "; a mix of AND and OR is treated as all OR.
			_db.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, isSearchUsingOR);

			// Every filter parameter starts as DBNull so columns not named in the clause take no
			// part in the search.
			_db.AddInParameter(commandWrapper, "@Id", DbType.Int32, DBNull.Value);
			_db.AddInParameter(commandWrapper, "@UserId", DbType.Int16, DBNull.Value);
			_db.AddInParameter(commandWrapper, "@SessionId", DbType.Guid, DBNull.Value);
			_db.AddInParameter(commandWrapper, "@LastActivity", DbType.DateTime, DBNull.Value);
			// The clause is split on " AND " and " OR " only, so each piece must be a single
			// "column = value" test; an unknown column throws an ArgumentException rather than
			// being ignored.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing happens after the split, so lowercase " and " or " or " are not
			// separators and the piece will not match a column; values are lowercased too, which
			// is harmless for GUIDs and numbers.
			string[] confArgs = whereClause.ToLower().Split('|');
			char[] eq = { '=' };
			char[] apos = { '\'' };
			
			foreach (string confArg in confArgs)
			{
				// "id " and "id=" are tested before "userid", and since each piece is trimmed
				// first, "userid = 5" never matches the Id branch.
				if (confArg.Trim().StartsWith("id ") || confArg.Trim().StartsWith("id="))
					_db.SetParameterValue(commandWrapper, "@Id", confArg.Trim().Remove(0, 2).Trim().TrimStart(eq).Trim().Trim(apos));
				else if (confArg.Trim().StartsWith("userid ") || confArg.Trim().StartsWith("userid="))
					_db.SetParameterValue(commandWrapper, "@UserId", confArg.Trim().Remove(0, 6).Trim().TrimStart(eq).Trim().Trim(apos));
				else if (confArg.Trim().StartsWith("sessionid ") || confArg.Trim().StartsWith("sessionid="))
					_db.SetParameterValue(commandWrapper, "@SessionId", new Guid(confArg.Trim().Remove(0, 9).Trim().TrimStart(eq).Trim().Trim(apos)));
				else if (confArg.Trim().StartsWith("lastactivity ") || confArg.Trim().StartsWith("lastactivity="))
					_db.SetParameterValue(commandWrapper, "@LastActivity", confArg.Trim().Remove(0, 12).Trim().TrimStart(eq).Trim().Trim(apos));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+confArg);
			}
			
			IDataReader reader = null;
			TList<LicenseXuser> rows = new TList<LicenseXuser>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}

				// Paging is applied on the client: Fill skips start rows and keeps up to
				// pageLength of what the procedure returns.
				LicenseXuserProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The second result set holds the total row count for the query; if it is absent,
				// count stays -1.
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when Fill or the count read throws, which releases its
				// connection when no transaction holds it.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Returns a TList&lt;LicenseXuser&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/>.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a <see cref="TList{LicenseXuser}"/> class.</returns>
		public override TList<LicenseXuser> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filterParameters = null;
			                
			// A null collection means no filter, so the same code path runs with zero parameters.
			if (parameters == null)
				filterParameters = new SqlFilterParameterCollection();
			else
				filterParameters = parameters.GetParameters();
				
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			// Unlike the other methods, this command is always built from the filter collection,
			// order and paging values and does not consult _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Find_Dynamic", typeof(LicenseXuserColumn), filterParameters, orderBy, start, pageLength);
			
			for (int i = 0; i < filterParameters.Count; i++)
			{
				SqlFilterParameter filter = filterParameters[i];
				_db.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}			
			
			TList<LicenseXuser> rows = new TList<LicenseXuser>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				// The dynamic command already pages on the server, so every returned row is kept
				// here.
				LicenseXuserProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Count falls back to the number of rows read when no second result set supplies a
				// total.
				count = rows.Count;
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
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
		#endregion
		
		#region Get By Foreign Key Methods
		
		#region GetByUserId
		/// <summary>
		/// Gets LicenseXuser objects from the datasource by UserId index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns an instance of <see cref="LicenseXuser"/> class.</returns>
		public override LicenseXuser GetByUserId(TransactionManager transactionManager, System.Int16 _userId, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_GetByUserId", _useStoredProcedure);
			_db.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			IDataReader reader = null;
			TList<LicenseXuser> rows = new TList<LicenseXuser>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserId", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				LicenseXuserProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// More than one row for a single user is treated as a data error rather than returning
			// the first match.
			if(rows.Count == 1) 
			{ 
				return rows[0]; 
			} 
			else if(rows.Count == 0)
			{
				return null;
			}
			// Reached only when two or more rows came back.
			throw new DataException("Cannot find the unique instance of the class.");
		}		
		#endregion
		#endregion
		
		#region Get By Primary Key Methods

		///<summary>
		/// Returns an instance object based on its Key properties.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
 		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <remarks>Returns an instance of <see cref="LicenseXuser"/> class.</remarks>
		public override LicenseXuser GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_GetById", _useStoredProcedure);
			_db.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			IDataReader reader = null;
			TList<LicenseXuser> rows = new TList<LicenseXuser>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper); 
				}

				LicenseXuserProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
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
			
			if(rows.Count == 1) 
			{ 
				return rows[0]; 
			} 
			else if(rows.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
			
		}
		#endregion
		
		#region GetAll Methods
		
		/// <summary>
		/// Gets All LicenseXuser objects.
		///</summary> 
 		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a typed collection of LicenseXuser objects.</returns>
		public override TList<LicenseXuser> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<LicenseXuser> rows = new TList<LicenseXuser>();			
					
			// Create Collection
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
				LicenseXuserProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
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
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of LicenseXuser objects.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the query.</param>
		/// <param name="orderBy">The ORDER BY clause of the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a typed collection of LicenseXuser objects.</returns>
		public override TList<LicenseXuser> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_GetPaged", _useStoredProcedure);
			// Only inline SQL is altered: a random eight-character suffix is appended to the page
			// index name, so each call gets a distinct name in its SQL text.
			if( commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null ) 
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			
			_db.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_db.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not a row offset, and the server returns only that
			// page, so Fill below keeps every row.
			_db.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			_db.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<LicenseXuser> rows = new TList<LicenseXuser>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, commandWrapper);
				}
			

				LicenseXuserProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// If the procedure returns no total, count is just the size of this page.
				count = rows.Count;
				if (reader.NextResult()) //SqlHelper code calls nextresult after execute reader
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}	
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception)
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
		
		#region BulkInsert
		public override void BulkInsert(TransactionManager transactionManager, TList<LicenseXuser> entities)
		{
			
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;

			// A transaction manager that exists but is not open is ignored and the copy runs on
			// its own connection outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction trans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which a bulk copy otherwise skips.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			// Timeout is in seconds: 360 gives the copy six minutes before it is aborted.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[LicenseXUser]";
			DataTable dataTable = new DataTable();
			
			// Add temp columns
			
			DataColumn column;
			
			// The Id column is copied from the entities as they are; the bulk copy options do not
			// include KeepIdentity.
			column = dataTable.Columns.Add("Id", typeof(int));			
			column.AllowDBNull = false;
			
			column = dataTable.Columns.Add("UserId", typeof(short));			
			column.AllowDBNull = false;
			
			column = dataTable.Columns.Add("SessionId", typeof(System.Guid));			
			column.AllowDBNull = true;
			
			column = dataTable.Columns.Add("LastActivity", typeof(DateTime));			
			column.AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			
			bulkCopy.ColumnMappings.Add("UserId", "UserId");
			
			bulkCopy.ColumnMappings.Add("SessionId", "SessionId");
			
			bulkCopy.ColumnMappings.Add("LastActivity", "LastActivity");
			
			// Only entities in the Added state are copied; unchanged, modified or deleted entities
			// in the list are skipped.
			foreach (LicenseXuser entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow newRow = dataTable.NewRow();
				
				newRow["Id"] = entity.Id;
				
				newRow["UserId"] = entity.UserId;
				
				newRow["SessionId"] = entity.SessionId.HasValue ? (object)entity.SessionId : System.DBNull.Value;
				
				newRow["LastActivity"] = entity.LastActivity.HasValue ? (object)entity.LastActivity : System.DBNull.Value;
				
				dataTable.Rows.Add(newRow);
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Changes are accepted only after WriteToServer returns, so a failed copy leaves every
			// entity still marked Added and a retry includes them again.
			foreach (LicenseXuser entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
			
		}
		#endregion 

		#region Insert Methods

		///<summary>
		/// Inserts a LicenseXuser object into the datasource using a stored procedure.
		/// Returns true if operation was successful.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>After inserting into the datasource, the LicenseXuser object may have been updated with default values from the DataSource. </remarks>
		/// <returns>Returns true if operation was successful.</returns>
		public override bool Insert(TransactionManager transactionManager, LicenseXuser entity)
		{

			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Insert", _useStoredProcedure);
			// Id is an output parameter: the database assigns it, and any Id already set on the
			// entity is not sent.
			_db.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			
			_db.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);
			
			_db.AddInParameter(commandWrapper, "@SessionId", DbType.Guid, entity.SessionId.HasValue ? (object)entity.SessionId : System.DBNull.Value);
			
			_db.AddInParameter(commandWrapper, "@LastActivity", DbType.DateTime, entity.LastActivity.HasValue ? (object)entity.LastActivity : System.DBNull.Value);
			
			int results = 0;
				
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}

			object pkId = _db.GetParameterValue(commandWrapper, "@Id");
			// The cast assumes the procedure always sets @Id; a DBNull value here throws an
			// InvalidCastException after the row has already been written.
			entity.Id = (int)(pkId);
			
			// Accepting changes marks the entity unchanged, so a later save of the same object
			// will not insert it again.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Update Methods

		///<summary>
		/// Updates a LicenseXuser object in the datasource using a stored procedure.
		/// Returns true if operation was successful.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation was successful.</returns>
		public override bool Update(TransactionManager transactionManager, LicenseXuser entity)
		{

			Microsoft.Practices.EnterpriseLibrary.Data.Database _db = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(_db, "Operation.LicenseXUser_Update", _useStoredProcedure);
			
			_db.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			
			_db.AddInParameter(commandWrapper, "@UserId", DbType.Int16, entity.UserId);
			
			_db.AddInParameter(commandWrapper, "@SessionId", DbType.Guid, entity.SessionId.HasValue ? (object)entity.SessionId : System.DBNull.Value);
			
			_db.AddInParameter(commandWrapper, "@LastActivity", DbType.DateTime, entity.LastActivity.HasValue ? (object)entity.LastActivity : System.DBNull.Value);
			
			int results = 0;
				
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(_db, commandWrapper);
			}

			// The cached entity is dropped from tracking after each update, so the next read loads
			// it fresh from the database.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			} //if
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Zero rows affected returns false, yet AcceptChanges above has already marked the
			// entity as saved.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	} // End Class
	
} // end namespace
