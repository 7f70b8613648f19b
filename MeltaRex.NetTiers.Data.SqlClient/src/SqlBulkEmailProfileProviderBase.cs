/*
 * Reads and writes BulkEmailProfile rows in SQL Server through Enterprise Library's SqlDatabase,
 * under the provider base class it extends. The single-row and list methods follow one pattern.
 * Each builds a fresh SqlDatabase from the stored connection string and gets a command from
 * StoredProcedureProvider by an "Operation.BulkEmailProfile_*" name. It adds parameters, raises
 * OnDataRequesting, and runs the command through Utility on the TransactionManager when one is
 * given, otherwise on the database. Then it raises OnDataRequested. Read methods fill a TList and
 * then look for a second result set holding a total count; write methods call AcceptChanges on the
 * entity. BulkInsert instead streams Added entities through SqlBulkCopy. The connection string and
 * stored-procedure flag are shared state that must be set before any of these calls.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="BulkEmailProfileProviderBase"/> implementation.
	/// It exposes specific methods for used with SqlClient.
	/// </summary>
	public abstract class SqlBulkEmailProfileProviderBase : BulkEmailProfileProviderBase
	{
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlBulkEmailProfileProviderBase"/> class.
		/// </summary>
		public SqlBulkEmailProfileProviderBase() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlBulkEmailProfileProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string to the database.</param>
		/// <param name="useStoredProcedure">A boolean value that indicates if we should use stored procedures or embedded queries.</param>
		/// <param name="providerInvariantName">Name of the invariant provider use by the DbProviderFactory.</param>
		public SqlBulkEmailProfileProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Only this constructor fills the configuration; the parameterless one leaves the
			// connection string null, so ConnectionString must be assigned before any data method
			// runs.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

		#region configInfo properties
		
		/// <summary>
		/// Read by every data method to build its SqlDatabase, and by BulkInsert when no open
		/// transaction is supplied.
		/// </summary>
		string _connectionString = null;
		
		/// <summary>
		/// Get or sets the ConnectionString
		/// </summary>
		public string ConnectionString 
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		
		/// <summary>
		/// Passed to GetCommandWrapper by every method except the filter-collection Find, choosing
		/// between a stored procedure and an embedded query under the same name.
		/// </summary>
		bool _useStoredProcedure = false;
		
		/// <summary>
		/// Get or sets the UseStoredProcedure
		/// </summary>
		public bool UseStoredProcedure 
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		
		string _providerInvariantName = null;
		
		/// <summary>
		/// Get or sets the ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
				#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <c>System.Int16</c> instance.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _id)
		{
			// A new SqlDatabase is built per call, so no connection object is kept between calls
			// on this provider.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// The command is looked up by name; whether it is a stored procedure or embedded text
			// depends on the UseStoredProcedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, _id);

			// Listeners are notified before execution, so they see the command with its @Id
			// parameter already set.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			// get the return value
			int retVal = 0;
			
			// With a transaction manager the delete runs inside that transaction; otherwise it
			// runs on its own connection from the database object.
			if (transactionManager != null)
			{
				retVal = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			}
			else
			{
				retVal = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Builds the same type-plus-key string the entity locator uses, so a tracked
			// BulkEmailProfile with this Id stops being handed out after its row is gone.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(BulkEmailProfile), _id);
				EntityManager.StopTracking(key);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			
			// Any nonzero row count gives true: one deleted row returns true, zero rows returns
			// false.
			return Convert.ToBoolean(retVal);
		}

	
		#endregion
		
		
		#region Find Methods
		
		/// <summary> 
		/// Gets a TList of rows from the DataSource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records that match the search.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override TList<BulkEmailProfile> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count stays -1 when the early return below is taken or when no count result set
			// comes back.
			count = -1;
			// A clause containing any semicolon returns an empty list without touching the
			// database; a null clause throws here, because IndexOf is called on it.
			if (whereClause.IndexOf(";") > -1) return new TList<BulkEmailProfile>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Find", _useStoredProcedure);
			
			// The OR test is case-sensitive and needs spaces on both sides, so "a or b" in lower
			// case is not seen as an OR search.
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			// Every filter parameter is declared with DBNull first, so the command always carries
			// the full set; the loop below only overwrites those named in the clause.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);		
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseGmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Host", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Port", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseSsl", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseWindowsAuth", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseCustomAuth", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CustomAuthUsername", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CustomAuthPassword", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsSendersEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForSendersEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SendersEmail", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForRecipientEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@RecipientEmail", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UsePropertyForReciptentEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ReciptentEmailTypeId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseExternalDatasourceForReciptentEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IncludeCc", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsCcEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForCcEmail", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CcEmail", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ExternalDatasourceName", DbType.AnsiString, DBNull.Value);
			
			// Only upper-case " AND " and " OR " act as separators. For example, "Name = 'x' AND
			// Port=25" becomes "Name = 'x'|Port=25" and then two items.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing happens after splitting and applies to values too, so "Host='Mail'"
			// sends "mail" as the @Host value.
			string[] items = whereClause.ToLower().Split('|');
			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };
			
			// Every item must match a known column, or an ArgumentException is thrown. An empty
			// clause still yields one empty item, so it throws rather than returning all rows.
			foreach(string item in items)
			{
				// A column name must be followed by a space or '=', so "id" never matches
				// "includecc". Each Remove count equals the length of the column name being
				// stripped.
				if ((item.Trim().StartsWith("id ")) || (item.Trim().StartsWith("id=")))
				{
					// Trace for "id = '5'": Remove(0,2) gives " = '5'", then Trim gives "= '5'",
					// TrimStart('=') gives " '5'", Trim gives "'5'", and trimming quotes gives
					// "5". The string is then given to the Int16 parameter.
					database.SetParameterValue(commandWrapper, "@Id", item.Trim().Remove(0,2).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("name ")) || (item.Trim().StartsWith("name=")))
				{
					database.SetParameterValue(commandWrapper, "@Name", item.Trim().Remove(0,4).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("usegmail ")) || (item.Trim().StartsWith("usegmail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseGmail", item.Trim().Remove(0,8).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("host ")) || (item.Trim().StartsWith("host=")))
				{
					database.SetParameterValue(commandWrapper, "@Host", item.Trim().Remove(0,4).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("port ")) || (item.Trim().StartsWith("port=")))
				{
					database.SetParameterValue(commandWrapper, "@Port", item.Trim().Remove(0,4).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("usessl ")) || (item.Trim().StartsWith("usessl=")))
				{
					database.SetParameterValue(commandWrapper, "@UseSsl", item.Trim().Remove(0,6).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("usewindowsauth ")) || (item.Trim().StartsWith("usewindowsauth=")))
				{
					database.SetParameterValue(commandWrapper, "@UseWindowsAuth", item.Trim().Remove(0,14).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("usecustomauth ")) || (item.Trim().StartsWith("usecustomauth=")))
				{
					database.SetParameterValue(commandWrapper, "@UseCustomAuth", item.Trim().Remove(0,13).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("customauthusername ")) || (item.Trim().StartsWith("customauthusername=")))
				{
					database.SetParameterValue(commandWrapper, "@CustomAuthUsername", item.Trim().Remove(0,18).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("customauthpassword ")) || (item.Trim().StartsWith("customauthpassword=")))
				{
					database.SetParameterValue(commandWrapper, "@CustomAuthPassword", item.Trim().Remove(0,18).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useloggedinuserassendersemail ")) || (item.Trim().StartsWith("useloggedinuserassendersemail=")))
				{
					// The count 29 is the length of "useloggedinuserassendersemail"; a renamed
					// column needs both its prefix strings and this count changed together.
					database.SetParameterValue(commandWrapper, "@UseLoggedInUserAsSendersEmail", item.Trim().Remove(0,29).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useemailforsendersemail ")) || (item.Trim().StartsWith("useemailforsendersemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseEmailForSendersEmail", item.Trim().Remove(0,23).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("sendersemail ")) || (item.Trim().StartsWith("sendersemail=")))
				{
					database.SetParameterValue(commandWrapper, "@SendersEmail", item.Trim().Remove(0,12).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useemailforrecipientemail ")) || (item.Trim().StartsWith("useemailforrecipientemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseEmailForRecipientEmail", item.Trim().Remove(0,25).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("recipientemail ")) || (item.Trim().StartsWith("recipientemail=")))
				{
					database.SetParameterValue(commandWrapper, "@RecipientEmail", item.Trim().Remove(0,14).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("usepropertyforreciptentemail ")) || (item.Trim().StartsWith("usepropertyforreciptentemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UsePropertyForReciptentEmail", item.Trim().Remove(0,28).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("reciptentemailtypeid ")) || (item.Trim().StartsWith("reciptentemailtypeid=")))
				{
					database.SetParameterValue(commandWrapper, "@ReciptentEmailTypeId", item.Trim().Remove(0,20).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useexternaldatasourceforreciptentemail ")) || (item.Trim().StartsWith("useexternaldatasourceforreciptentemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseExternalDatasourceForReciptentEmail", item.Trim().Remove(0,38).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("includecc ")) || (item.Trim().StartsWith("includecc=")))
				{
					database.SetParameterValue(commandWrapper, "@IncludeCc", item.Trim().Remove(0,9).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useloggedinuserasccemail ")) || (item.Trim().StartsWith("useloggedinuserasccemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseLoggedInUserAsCcEmail", item.Trim().Remove(0,24).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("useemailforccemail ")) || (item.Trim().StartsWith("useemailforccemail=")))
				{
					database.SetParameterValue(commandWrapper, "@UseEmailForCcEmail", item.Trim().Remove(0,18).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("ccemail ")) || (item.Trim().StartsWith("ccemail=")))
				{
					database.SetParameterValue(commandWrapper, "@CcEmail", item.Trim().Remove(0,7).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else if ((item.Trim().StartsWith("externaldatasourcename ")) || (item.Trim().StartsWith("externaldatasourcename=")))
				{
					database.SetParameterValue(commandWrapper, "@ExternalDatasourceName", item.Trim().Remove(0,22).Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			
			// Starts as null so the finally block closes the reader only if execution got as far
			// as opening one.
			IDataReader reader = null;
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			try
			{	
				// The result list is passed to listeners before it is filled, so OnDataRequested
				// handlers later see the same list instance with its rows in it.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
							
				// Fill receives the paging bounds. A following result set, when present, carries
				// the total match count in its first column and replaces the -1.
				Fill(reader, tmp, start, pageLength);
				
				// get row count
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));

			}			
			finally
			{
				// The reader is closed even when execution or Fill throws; clearing commandWrapper
				// only drops the local reference.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}			

			return tmp;
		}
		
		/// <summary> 
		/// Gets a TList of rows from the DataSource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records that match the search.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override TList<BulkEmailProfile> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			// A null collection becomes an empty one, so the command is built with no filters and
			// returns every row subject to paging.
			if (parameters == null) sqlParams = new SqlFilterParameterCollection(); else sqlParams = parameters.GetParameters();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds the command from the column enum type, filters, order and
			// paging. It does not consult the UseStoredProcedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Find_Dynamic", typeof(BulkEmailProfileColumn), sqlParams, orderBy, start , pageLength);
			
			// create the parameters
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter sqlParam = sqlParams[i];
				// Each filter becomes an input parameter under its own name, type and value, in
				// collection order.
				database.AddInParameter(commandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}
			
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging was already handed to the command builder, so every row returned is read:
				// 2147483647 is int.MaxValue.
				Fill(reader, tmp, 0, 2147483647);
				// Count defaults to the number of rows read, and the second result set overrides
				// it when present. If execution throws, count is never assigned, but the exception
				// propagates anyway.
				count = tmp.Count;
				
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
					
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
		
		#region GetAll Methods
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records in the DataSource.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override TList<BulkEmailProfile> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Takes no parameters; the whole table comes back and paging is left to Fill.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Unlike the dynamic Find, count is -1 rather than the row count when no count
				// result set follows.
				Fill(reader, tmp, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
					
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

		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records that match the search.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override TList<BulkEmailProfile> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_GetPaged", _useStoredProcedure);
			
			// Only embedded text commands are rewritten. Every occurrence of the page-index token
			// gets the same 8 hex characters from one new Guid, so names stay consistent within a
			// call and differ between calls.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Kludge to remove the "Page_Index" from the Sql clause if it exists
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}
			
			// The where and order clauses go to the server as string parameters, and start is sent
			// as @PageIndex with pageLength as @PageSize.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			try
			{	
			// Raised before execution, with the still-empty list, like the other read methods.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The server already returned only the requested page, so all of its rows are read
				// here.
				Fill(reader, tmp, 0, int.MaxValue);
				// Without a count result set, count falls back to the rows on this page, not the
				// total.
				count = tmp.Count;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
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
			return tmp;
		}
		#endregion
		
		#region GetById Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlTable() attribute value  of the  field IX_BulkEmailProfile index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"> A <c>System.Int16</c> instance.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records that match the search.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override BulkEmailProfile GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count)
		{
			// Looks up by the Int16 key, returning at most one entity despite the paging
			// arguments.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, _id);

			IDataReader reader = null;
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill still honours start and pageLength, so a start past zero or a zero page
				// length can yield no row and thus a null result.
				Fill(reader, tmp, start, pageLength);
                // Count is -1 unless the command returns a second result set with a total.
                count = -1;
                
                if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmp));				
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// Exactly one row returns that entity, and no rows returns null. More than one row
			// read throws DataException rather than picking one.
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
		
		#region GetByName Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlTable() attribute value  of the  field UQ_BulkEmailProfile_Name unique index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name"> A <c>System.String</c> instance.</param>
		/// <param name="start">Gets or sets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets or sets number of rows to return.</param>
		/// <param name="count">Gets the total number of records that match the search.</param>
		/// <returns>A TList of <see cref="BulkEmailProfile"/> class.</returns>
		public override BulkEmailProfile GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count)
		{
			// Same pattern as GetById, but keyed on the Name column.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_GetByName", _useStoredProcedure);
			// The name is sent as AnsiString, matching the type used for Name in Find, Insert and
			// Update.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, _name);

			IDataReader reader = null;
			TList<BulkEmailProfile> tmp = new TList<BulkEmailProfile>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// As in GetById, the paging arguments limit which rows reach the uniqueness check
				// below.
				Fill(reader, tmp, start, pageLength);
                count = -1;
                
                if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByName", tmp));				
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// One row gives the entity, none gives null, and more than one read throws
			// DataException.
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
		
		#region _bulk Seven Methods
		/// <summary>
		/// Quickly performs bulk insert of all entities in the <see cref="TList{T}"/> instance into the corresponding table in the database
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList{T}"/> object containing the entities to insert into the datasource.</param>
		/// <remarks>All entity properties are inserted.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<BulkEmailProfile> entities)
		{
			// SqlBulkCopy sends rows straight to the table instead of calling an insert command
			// for each entity.
			SqlBulkCopy bulkcopy = null;	
			
			// The copy joins the caller's transaction only if the manager is non-null and open; a
			// non-null but closed manager makes the copy run on its own connection from the
			// connection string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints has the server enforce table constraints during the copy; the
				// transaction's connection and transaction are both passed so the rows commit or
				// roll back with it.
				bulkcopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);		
			}
			else
			{
				bulkcopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Allows the copy 360 seconds before it times out.
			bulkcopy.BulkCopyTimeout = 360;
			// Targets the table through its bracketed schema-qualified name.
			bulkcopy.DestinationTableName = "[Operation].[BulkEmailProfile]";
			DataTable dt = new DataTable();

			// define columns of data table
			DataColumn dc;
			// Id is the only column declared non-nullable and, unlike Insert, is copied from the
			// entity rather than returned by the database.
			dc = dt.Columns.Add("Id", typeof(System.Int16));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("Name", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseGmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("Host", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("Port", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseSsl", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseWindowsAuth", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseCustomAuth", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("CustomAuthUsername", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("CustomAuthPassword", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseLoggedInUserAsSendersEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseEmailForSendersEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("SendersEmail", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseEmailForRecipientEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("RecipientEmail", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UsePropertyForReciptentEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("ReciptentEmailTypeId", typeof(System.Int16));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseExternalDatasourceForReciptentEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("IncludeCc", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseLoggedInUserAsCcEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("UseEmailForCcEmail", typeof(System.Boolean));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("CcEmail", typeof(System.String));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("ExternalDatasourceName", typeof(System.String));
			dc.AllowDBNull = true;
			
			// Each DataTable column is mapped to the table column of the same name, so the copy
			// depends on names rather than column order.
			bulkcopy.ColumnMappings.Add("Id", "Id");
			bulkcopy.ColumnMappings.Add("Name", "Name");
			bulkcopy.ColumnMappings.Add("UseGmail", "UseGmail");
			bulkcopy.ColumnMappings.Add("Host", "Host");
			bulkcopy.ColumnMappings.Add("Port", "Port");
			bulkcopy.ColumnMappings.Add("UseSsl", "UseSsl");
			bulkcopy.ColumnMappings.Add("UseWindowsAuth", "UseWindowsAuth");
			bulkcopy.ColumnMappings.Add("UseCustomAuth", "UseCustomAuth");
			bulkcopy.ColumnMappings.Add("CustomAuthUsername", "CustomAuthUsername");
			bulkcopy.ColumnMappings.Add("CustomAuthPassword", "CustomAuthPassword");
			bulkcopy.ColumnMappings.Add("UseLoggedInUserAsSendersEmail", "UseLoggedInUserAsSendersEmail");
			bulkcopy.ColumnMappings.Add("UseEmailForSendersEmail", "UseEmailForSendersEmail");
			bulkcopy.ColumnMappings.Add("SendersEmail", "SendersEmail");
			bulkcopy.ColumnMappings.Add("UseEmailForRecipientEmail", "UseEmailForRecipientEmail");
			bulkcopy.ColumnMappings.Add("RecipientEmail", "RecipientEmail");
			bulkcopy.ColumnMappings.Add("UsePropertyForReciptentEmail", "UsePropertyForReciptentEmail");
			bulkcopy.ColumnMappings.Add("ReciptentEmailTypeId", "ReciptentEmailTypeId");
			bulkcopy.ColumnMappings.Add("UseExternalDatasourceForReciptentEmail", "UseExternalDatasourceForReciptentEmail");
			bulkcopy.ColumnMappings.Add("IncludeCc", "IncludeCc");
			bulkcopy.ColumnMappings.Add("UseLoggedInUserAsCcEmail", "UseLoggedInUserAsCcEmail");
			bulkcopy.ColumnMappings.Add("UseEmailForCcEmail", "UseEmailForCcEmail");
			bulkcopy.ColumnMappings.Add("CcEmail", "CcEmail");
			bulkcopy.ColumnMappings.Add("ExternalDatasourceName", "ExternalDatasourceName");

			foreach(BulkEmailProfile entity in entities)
			{
				// Only entities in the Added state are copied; if none are Added, an empty table
				// is written.
				if (entity.EntityState != EntityState.Added) continue;
				DataRow dr = dt.NewRow();
				dr["Id"] = entity.Id;
				dr["Name"] = entity.Name;
				// Nullable values without a value become DBNull, and those with a value are boxed.
				dr["UseGmail"] = entity.UseGmail.HasValue ? (object)entity.UseGmail : DBNull.Value;
				dr["Host"] = entity.Host;
				dr["Port"] = entity.Port;
				dr["UseSsl"] = entity.UseSsl.HasValue ? (object)entity.UseSsl : DBNull.Value;
				dr["UseWindowsAuth"] = entity.UseWindowsAuth.HasValue ? (object)entity.UseWindowsAuth : DBNull.Value;
				dr["UseCustomAuth"] = entity.UseCustomAuth.HasValue ? (object)entity.UseCustomAuth : DBNull.Value;
				dr["CustomAuthUsername"] = entity.CustomAuthUsername;
				dr["CustomAuthPassword"] = entity.CustomAuthPassword;
				dr["UseLoggedInUserAsSendersEmail"] = entity.UseLoggedInUserAsSendersEmail.HasValue ? (object)entity.UseLoggedInUserAsSendersEmail : DBNull.Value;
				dr["UseEmailForSendersEmail"] = entity.UseEmailForSendersEmail.HasValue ? (object)entity.UseEmailForSendersEmail : DBNull.Value;
				dr["SendersEmail"] = entity.SendersEmail;
				dr["UseEmailForRecipientEmail"] = entity.UseEmailForRecipientEmail.HasValue ? (object)entity.UseEmailForRecipientEmail : DBNull.Value;
				dr["RecipientEmail"] = entity.RecipientEmail;
				dr["UsePropertyForReciptentEmail"] = entity.UsePropertyForReciptentEmail.HasValue ? (object)entity.UsePropertyForReciptentEmail : DBNull.Value;
				dr["ReciptentEmailTypeId"] = entity.ReciptentEmailTypeId.HasValue ? (object)entity.ReciptentEmailTypeId : DBNull.Value;
				dr["UseExternalDatasourceForReciptentEmail"] = entity.UseExternalDatasourceForReciptentEmail.HasValue ? (object)entity.UseExternalDatasourceForReciptentEmail : DBNull.Value;
				dr["IncludeCc"] = entity.IncludeCc.HasValue ? (object)entity.IncludeCc : DBNull.Value;
				dr["UseLoggedInUserAsCcEmail"] = entity.UseLoggedInUserAsCcEmail.HasValue ? (object)entity.UseLoggedInUserAsCcEmail : DBNull.Value;
				dr["UseEmailForCcEmail"] = entity.UseEmailForCcEmail.HasValue ? (object)entity.UseEmailForCcEmail : DBNull.Value;
				dr["CcEmail"] = entity.CcEmail;
				dr["ExternalDatasourceName"] = entity.ExternalDatasourceName;
				// Rows are collected in memory and sent in one WriteToServer call below.
				dt.Rows.Add(dr);
			}
						
			try
			{
				// The whole DataTable is written in one call; a failure here stops before the
				// AcceptChanges loop.
				bulkcopy.WriteToServer(dt);
			}
			finally
			{
				// Close runs whether or not the write succeeded, releasing the bulk-copy object.
				bulkcopy.Close();
			}
			
			foreach(BulkEmailProfile entity in entities)
			{
 				// The same Added filter as the copy loop, so exactly the copied entities are
 				// marked unchanged.
 				if (entity.EntityState != EntityState.Added) continue;
				// Runs only after a successful write; if WriteToServer throws, entities keep their
				// Added state.
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="BulkEmailProfile"/> instance into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BulkEmailProfile"/> instance.</param>
		/// <remarks>After inserting into the datasource, the <see cref="BulkEmailProfile"/> instance is
		/// updated with the auto-generated values from the database(columns with Identity/AutoNumber, columns bound
		/// to database triggers and columns with default values).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Insert a record into the 'BulkEmailProfile' table.</remarks>
		public override bool Insert(TransactionManager transactionManager, BulkEmailProfile entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Insert", _useStoredProcedure);

			// Id is an output parameter of 2 bytes (Int16), filled in by the insert command rather
			// than taken from the entity.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int16, 2);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			// Nullable booleans and the nullable type id go in as DBNull when empty; string
			// columns are passed as they are.
			database.AddInParameter(commandWrapper, "@UseGmail", DbType.Boolean, entity.UseGmail.HasValue ? (object)entity.UseGmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Host", DbType.AnsiString, entity.Host);
			database.AddInParameter(commandWrapper, "@Port", DbType.AnsiString, entity.Port);
			database.AddInParameter(commandWrapper, "@UseSsl", DbType.Boolean, entity.UseSsl.HasValue ? (object)entity.UseSsl : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseWindowsAuth", DbType.Boolean, entity.UseWindowsAuth.HasValue ? (object)entity.UseWindowsAuth : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseCustomAuth", DbType.Boolean, entity.UseCustomAuth.HasValue ? (object)entity.UseCustomAuth : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CustomAuthUsername", DbType.AnsiString, entity.CustomAuthUsername);
			database.AddInParameter(commandWrapper, "@CustomAuthPassword", DbType.AnsiString, entity.CustomAuthPassword);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsSendersEmail", DbType.Boolean, entity.UseLoggedInUserAsSendersEmail.HasValue ? (object)entity.UseLoggedInUserAsSendersEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForSendersEmail", DbType.Boolean, entity.UseEmailForSendersEmail.HasValue ? (object)entity.UseEmailForSendersEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SendersEmail", DbType.AnsiString, entity.SendersEmail);
			database.AddInParameter(commandWrapper, "@UseEmailForRecipientEmail", DbType.Boolean, entity.UseEmailForRecipientEmail.HasValue ? (object)entity.UseEmailForRecipientEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RecipientEmail", DbType.AnsiString, entity.RecipientEmail);
			database.AddInParameter(commandWrapper, "@UsePropertyForReciptentEmail", DbType.Boolean, entity.UsePropertyForReciptentEmail.HasValue ? (object)entity.UsePropertyForReciptentEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ReciptentEmailTypeId", DbType.Int16, entity.ReciptentEmailTypeId.HasValue ? (object)entity.ReciptentEmailTypeId : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseExternalDatasourceForReciptentEmail", DbType.Boolean, entity.UseExternalDatasourceForReciptentEmail.HasValue ? (object)entity.UseExternalDatasourceForReciptentEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IncludeCc", DbType.Boolean, entity.IncludeCc.HasValue ? (object)entity.IncludeCc : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsCcEmail", DbType.Boolean, entity.UseLoggedInUserAsCcEmail.HasValue ? (object)entity.UseLoggedInUserAsCcEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForCcEmail", DbType.Boolean, entity.UseEmailForCcEmail.HasValue ? (object)entity.UseEmailForCcEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CcEmail", DbType.AnsiString, entity.CcEmail);
			database.AddInParameter(commandWrapper, "@ExternalDatasourceName", DbType.AnsiString, entity.ExternalDatasourceName);

			int results = 0;
			// Listeners see the fully built command and the entity before execution.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				// Inside a transaction the insert commits or rolls back with it; otherwise it runs
				// on its own connection.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// The output value is read after execution; if the command leaves it as DBNull, the
			// Int16 cast on the next line throws.
			object _Id = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (System.Int16)_Id;
			
			// Called after the new Id is copied in, so the entity leaves the Added state with its
			// database key set.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			
			// True when at least one row was reported as affected.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
   
		/// <summary>
		/// Updates the values of the specified <see cref="BulkEmailProfile"/> instance into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BulkEmailProfile"/> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Update a record in the 'BulkEmailProfile' table.</remarks>
		public override bool Update(TransactionManager transactionManager, BulkEmailProfile entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailProfile_Update", _useStoredProcedure);
			// Id selects the row, and every other column is sent from the entity, so all columns
			// are overwritten, not only the changed ones.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int16, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@UseGmail", DbType.Boolean, entity.UseGmail.HasValue ? (object)entity.UseGmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Host", DbType.AnsiString, entity.Host);
			database.AddInParameter(commandWrapper, "@Port", DbType.AnsiString, entity.Port);
			database.AddInParameter(commandWrapper, "@UseSsl", DbType.Boolean, entity.UseSsl.HasValue ? (object)entity.UseSsl : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseWindowsAuth", DbType.Boolean, entity.UseWindowsAuth.HasValue ? (object)entity.UseWindowsAuth : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseCustomAuth", DbType.Boolean, entity.UseCustomAuth.HasValue ? (object)entity.UseCustomAuth : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CustomAuthUsername", DbType.AnsiString, entity.CustomAuthUsername);
			database.AddInParameter(commandWrapper, "@CustomAuthPassword", DbType.AnsiString, entity.CustomAuthPassword);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsSendersEmail", DbType.Boolean, entity.UseLoggedInUserAsSendersEmail.HasValue ? (object)entity.UseLoggedInUserAsSendersEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForSendersEmail", DbType.Boolean, entity.UseEmailForSendersEmail.HasValue ? (object)entity.UseEmailForSendersEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SendersEmail", DbType.AnsiString, entity.SendersEmail);
			database.AddInParameter(commandWrapper, "@UseEmailForRecipientEmail", DbType.Boolean, entity.UseEmailForRecipientEmail.HasValue ? (object)entity.UseEmailForRecipientEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RecipientEmail", DbType.AnsiString, entity.RecipientEmail);
			database.AddInParameter(commandWrapper, "@UsePropertyForReciptentEmail", DbType.Boolean, entity.UsePropertyForReciptentEmail.HasValue ? (object)entity.UsePropertyForReciptentEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ReciptentEmailTypeId", DbType.Int16, entity.ReciptentEmailTypeId.HasValue ? (object)entity.ReciptentEmailTypeId : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseExternalDatasourceForReciptentEmail", DbType.Boolean, entity.UseExternalDatasourceForReciptentEmail.HasValue ? (object)entity.UseExternalDatasourceForReciptentEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IncludeCc", DbType.Boolean, entity.IncludeCc.HasValue ? (object)entity.IncludeCc : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseLoggedInUserAsCcEmail", DbType.Boolean, entity.UseLoggedInUserAsCcEmail.HasValue ? (object)entity.UseLoggedInUserAsCcEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UseEmailForCcEmail", DbType.Boolean, entity.UseEmailForCcEmail.HasValue ? (object)entity.UseEmailForCcEmail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CcEmail", DbType.AnsiString, entity.CcEmail);
			database.AddInParameter(commandWrapper, "@ExternalDatasourceName", DbType.AnsiString, entity.ExternalDatasourceName);

			int results = 0;
			// Raised with the entity before execution, mirroring Insert.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stops tracking by the entity's own key, so later lookups do not return the cached
			// instance from before the update.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// AcceptChanges runs whatever the affected row count; the returned boolean is the only
			// sign that no row matched the Id.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// Zero affected rows returns false, and any other count returns true.
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
