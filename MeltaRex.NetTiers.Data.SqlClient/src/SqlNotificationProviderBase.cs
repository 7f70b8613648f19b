using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="NotificationProviderBase"/> implementation.
	/// It exposes custom methods, not seen in <see cref="MeltaRex.NetTiers.Data.Bases.NotificationProviderBase"/>.
	/// </summary>
	/// <remarks>
	/// This class must not contain abstract methods to ease further addition of new methods.
	/// Any future new method will only have to be ‘over-ridden’ in the <see cref="MeltaRex.NetTiers.Data.Bases.NotificationProviderBase"/> 
	/// and will not get a build error (if it was here it would have to be defined in all implementations).
	/// Use this class to put methods that must exist in any <see cref="NotificationProviderBase"/> class.
	/// </remarks>
	public abstract class SqlNotificationProviderBase : NotificationProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNotificationProviderBase"/> class.
		/// </summary>
		public SqlNotificationProviderBase()
	    {}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNotificationProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlNotificationProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion Constructors
		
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
		/// Gets the UseStoredProcedure.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets the ADO.NET data provider invariant name.
		/// </summary>
		/// <value>The ADO.NET provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion Properties
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		///		Using stored procedure 'Operation.Notification_Delete'.
		/// </summary>
		/// <remarks>
		/// Based on the optimistic concurrency paradigm, 
		/// all rows are deleted without verification of the original values.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns> 
		public override bool Delete(TransactionManager transactionManager, short _id)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			// Depending on the flag, the command runs the named procedure or the matching inline
			// SQL.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Delete", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, _id);

			// The requesting and requested events bracket the command. The requested event is not
			// raised if the command throws.
			OnDataRequesting(new CommandEventArgs(dbCommand, "Delete"));
			int results = 0;
			// When a TransactionManager is given, the command runs in its transaction. Otherwise
			// it runs on a fresh connection from the connection string.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}

		  	// EntityTracker is static, will not initialize with a Provider instance.
		 	if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is rebuilt from the primary key. Rows deleted by id leave the
				// entity tracker, even if no row was affected.
				string keyName = MeltaRex.NetTiers.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Notification), _id);
				EntityManager.StopTracking(keyName);
			} //if

			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			dbCommand = null;
			// The result is true when at least one row was affected. A delete that matches nothing
			// returns false and throws no exception.
			return Convert.ToBoolean(results);
		}//End method.
		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		/// Finds rows in the DataSource that satisfy the where clause.
		///		Using stored procedure 'Operation.Notification_Find'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies conditions for filtering results.
		///		<para>Where clause example: <c>VendorID&gt;12 AND CompanyName LIKE 'M%' AND (CompanyName LIKE '%Market%' OR CompanyName LIKE '%Mail%')</c> </para>
		///		<para>Search text within string (use % character): <c>CompanyName LIKE '%MyCompany%'</c> </para>
		///	</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>A <see cref="TList&lt;Notification&gt;"/> instance.</returns>
		public override TList<Notification> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A count of -1 means no count result set was read. This includes the early return
			// when the clause holds a semicolon.
			count = -1;

			// Validate the where clause parameter

			if (whereClause.IndexOf(";") > -1) return new TList<Notification>();


			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Find", _useStoredProcedure);
			
			// if the whereClause contain an OR operator we need to set SearchUsingOR to true
			bool _searchUsingOR = false;
			
			// Only an OR with a space on each side counts. The test is "> 0", so an OR at position
			// zero is not counted.
			if (whereClause.IndexOf(" OR ") > 0) 
			{
				_searchUsingOR = true;
			}

			// There is one flag for the whole clause, so mixing AND and OR gives either all AND or
			// all OR.
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);

			// Declare data parameters and their defaults.
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Message", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@IsRead", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@IsOpened", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentByUserId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentToUserId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SavedSearchId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentOn", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@RecievedOn", DbType.DateTime, System.DBNull.Value);
			
			// Replace AND and OR operators
			whereClause=whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Parse the where clause
			string[] conditions = whereClause.ToLower().Split('|');

			char[] charEqual = new char[]{'='};
			char[] charQuote = new char[]{'\''};
			
			foreach(string condition in conditions)
			{
				// Each condition is matched by its lower-cased leading column name followed by a
				// space or '=', and the prefix is cut off by a fixed length. For example, "isread
				// = '1'" becomes "= '1'" after Remove(0,6), then "'1'" after TrimStart of '=',
				// then "1" after trimming the quotes. A column name with another prefix, or an
				// operator other than '=', is not matched.
				if (condition.Trim().StartsWith("id ")
					|| condition.Trim().StartsWith("id="))
				{
					// The length passed to Remove must equal the length of the prefix checked
					// above. Renaming a column without changing this number would leave stray
					// characters in the value.
					database.SetParameterValue(dbCommand, "@Id", condition.Trim().Remove(0,2).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("message ")
					|| condition.Trim().StartsWith("message="))
				{
					database.SetParameterValue(dbCommand, "@Message", condition.Trim().Remove(0,7).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("isread ")
					|| condition.Trim().StartsWith("isread="))
				{
					database.SetParameterValue(dbCommand, "@IsRead", condition.Trim().Remove(0,6).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("isopened ")
					|| condition.Trim().StartsWith("isopened="))
				{
					database.SetParameterValue(dbCommand, "@IsOpened", condition.Trim().Remove(0,8).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("sentbyuserid ")
					|| condition.Trim().StartsWith("sentbyuserid="))
				{
					database.SetParameterValue(dbCommand, "@SentByUserId", condition.Trim().Remove(0,12).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("senttouserid ")
					|| condition.Trim().StartsWith("senttouserid="))
				{
					database.SetParameterValue(dbCommand, "@SentToUserId", condition.Trim().Remove(0,12).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("savedsearchid ")
					|| condition.Trim().StartsWith("savedsearchid="))
				{
					database.SetParameterValue(dbCommand, "@SavedSearchId", condition.Trim().Remove(0,13).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("senton ")
					|| condition.Trim().StartsWith("senton="))
				{
					database.SetParameterValue(dbCommand, "@SentOn", condition.Trim().Remove(0,6).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (condition.Trim().StartsWith("recievedon ")
					|| condition.Trim().StartsWith("recievedon="))
				{
					database.SetParameterValue(dbCommand, "@RecievedOn", condition.Trim().Remove(0,10).Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else 
				{
					// Any condition that names no known column aborts the whole Find. Conditions
					// are never silently dropped.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}
			}
			
			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>(); 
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
				// Here the paging window is applied on the client by Fill. The count in the second
				// result set is taken as the total, not the page size.
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				if(reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		/// <summary>
		/// Finds rows in the DataSource that satisfy the where clause.
		///		Using stored procedure 'Operation.Notification_Find_Dynamic'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object with parameters for filtering results.</param>
		/// <param name="orderBy">Column to order the results by. Specify columns and directions in the following format: COL1 &lt;direction&gt;, COL2 &lt;direction&gt;, ... </param>
		/// <param name="start">Row to start reading (0 to start at the first row).</param>
		/// <param name="pageLength">Number of rows to get.</param>
		/// <param name="count">Number of rows inside DataSource. This parameter is an output parameter.</param>
		/// <returns></returns>
		/// <remarks>
		/// To improve productivity, use the <see cref="IFilterParameterCollection"/> class to construct parameters and create the sql where clause dynamically.
		///  Eg: <c>NorthwindParameterCollection parameters = new ProductParameterCollection();
		///						parameters.@ProductID.BetweenRange(Math.Min(yourValue1,yourValue2), Math.Max(yourValue1, yourValue2));
		///						parameters.@SupplierID.NotNull;
		///						parameters.@CategoryID.IsNotNull;
		///						parameters.@CategoryID.In(new long[]{1, 3, 5, 36, 38});
		///						parameters.@SupplierID.NotIn(new long[]{1, 4, 12}); ...</c>
		/// </remarks>
		public override TList<Notification> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy,	int start, int pageLength, out int count)
		{
			
			SqlFilterParameterCollection sqlFilterParameters = null; 
			// When parameters is null, an empty collection is used, so the query runs with no
			// filter at all.
			if (parameters==null)
				sqlFilterParameters = new SqlFilterParameterCollection();
			else 
				sqlFilterParameters = parameters.GetParameters();
				SqlDatabase database = new SqlDatabase(_connectionString);
			// The dynamic overload builds its command from the filter set, the order-by text and
			// the paging values. It does not take the useStoredProcedure flag.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Find_Dynamic", typeof(NotificationColumn), sqlFilterParameters, orderBy, start , pageLength);
			foreach(SqlFilterParameter filter in sqlFilterParameters)
			{
				// Each filter becomes one named input parameter. Its name must match the
				// placeholder that the command builder put in the text.
				database.AddInParameter(dbCommand, filter.Name, filter.DbType, filter.GetValue()) ;	
			}					
						
			TList<Notification> rows = new TList<Notification>();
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
				// The dynamic command is built with start and pageLength already applied, so every
				// row it returns is kept. The count falls back to rows.Count when no second result
				// set is returned.
				NotificationProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						// count
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		} // Find method.
		#endregion Find Methods

		#region Get Methods
                
                #region GetAll
		/// <summary>
		///   Gets All rows from the DataSource. 
		///		Using stored procedure 'Operation.Notification_Get_List'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>A <see cref="TList&lt;Notification&gt;"/> instance.</returns>
		public override TList<Notification> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>(); 
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if( reader.NextResult() )
				{
					if ( reader.Read() )
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion GetAll

		#region GetPaged 
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		///		Using stored procedure 'Operation.Notification_GetPaged'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies conditions for filtering results.
		///		<para>Where clause example: <c>VendorID&gt;12 AND CompanyName LIKE 'M%' AND (CompanyName LIKE '%Market%' OR CompanyName LIKE '%Mail%')</c> </para>
		///		<para>Search text within string (use % character): <c>CompanyName LIKE '%MyCompany%'</c> </para>
		///	</param>
		/// <param name="orderBy">Order by expression used to sort results. Eg: <code>VendorID ASC, CompanyName ASC</code></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>A <see cref="TList&lt;Notification&gt;"/> instance.</returns>
		public override TList<Notification> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_GetPaged", _useStoredProcedure);
			// Only inline SQL text is rewritten. A stored procedure call has no command text to
			// change. The PAGE_INDEX token gets an eight-character random suffix on each call, so
			// every run uses a different name for it.
			if(dbCommand.CommandType == System.Data.CommandType.Text && dbCommand.CommandText != null)
				dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0,8));
				
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			// The start argument goes into @PageIndex unchanged. Whether it means a page number or
			// a row offset depends on the procedure or text that receives it.
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>();  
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
				// Paging is done on the server here, so Fill keeps every row it gets back.
				NotificationProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if( reader.NextResult() )
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader!=null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion GetPaged
		
		#region GetBySavedSearchId

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Notification_SavedSearch key.
		///		Using stored procudure 'Operation.Notification_GetBySavedSearchId'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_savedSearchId">Key value we use to get <c>Notification</c> instances.</param> 		
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>Returns a typed collection of <c>Notification</c> instances.</returns>
		public override TList<Notification> GetBySavedSearchId(TransactionManager transactionManager, Nullable<System.Int16> _savedSearchId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_GetBySavedSearchId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@SavedSearchId", DbType.Int16, _savedSearchId);
			
			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetBySavedSearchId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if( reader.NextResult() )
				{
					if ( reader.Read() )
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetBySavedSearchId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion
		#region GetBySentToUserId

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Notification_SentToUser key.
		///		Using stored procudure 'Operation.Notification_GetBySentToUserId'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentToUserId">Key value we use to get <c>Notification</c> instances.</param> 		
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>Returns a typed collection of <c>Notification</c> instances.</returns>
		public override TList<Notification> GetBySentToUserId(TransactionManager transactionManager, Nullable<System.Int16> _sentToUserId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_GetBySentToUserId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@SentToUserId", DbType.Int16, _sentToUserId);
			
			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetBySentToUserId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if( reader.NextResult() )
				{
					if ( reader.Read() )
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetBySentToUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion
		#region GetBySentByUserId

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_Notification_SentByUser key.
		///		Using stored procudure 'Operation.Notification_GetBySentByUserId'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_sentByUserId">Key value we use to get <c>Notification</c> instances.</param> 		
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">Number of rows in the DataSource. This parameter is an output parameter.</param>
		/// <returns>Returns a typed collection of <c>Notification</c> instances.</returns>
		public override TList<Notification> GetBySentByUserId(TransactionManager transactionManager, Nullable<System.Int16> _sentByUserId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_GetBySentByUserId", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@SentByUserId", DbType.Int16, _sentByUserId);
			
			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>();
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetBySentByUserId", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if( reader.NextResult() )
				{
					if ( reader.Read() )
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetBySentByUserId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			return rows;
		}
		
		#endregion


		
		#region GetById

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		///		Using stored procudure 'Operation.Notification_GetById'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of <see cref="Notification"/> class.</returns>
		public override Notification GetById(TransactionManager transactionManager, short _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_GetById", _useStoredProcedure);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, _id);
			
			IDataReader reader = null;
			TList<Notification> rows = new TList<Notification>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NotificationProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if( reader.NextResult() )
				{
					if ( reader.Read() )
						count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				dbCommand = null;
			}

			// More than one row for a primary key is treated as a data error. Zero rows returns
			// null.
			if ( rows.Count == 1 )
				return rows[0];
			
			if(rows.Count == 0)
				return null;
			else
			{
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
			
		}
		
		#endregion
		
		#endregion	
		
		#region BulkInsert

		/// <summary>
		/// 	Bulk inserts <see cref="TList{Notification}"/> instances in the datasource.
		///		Using ADO.NET SqlClient 'SqlBulkCopy'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">An instance of  <see cref="TList{Notification}"/> class.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Notification> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// Only an open TransactionManager makes the bulk copy join its connection and
			// transaction. If the manager is closed, the copy uses its own connection and runs
			// outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				DbConnection dbConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				DbTransaction dbTransaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce check and foreign-key constraints
				// during the copy.
				bulkCopy = new SqlBulkCopy((SqlConnection)dbConnection, SqlBulkCopyOptions.CheckConstraints, (SqlTransaction)dbTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so the copy is allowed six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			// The destination is the schema-qualified table name, like the procedures.
			bulkCopy.DestinationTableName = "[Operation].[Notification]";
			
			DataTable dt = new DataTable();
			
				// Create Column Mapping
			dt.Columns.Add("Id", typeof(short));
			dt.Columns["Id"].AllowDBNull = false;
			dt.Columns.Add("Message", typeof(String));
			dt.Columns["Message"].AllowDBNull = true;
			dt.Columns.Add("IsRead", typeof(Boolean));
			dt.Columns["IsRead"].AllowDBNull = false;
			dt.Columns.Add("IsOpened", typeof(Boolean));
			dt.Columns["IsOpened"].AllowDBNull = false;
			dt.Columns.Add("SentByUserId", typeof(short));
			dt.Columns["SentByUserId"].AllowDBNull = true;
			dt.Columns.Add("SentToUserId", typeof(short));
			dt.Columns["SentToUserId"].AllowDBNull = true;
			dt.Columns.Add("SavedSearchId", typeof(short));
			dt.Columns["SavedSearchId"].AllowDBNull = true;
			dt.Columns.Add("SentOn", typeof(DateTime));
			dt.Columns["SentOn"].AllowDBNull = true;
			dt.Columns.Add("RecievedOn", typeof(DateTime));
			dt.Columns["RecievedOn"].AllowDBNull = true;
			// The source and destination names are the same. The DataTable column names must match
			// the table's column names exactly, including the "RecievedOn" spelling.
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("Message", "Message");
			bulkCopy.ColumnMappings.Add("IsRead", "IsRead");
			bulkCopy.ColumnMappings.Add("IsOpened", "IsOpened");
			bulkCopy.ColumnMappings.Add("SentByUserId", "SentByUserId");
			bulkCopy.ColumnMappings.Add("SentToUserId", "SentToUserId");
			bulkCopy.ColumnMappings.Add("SavedSearchId", "SavedSearchId");
			bulkCopy.ColumnMappings.Add("SentOn", "SentOn");
			bulkCopy.ColumnMappings.Add("RecievedOn", "RecievedOn");
		
			foreach (Notification entity in entities)
			{
				// Only entities in the Added state are copied. Modified, deleted or unchanged
				// entities in the list are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dr = dt.NewRow();
					
					// The Id values from the entities are sent as they are. No new keys are read
					// back from the server.
					dr["Id"] = entity.Id;
					dr["Message"] = entity.Message;
					dr["IsRead"] = entity.IsRead;
					dr["IsOpened"] = entity.IsOpened;
					dr["SentByUserId"] = entity.SentByUserId.HasValue ? (object)entity.SentByUserId : System.DBNull.Value;
					dr["SentToUserId"] = entity.SentToUserId.HasValue ? (object)entity.SentToUserId : System.DBNull.Value;
					dr["SavedSearchId"] = entity.SavedSearchId.HasValue ? (object)entity.SavedSearchId : System.DBNull.Value;
					dr["SentOn"] = entity.SentOn.HasValue ? (object)entity.SentOn : System.DBNull.Value;
					dr["RecievedOn"] = entity.RecievedOn.HasValue ? (object)entity.RecievedOn : System.DBNull.Value;
					
					dt.Rows.Add(dr);
				}
			}
			
			// If the copy throws, AcceptChanges is never reached, and the entities stay in the
			// Added state.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// States are accepted only after the whole copy succeeds, and only for the entities
			// that were sent.
			foreach (Notification entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion		

		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="Notification"/> instance into the datasource.
		///		Using stored procedure 'Operation.Notification_Insert'.
		/// </summary>	
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An instance of  <see cref="Notification"/> class to insert.</param>
		/// <returns>Returns true if operation sucessed, otherwise false.</returns> 
		public override bool Insert(TransactionManager transactionManager, Notification entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Insert", _useStoredProcedure);
			// @Id is output only, with a size of 2 bytes to match Int16. Any Id already set on the
			// entity is ignored and replaced by the value the procedure returns.
			database.AddOutParameter(dbCommand, "@Id", DbType.Int16, 2);
			database.AddInParameter(dbCommand, "@Message", DbType.AnsiString, entity.Message);
			database.AddInParameter(dbCommand, "@IsRead", DbType.Boolean, entity.IsRead);
			database.AddInParameter(dbCommand, "@IsOpened", DbType.Boolean, entity.IsOpened);
			database.AddInParameter(dbCommand, "@SentByUserId", DbType.Int16, entity.SentByUserId.HasValue ? (object)entity.SentByUserId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentToUserId", DbType.Int16, entity.SentToUserId.HasValue ? (object)entity.SentToUserId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SavedSearchId", DbType.Int16, entity.SavedSearchId.HasValue ? (object)entity.SavedSearchId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentOn", DbType.DateTime, entity.SentOn.HasValue ? (object)entity.SentOn : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@RecievedOn", DbType.DateTime, entity.RecievedOn.HasValue ? (object)entity.RecievedOn : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));	
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			object _Id = (object) database.GetParameterValue(dbCommand, "@Id");
			
			
			// This cast needs a non-null Int16. If the procedure leaves @Id as DBNull, the cast
			// throws after the row may already be written.
			entity.Id = (System.Int16)_Id;
			
			// The entity is marked unchanged only after it has its new key. Otherwise it would
			// stay Added and be inserted again on the next save.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			return Convert.ToBoolean(results);
		}//End method.
		#endregion End Insert Methods

		#region Update Methods

		/// <summary>
		/// 	Updates an instance of <see cref="Notification"/> class in the datasource.
		///		Using stored procedure 'Operation.Notification_Update'.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="entity">An instance of  <see cref="Notification"/> class to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, Notification entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Notification_Update", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, entity.Id);
			database.AddInParameter(dbCommand, "@Message", DbType.AnsiString, entity.Message);
			database.AddInParameter(dbCommand, "@IsRead", DbType.Boolean, entity.IsRead);
			database.AddInParameter(dbCommand, "@IsOpened", DbType.Boolean, entity.IsOpened);
			database.AddInParameter(dbCommand, "@SentByUserId", DbType.Int16, entity.SentByUserId.HasValue ? (object)entity.SentByUserId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentToUserId", DbType.Int16, entity.SentToUserId.HasValue ? (object)entity.SentToUserId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SavedSearchId", DbType.Int16, entity.SavedSearchId.HasValue ? (object)entity.SavedSearchId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SentOn", DbType.DateTime, entity.SentOn.HasValue ? (object)entity.SentOn : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@RecievedOn", DbType.DateTime, entity.RecievedOn.HasValue ? (object)entity.RecievedOn : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
 
  			// EntityTracker is static, will not initialize with a Provider instance.
		   if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			} //if
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			// Returns false when no row matched the Id. The entity is still marked unchanged in
			// that case.
			return Convert.ToBoolean(results);
		}//End method.
		#endregion End Update Methods
	}//End Class
} // end namespace
