using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#region NetTiersProvider

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// An useful base class for SQL Server provider.
	///</summary>
	public abstract class SqlSearchProviderBase: SearchProviderBase
	{
		#region Standard members
		/// <summary>
		/// Connection string属性
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// UseStoredProcedure属性
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// ProviderInvariantName属性
		/// </summary>
		private string _providerInvariantName;

		#region Constructors
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SqlSearchProviderBase() : base(){}
		/// <summary>
		/// ctor
		/// </summary>
		public SqlSearchProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		#region Properties
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// もし、元になっているデータベースがストアドプロシージャをサポートしている場合は PowerTier プロバイダはそれらを使用することができます。
		/// UseStoredProcedure属性に関する情報を取得または設定します。
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}

		/// <summary>
		/// プロバイダ名属性に関する情報を取得または設定します。
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		#endregion

		#endregion
		
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_searchId">Key field of the Search table.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, short _searchId)
		{			
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@SearchId", DbType.Int16, _searchId);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped only after the delete command has run, so a failed delete leaves
			// the cached entity in place.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string deleteKey = EntityLocator.ConstructKeyFromPkItems(typeof(Search), _searchId)
			;
				EntityManager.StopTracking(deleteKey);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			
			// The result is true when at least one row was affected; zero rows, as for a missing
			// key, gives false rather than an error.
			return Convert.ToBoolean(results);
			
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Gets a collection of <see cref="Search"/> objects using a where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> that contains the WHERE clause (without the 'WHERE' keyword).</param>
		/// <param name="start">The index of the first row to return.</param>
		/// <param name="pageLength">The number of rows to return in the resultset.</param>
		/// <param name="count">If not NULL, returns the total number of entities.</param>
		/// <returns>Returns a typed collection of Search objects.</returns>
		/// <remarks>The start is a zero based index.</remarks>
		public override TList<Search> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon is not run at all; the caller gets an empty
			// list and count stays -1, with no error raised.
			if ( whereClause.IndexOf(";") > -1 ) return new TList<Search>();
			
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// The OR mode is all-or-nothing: one " OR " anywhere switches the procedure to OR
			// across every supplied value, so mixed AND/OR clauses are not expressed faithfully.
			// The check uses > 0, so an " OR " at index 0 does not count.
			if ( whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so that columns not named in the where
			// clause stay unset; only the conditions parsed below overwrite them.
			database.AddInParameter(commandWrapper, "@SearchId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchDisplayName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchSummary", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchDataXmlText", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchColumnsXmlText", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchSortColumnId", DbType.Int16, 
				DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchSortOrder", DbType.Byte, 
				DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsShared", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsMenuButton", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsFavourite", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ordering", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CreatedOn", DbType.DateTime, DBNull.Value);
			
			// Conditions are split on " AND " and " OR " only in upper case, before lowering; a
			// lower-case "and" stays inside one condition and that condition then fails to match
			// or carries the rest of the text as its value.
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ", "|");
			// Lower-casing applies to the values as well as the column names, so string
			// comparisons on display name, summary or XML text are sent in lower case.
			string[] conditions = whereClause.ToLower().Split('|');
			char[] equal = { '=' };
			char[] quote = { '\'' };
			
			foreach(string condition in conditions)
			{
				// Each prefix test accepts either a space or '=' after the name, so "search_id=5"
				// and "search_id = '5'" both match, but "search_idx=5" does not.
				if (condition.Trim().StartsWith("search_id ") || condition.Trim().StartsWith("search_id="))
				{
					// The count passed to Remove must equal the column name length (search_id is 9
					// characters); renaming a column without changing this number leaves stray
					// characters in the value. Only the leading '=' is stripped, so operators such
					// as "<" or "like" are not supported and end up inside the value.
					database.SetParameterValue(commandWrapper, "@SearchId", condition.Trim().Remove(0, 9).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("user_id_creator ") || condition.Trim().StartsWith("user_id_creator="))
				{
					database.SetParameterValue(commandWrapper, "@UserIdCreator", condition.Trim().Remove(0, 15).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_display_name ") || condition.Trim().StartsWith("search_display_name="))
				{
					database.SetParameterValue(commandWrapper, "@SearchDisplayName", condition.Trim().Remove(0, 19).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_summary ") || condition.Trim().StartsWith("search_summary="))
				{
					database.SetParameterValue(commandWrapper, "@SearchSummary", condition.Trim().Remove(0, 14).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_data_xml_text ") || condition.Trim().StartsWith("search_data_xml_text="))
				{
					database.SetParameterValue(commandWrapper, "@SearchDataXmlText", condition.Trim().Remove(0, 20).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_columns_xml_text ") || condition.Trim().StartsWith("search_columns_xml_text="))
				{
					database.SetParameterValue(commandWrapper, "@SearchColumnsXmlText", condition.Trim().Remove(0, 23).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_sort_column_id ") || condition.Trim().StartsWith("search_sort_column_id="))
				{
					database.SetParameterValue(commandWrapper, "@SearchSortColumnId", condition.Trim().Remove(0, 21).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("search_sort_order ") || condition.Trim().StartsWith("search_sort_order="))
				{
					database.SetParameterValue(commandWrapper, "@SearchSortOrder", condition.Trim().Remove(0, 17).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("isshared ") || condition.Trim().StartsWith("isshared="))
				{
					database.SetParameterValue(commandWrapper, "@IsShared", condition.Trim().Remove(0, 8).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("ismenubutton ") || condition.Trim().StartsWith("ismenubutton="))
				{
					database.SetParameterValue(commandWrapper, "@IsMenuButton", condition.Trim().Remove(0, 12).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("isfavourite ") || condition.Trim().StartsWith("isfavourite="))
				{
					database.SetParameterValue(commandWrapper, "@IsFavourite", condition.Trim().Remove(0, 11).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("ordering ") || condition.Trim().StartsWith("ordering="))
				{
					database.SetParameterValue(commandWrapper, "@Ordering", condition.Trim().Remove(0, 8).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				if (condition.Trim().StartsWith("createdon ") || condition.Trim().StartsWith("createdon="))
				{
					// The value is passed as a string into a DateTime parameter, so its format
					// must be one the provider can convert; a bad date fails at execution, not
					// here.
					database.SetParameterValue(commandWrapper, "@CreatedOn", condition.Trim().Remove(0, 9).Trim().TrimStart(equal).Trim().Trim( quote ));
					continue;
				}
				
				// Any condition that names no known column, including an empty fragment from a
				// blank where clause, aborts the whole call rather than being ignored.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
			}			
			

			
			IDataReader reader = null;
			TList<Search> tmp = new TList<Search>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging is applied client-side by Fill using start and pageLength over the full
				// result set the procedure returns.
				Fill(reader, tmp, start, pageLength);
				// A second result set, when present, carries the total row count; otherwise count
				// stays at the -1 set above.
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

		/// <summary>
		/// Gets a collection of <see cref="Search"/> objects using a where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameters"/> object.</param>
		/// <param name="orderBy">A <see cref="String"/> that contains the ORDER BY clause (or null/empty for the default order).</param>
		/// <param name="start">The index of the first row to return.</param>
		/// <param name="pageLength">The number of rows to return in the resultset.</param>
		/// <param name="count">If not null, returns the total number of rows.</param>
		/// <remarks>The start is a zero based index.</remarks>
		/// <returns>Returns a typed collection of Search objects.</returns>
		public override TList<Search> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			// A null filter collection is treated as no filters, so all rows are returned.
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload builds a dynamic query and passes start and pageLength to the command,
			// so paging happens on the server and Fill below reads every row returned.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Find_Dynamic", typeof(SearchColumn), sqlParams, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter p = sqlParams[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
			TList<Search> tmp = new TList<Search>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, 0, int.MaxValue);
				
				// Without a total-count result set, count falls back to the number of rows on this
				// page rather than the full total.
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
		
		#region Get By Foreign Key Functions

		#endregion
		
		#region Paged methods

		#region GetAll
		
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>The start is a zero based index.</remarks>
		/// <returns>Returns a TList&lt;Search&gt; class.</returns>		
		public override TList<Search> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<Search> tmp = new TList<Search>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, tmp, start, pageLength);
				
				// reads the resultset and sets the count variable to total result count if available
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

		#region GetPaged
	
		/// <summary>
		/// Gets a page of data from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> that contains the WHERE clause.</param>
		/// <param name="orderBy">A <see cref="String"/> that contains the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a TList&lt;Search&gt; class.</returns>
		public override TList<Search> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For text commands the page-index token is given a random 8-character suffix so
				// that each call uses a distinct name inside the batch text.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// @PageIndex receives start directly, so whether start is a page number or a row
			// offset depends on the procedure.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;

			TList<Search> tmp = new TList<Search>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The server already returned one page, so every row it sent is kept here.
				Fill(reader, tmp, 0, int.MaxValue);
				
				count = tmp.Count;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch ( Exception ) {throw;}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return tmp; 
		}

		#endregion

		#region GetByUserIdCreator
	
		/// <summary>
		/// Gets a page of data from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userIdCreator">Foreign key field of the User table.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>The start is a zero based index.</remarks>
		/// <returns>Returns a TList&lt;Search&gt; class.</returns>
		public override TList<Search> GetByUserIdCreator(TransactionManager transactionManager, System.Nullable<short> _userIdCreator, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_GetByUserIdCreator", _useStoredProcedure);			
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, _userIdCreator);
			
			IDataReader reader = null;
			TList<Search> tmp = new TList<Search>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start, pageLength);
				
				// reads the resultset and sets the count variable to total result count if available
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return tmp; 
		}

		#endregion

		#region GetBySearchId
	
		/// <summary>
		/// Gets a row from the datasource by its key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_searchId">Key field of the Search table.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>The start is a zero based index.</remarks>
		/// <returns>Returns a <see cref="Search"/> object, or null if none is found.</returns>
		public override Search GetBySearchId(TransactionManager transactionManager, short _searchId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_GetBySearchId", _useStoredProcedure);			
			database.AddInParameter(commandWrapper, "@SearchId", DbType.Int16, _searchId);
			
			IDataReader reader = null;
			TList<Search> tmp = new TList<Search>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetBySearchId", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmp, start, pageLength);
				
				// reads the resultset and sets the count variable to total result count if available
				count = -1;
				if (reader.NextResult())
					if (reader.Read())
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetBySearchId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// A key lookup must yield at most one row; more than one means the key is not unique
			// and is reported as a data error instead of picking one.
			if (tmp.Count == 1)
				return tmp[0];
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

		#endregion

		#region BulkInsert

		/// <summary>
		/// Inserts the added entities of a TList in bulk.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A TList of <c>Search</c> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Search> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// When a transaction is open, the bulk copy joins its connection and transaction so
			// the rows commit or roll back with it; otherwise it uses its own connection and
			// commits independently.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlParentTransaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, sqlParentTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, giving 6 minutes per write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[Search]";
			
			// create a DataTable with the added rows
			DataTable dataTable = new DataTable();
			
			// Create Ordinal Column Mapping to Column Search_ID

			DataColumn auto_Search_ID = dataTable.Columns.Add("Search_ID", typeof(short));
			// Search_ID is copied from the entity, so bulk inserts supply their own key values
			// rather than taking them from the database as Insert does.
			auto_Search_ID.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column User_ID_Creator
			DataColumn auto_User_ID_Creator = dataTable.Columns.Add("User_ID_Creator", typeof(short));
			auto_User_ID_Creator.AllowDBNull = true;

			// Create Ordinal Column Mapping to Column Search_Display_Name

			DataColumn auto_Search_Display_Name = dataTable.Columns.Add("Search_Display_Name", typeof(string));
			auto_Search_Display_Name.AllowDBNull = true;

			// Create Ordinal Column Mapping to Column Search_Summary

			DataColumn auto_Search_Summary = dataTable.Columns.Add("Search_Summary", typeof(string));
			auto_Search_Summary.AllowDBNull = true;

			// Create Ordinal Column Mapping to Column Search_Data_XML_Text

			DataColumn auto_Search_Data_XML_Text = dataTable.Columns.Add("Search_Data_XML_Text", typeof(string));
			auto_Search_Data_XML_Text.AllowDBNull = true;

			// Create Ordinal Column Mapping to Column Search_Columns_XML_Text

			DataColumn auto_Search_Columns_XML_Text = dataTable.Columns.Add("Search_Columns_XML_Text", typeof(string));
			auto_Search_Columns_XML_Text.AllowDBNull = true;

			// Create Ordinal Column Mapping to Column Search_Sort_Column_Id

			DataColumn auto_Search_Sort_Column_Id = dataTable.Columns.Add("Search_Sort_Column_Id", typeof(short));
			auto_Search_Sort_Column_Id.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column Search_Sort_Order

			DataColumn auto_Search_Sort_Order = dataTable.Columns.Add("Search_Sort_Order", typeof(byte));
			auto_Search_Sort_Order.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column IsShared

			DataColumn auto_IsShared = dataTable.Columns.Add("IsShared", typeof(bool));
			auto_IsShared.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column IsMenuButton

			DataColumn auto_IsMenuButton = dataTable.Columns.Add("IsMenuButton", typeof(bool));
			auto_IsMenuButton.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column IsFavourite

			DataColumn auto_IsFavourite = dataTable.Columns.Add("IsFavourite", typeof(bool));
			auto_IsFavourite.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column Ordering

			DataColumn auto_Ordering = dataTable.Columns.Add("Ordering", typeof(short));
			auto_Ordering.AllowDBNull = false;

			// Create Ordinal Column Mapping to Column CreatedOn
			DataColumn auto_CreatedOn = dataTable.Columns.Add("CreatedOn", typeof(System.DateTime));
			auto_CreatedOn.AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("Search_ID", "Search_ID");
			bulkCopy.ColumnMappings.Add("User_ID_Creator", "User_ID_Creator");
			bulkCopy.ColumnMappings.Add("Search_Display_Name", "Search_Display_Name");
			bulkCopy.ColumnMappings.Add("Search_Summary", "Search_Summary");
			bulkCopy.ColumnMappings.Add("Search_Data_XML_Text", "Search_Data_XML_Text");
			bulkCopy.ColumnMappings.Add("Search_Columns_XML_Text", "Search_Columns_XML_Text");
			bulkCopy.ColumnMappings.Add("Search_Sort_Column_Id", "Search_Sort_Column_Id");
			bulkCopy.ColumnMappings.Add("Search_Sort_Order", "Search_Sort_Order");
			bulkCopy.ColumnMappings.Add("IsShared", "IsShared");
			bulkCopy.ColumnMappings.Add("IsMenuButton", "IsMenuButton");
			bulkCopy.ColumnMappings.Add("IsFavourite", "IsFavourite");
			bulkCopy.ColumnMappings.Add("Ordering", "Ordering");
			bulkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
			
			// Only entities in the Added state are written; unchanged, modified or deleted ones in
			// the list are skipped, and an empty list sends an empty table.
			foreach (Search entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;

				DataRow row = dataTable.NewRow();

				row ["Search_ID"] = entity.SearchId;
				row ["User_ID_Creator"] = entity.UserIdCreator.HasValue ? entity.UserIdCreator : (object)DBNull.Value; 
				row ["Search_Display_Name"] = entity.SearchDisplayName;
				row ["Search_Summary"] = entity.SearchSummary;
				row ["Search_Data_XML_Text"] = entity.SearchDataXmlText;
				row ["Search_Columns_XML_Text"] = entity.SearchColumnsXmlText;
				row ["Search_Sort_Column_Id"] = entity.SearchSortColumnId;
				row ["Search_Sort_Order"] = entity.SearchSortOrder;
				row ["IsShared"] = entity.IsShared;
				row ["IsMenuButton"] = entity.IsMenuButton;
				row ["IsFavourite"] = entity.IsFavourite;
				row ["Ordering"] = entity.Ordering;
				row ["CreatedOn"] = entity.CreatedOn.HasValue ? entity.CreatedOn : (object)DBNull.Value;
				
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
			
			// AcceptChanges runs only after WriteToServer succeeds, so on failure every added
			// entity keeps its Added state and can be retried.
			foreach (Search entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;

				entity.AcceptChanges();
			}
		}

		#endregion

		#region InsertEntity
		
		/// <summary>
		/// Inserts a <see cref="Search"/> object into the database.
		/// </summary>
		/// <remarks>After inserting into the datasource, the <see cref="Search"/> object will always be in an unchanged state.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Search"/> object to insert.</param>
		public override bool Insert(TransactionManager transactionManager, Search entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Insert", _useStoredProcedure);
			
			// The key is an output parameter of size 2 bytes matching Int16; the database assigns
			// it and it is copied back into the entity after execution.
			database.AddOutParameter(commandWrapper, "@SearchId", DbType.Int16, 2);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator.HasValue ? entity.UserIdCreator : (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchDisplayName", DbType.String, entity.SearchDisplayName);
			database.AddInParameter(commandWrapper, "@SearchSummary", DbType.String, entity.SearchSummary);
			database.AddInParameter(commandWrapper, "@SearchDataXmlText", DbType.AnsiString, entity.SearchDataXmlText);
			database.AddInParameter(commandWrapper, "@SearchColumnsXmlText", DbType.AnsiString, entity.SearchColumnsXmlText);
			database.AddInParameter(commandWrapper, "@SearchSortColumnId", DbType.Int16, entity.SearchSortColumnId);
			database.AddInParameter(commandWrapper, "@SearchSortOrder", DbType.Byte, entity.SearchSortOrder);
			database.AddInParameter(commandWrapper, "@IsShared", DbType.Boolean, entity.IsShared);
			database.AddInParameter(commandWrapper, "@IsMenuButton", DbType.Boolean, entity.IsMenuButton);
			database.AddInParameter(commandWrapper, "@IsFavourite", DbType.Boolean, entity.IsFavourite);
			database.AddInParameter(commandWrapper, "@Ordering", DbType.Int16, entity.Ordering);
			database.AddInParameter(commandWrapper, "@CreatedOn", DbType.DateTime, entity.CreatedOn.HasValue ? entity.CreatedOn : (object)DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			object pkval = database.GetParameterValue(commandWrapper, "@SearchId");
			// The unboxing cast assumes the procedure always sets @SearchId; a DBNull result would
			// throw here after the row was already written.
			entity.SearchId = (short)pkval;


			// Marking the entity unchanged after the insert keeps later saves from inserting it
			// again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
				
		#endregion
		
		#region UpdateEntity

		/// <summary>
		/// Updates an existing <see cref="Search"/> object.
		/// </summary>
		/// <remarks>After being updated into the datasource, the <see cref="Search"/> object will always be in an unchanged state.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Search"/> object to update.</param>
		public override bool Update(TransactionManager transactionManager, Search entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Search_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@SearchId", DbType.Int16, entity.SearchId);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator.HasValue ? entity.UserIdCreator : (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@SearchDisplayName", DbType.String, entity.SearchDisplayName);
			database.AddInParameter(commandWrapper, "@SearchSummary", DbType.String, entity.SearchSummary);
			database.AddInParameter(commandWrapper, "@SearchDataXmlText", DbType.AnsiString, entity.SearchDataXmlText);
			database.AddInParameter(commandWrapper, "@SearchColumnsXmlText", DbType.AnsiString, entity.SearchColumnsXmlText);
			database.AddInParameter(commandWrapper, "@SearchSortColumnId", DbType.Int16, entity.SearchSortColumnId);
			database.AddInParameter(commandWrapper, "@SearchSortOrder", DbType.Byte, entity.SearchSortOrder);
			database.AddInParameter(commandWrapper, "@IsShared", DbType.Boolean, entity.IsShared);
			database.AddInParameter(commandWrapper, "@IsMenuButton", DbType.Boolean, entity.IsMenuButton);
			database.AddInParameter(commandWrapper, "@IsFavourite", DbType.Boolean, entity.IsFavourite);
			database.AddInParameter(commandWrapper, "@Ordering", DbType.Int16, entity.Ordering);
			database.AddInParameter(commandWrapper, "@CreatedOn", DbType.DateTime, entity.CreatedOn.HasValue ? entity.CreatedOn : (object)DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked copy is dropped after an update so that later lookups do not return the
			// stale cached instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// False means no row matched the key, though the entity has still been marked
			// unchanged above.
			return Convert.ToBoolean(results);
		}

		#endregion


		#region Helper Functions		

		#endregion
	} // end class	
} // end namespace
#endregion
