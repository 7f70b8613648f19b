#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentInfoProviderBase"/> implementation.
	/// It exposes all methods in this Data Access Layer implemented with the SQL functionalities    
	/// </summary>	
	public abstract class SqlDocumentInfoProviderBase : DocumentInfoProviderBase
	{
		#region Declarations
		/// <summary>
		/// These settings are read at every call, so setting them after construction affects calls
		/// made afterwards.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentInfoProviderBase"/> class.
		/// </summary>
		public SqlDocumentInfoProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentInfoProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Whether stored procedures are used.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlDocumentInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		/// <value>The UseStoredProcedure property.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which will be used.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Methods

		#region GetByNodeId
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByNodeIdFromDocumentGroupNodeDocumentRecord' stored procedure.
		/// </summary>
		/// <param name="_nodeId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(TransactionManager transactionManager, int _nodeId, int start, int pageLength, out int count)
		{
		
			// A new SqlDatabase is built per call from the current ConnectionString, so changing
			// that property affects the next call.
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByNodeIdFromDocumentGroupNodeDocumentRecord", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@NodeId", DbType.Int32, _nodeId);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByNodeIdFromDocumentGroupNodeDocumentRecord", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure returns every matching row and Fill keeps only pageLength rows
				// starting at start; e.g. start 20 and pageLength 10 keep rows 20 to 29.
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// count stays -1 when the procedure returns no second result set or that set is
				// empty; callers must not treat -1 as a row total.
				count = -1;
				// A second result set, when present, holds the total row count in its first column
				// as an Int32.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByNodeIdFromDocumentGroupNodeDocumentRecord", tmp));
			}
			finally
			{
				// The reader is closed even when Fill or an event handler throws, which releases
				// the connection opened for the call when no transaction is used.
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByNodeId		
		
		#region GetByPropertyValueId
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByPropertyValueIdFromDocumentPropertyRecord' stored procedure.
		/// </summary>
		/// <param name="_propertyValueId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(TransactionManager transactionManager, int _propertyValueId, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByPropertyValueIdFromDocumentPropertyRecord", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PropertyValueId", DbType.Int32, _propertyValueId);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyValueIdFromDocumentPropertyRecord", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyValueIdFromDocumentPropertyRecord", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByPropertyValueId		
		
		#region GetByUserIdFromUserViewAccessToDocumentInfo
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByUserIdFromUserViewAccessToDocumentInfo' stored procedure.
		/// </summary>
		/// <param name="_userId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(TransactionManager transactionManager, short _userId, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByUserIdFromUserViewAccessToDocumentInfo", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int16, _userId);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdFromUserViewAccessToDocumentInfo", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdFromUserViewAccessToDocumentInfo", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByUserIdFromUserViewAccessToDocumentInfo		
		
		#region Delete
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_Delete' stored procedure.
		/// </summary>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		public override bool Delete(TransactionManager transactionManager, int _documentId)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			// Delete raises the requesting event before executing but does not wrap the call in
			// try/finally, so an exception skips the requested event.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if ( transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// After the delete the cached entity for this key is dropped so the tracker cannot
			// hand back a row that no longer exists.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the primary key alone, matching the key used when
				// the entity was tracked.
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentInfo), _documentId);
				EntityManager.StopTracking(entityKey);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			// Any non-zero affected-row count counts as success; zero means no row had that id.
			return Convert.ToBoolean(results);
		}
		#endregion Delete		
		
		#region Find
		
		/// <summary>
		/// Finds rows in the datasource that satisfy the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">The SQL WHERE clause to be evaluated.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;DocumentInfo&gt;"/> class.</returns>
		public override TList<DocumentInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// A semicolon anywhere in the clause yields an empty list rather than an error, so a
			// literal value containing ';' can never be searched for; count stays -1 in that case.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentInfo>();

			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Find", _useStoredProcedure);
			
			// Determine if using OR keyword
			bool usingOrKeyword = false;
			// Only a space-delimited, upper-case " OR " is detected, and it must not be at index
			// 0; a lower-case "or" leaves the search in AND mode and is not split below either.
			if (whereClause.IndexOf(" OR ") > 0)
				usingOrKeyword = true;
				
			// The procedure combines every supplied column filter with one operator: mixing AND
			// and OR in a single clause is not preserved, all parts are joined the same way.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, usingOrKeyword);
			
			// Every filter parameter starts as DBNull so that columns absent from the clause are
			// left unfiltered; a column named twice keeps only its last value.
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentTitle", DbType.String, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@OriginalFileName", DbType.String, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@OutputFileName", DbType.String, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@FileExtension", DbType.String, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentSummary", DbType.String, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentSizeBytes", DbType.Int64, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DateArchived", DbType.DateTime, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DateLastDownloaded", DbType.DateTime, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdLastDownloaded", DbType.Int16, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentActive", DbType.Boolean, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DateLastWriteTime", DbType.DateTime, (object)DBNull.Value);
			database.AddInParameter(commandWrapper, "@DisplayFileName", DbType.AnsiString, (object)DBNull.Value);

			// Only " AND " and " OR " in upper case with single spaces split the clause, and the
			// split runs before lower-casing, so "a=1 and b=2" stays one part and its value
			// becomes "1 and b=2".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing applies to the values too, so a title searched as 'Report' is sent as
			// 'report'.
			string[] parts = whereClause.ToLower().Split('|');
			char[] equalChar = new char[] {'='};
			char[] quoteChar = new char[] {'\''};
			
			foreach (string part in parts)
			{
				// Each column is matched by a prefix followed by either a space or '=', so
				// "document_id_x=1" is rejected rather than read as document_id.
				if (part.Trim().StartsWith("document_id ") || part.Trim().StartsWith("document_id="))
				{
					// Remove(0, 11) strips exactly the length of "document_id"; each branch below
					// uses the length of its own column name, e.g. 14 for "document_title", and
					// must change if the name does.
					database.SetParameterValue(commandWrapper, "@DocumentId", part.Trim().Remove(0,11).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("document_title ") || part.Trim().StartsWith("document_title="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentTitle", part.Trim().Remove(0,14).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("original_file_name ") || part.Trim().StartsWith("original_file_name="))
				{
					database.SetParameterValue(commandWrapper, "@OriginalFileName", part.Trim().Remove(0,18).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("output_file_name ") || part.Trim().StartsWith("output_file_name="))
				{
					database.SetParameterValue(commandWrapper, "@OutputFileName", part.Trim().Remove(0,16).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("file_extension ") || part.Trim().StartsWith("file_extension="))
				{
					database.SetParameterValue(commandWrapper, "@FileExtension", part.Trim().Remove(0,14).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("document_summary ") || part.Trim().StartsWith("document_summary="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentSummary", part.Trim().Remove(0,16).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("document_size_bytes ") || part.Trim().StartsWith("document_size_bytes="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentSizeBytes", part.Trim().Remove(0,19).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("date_archived ") || part.Trim().StartsWith("date_archived="))
				{
					database.SetParameterValue(commandWrapper, "@DateArchived", part.Trim().Remove(0,13).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("date_last_downloaded ") || part.Trim().StartsWith("date_last_downloaded="))
				{
					database.SetParameterValue(commandWrapper, "@DateLastDownloaded", part.Trim().Remove(0,20).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("user_id_creator ") || part.Trim().StartsWith("user_id_creator="))
				{
					database.SetParameterValue(commandWrapper, "@UserIdCreator", part.Trim().Remove(0,15).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("user_id_last_downloaded ") || part.Trim().StartsWith("user_id_last_downloaded="))
				{
					database.SetParameterValue(commandWrapper, "@UserIdLastDownloaded", part.Trim().Remove(0,23).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("document_active ") || part.Trim().StartsWith("document_active="))
				{
					database.SetParameterValue(commandWrapper, "@DocumentActive", part.Trim().Remove(0,15).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("date_last_write_time ") || part.Trim().StartsWith("date_last_write_time="))
				{
					database.SetParameterValue(commandWrapper, "@DateLastWriteTime", part.Trim().Remove(0,20).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else if (part.Trim().StartsWith("display_file_name ") || part.Trim().StartsWith("display_file_name="))
				{
					database.SetParameterValue(commandWrapper, "@DisplayFileName", part.Trim().Remove(0,17).Trim().TrimStart(equalChar).Trim().Trim(quoteChar));
				}
				else
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is applied client-side: Fill skips to start and takes pageLength rows
				// from the full result the procedure returns.
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Here count keeps -1 when no second result set is returned, unlike the
				// parameter-based Find, which falls back to the number of rows read.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// Finds rows in the datasource that satisfy the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters that filters the datasource to be evaluated.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;DocumentInfo&gt;"/> class.</returns>
		public override TList<DocumentInfo> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection myParams = null;
			// A null filter collection becomes an empty one so the loop below adds no parameters
			// and the dynamic query runs unfiltered.
			if (parameters == null)
				myParams = new SqlFilterParameterCollection();
			else
				myParams = parameters.GetParameters();

			
			Database database = new SqlDatabase(_connectionString);
			
			// This overload builds its command from the column enum, filters, order and paging
			// values and ignores _useStoredProcedure, so paging is done by the generated command.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Find_Dynamic", typeof(DocumentInfoColumn), myParams, orderBy, start, pageLength);
			
			for (int i = 0; i < myParams.Count; i++)
			{
				SqlFilterParameter param = myParams[i];
				// Parameters are added in collection order with the names the collection holds;
				// they must match the placeholders the command text was built with.
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
			
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The command already returns just the requested page, so every row it yields is
				// read; passing start and pageLength again would skip rows a second time.
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// The page size stands in as the count only when no second result set carries the
				// total.
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		#endregion Find
		
		#region GetAll
		/// <summary>
		/// <p>Gets All rows from the datasource.</p>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DocumentInfo objects.</returns>
		public override TList<DocumentInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		#endregion GetAll
		
        #region GetPaged
		
		/// <summary>
		/// Retrieves a page worth of records from the database based on the specified WhereClause and sorted by the specified OrderBy.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for rows returned by a query, acts as a 'WHERE' clause in a SQL statement.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Its an 'ORDER BY' clause in a SQL statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;DocumentInfo&gt;"/> instance.</returns>
		/// <remarks>retrieves a page of records (a subset) by applying a dynamic WHERE-clause filter. </remarks>
		/// <remarks>If whereClause is 'null' or String.Empty, then no filter will be applied. If start is 0 and pageLength is int.MaxValue, then all rows that match the filter will be returned.</remarks>
		/// <remarks>See the SQL Books Online for proper formating of the 'WHERE' clause.</remarks>
		/// <remarks>Using parameterized filter is the preferable way by calling the Find() method instead.</remarks>
		public override TList<DocumentInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetPaged", _useStoredProcedure);
				
			// When the command is plain text, the page-index token gets an eight-hex-digit random
			// suffix so each call uses its own name for it; stored-procedure calls are left as
			// they are.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			// The where and order clauses are passed through as text for the procedure to apply; a
			// null or empty where clause means no filter.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index and pageLength as the page size; with start 0 and
			// pageLength int.MaxValue all matching rows come back.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
					if ( transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					// The procedure does the paging, so all returned rows are kept here.
					MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
					count = tmp.Count;
					if (reader.NextResult())
					{
						if (reader.Read())
						{
							count = reader.GetInt32(0);
						}
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				}
			}
			catch(Exception)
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
				
		#region GetByUserIdLastDownloaded
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByUserIdLastDownloaded' stored procedure.
		/// </summary>
		/// <param name="_userIdLastDownloaded"> A <see cref="System.Nullable&lt;System.Int16&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByUserIdLastDownloaded(TransactionManager transactionManager, System.Nullable<short> _userIdLastDownloaded, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByUserIdLastDownloaded", _useStoredProcedure);
			// A null user id is passed through as the parameter value; how the procedure matches
			// rows for it is decided on the server.
			database.AddInParameter(commandWrapper, "@UserIdLastDownloaded", DbType.Int16, _userIdLastDownloaded);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdLastDownloaded", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdLastDownloaded", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByUserIdLastDownloaded		
		
		#region GetByUserIdCreator
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByUserIdCreator' stored procedure.
		/// </summary>
		/// <param name="_userIdCreator"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByUserIdCreator(TransactionManager transactionManager, short _userIdCreator, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByUserIdCreator", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, _userIdCreator);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByUserIdCreator", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByUserIdCreator		
		
		#region GetByDocumentActive
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByDocumentActive' stored procedure.
		/// </summary>
		/// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="TList&lt;DocumentInfo&gt;"/> instance.
		/// </returns>
		public override TList<DocumentInfo> GetByDocumentActive(TransactionManager transactionManager, bool _documentActive, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByDocumentActive", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentActive", DbType.Boolean, _documentActive);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentActive", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentActive", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		} // End function
		
		#endregion GetByDocumentActive		
		
		#region GetByDocumentIdDocumentActive
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByDocumentIdDocumentActive' stored procedure.
		/// </summary>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="_documentActive"> A <see cref="System.Boolean"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="DocumentInfo"/> instance, or null if none matches.
		/// </returns>
		public override DocumentInfo GetByDocumentIdDocumentActive(TransactionManager transactionManager, int _documentId, bool _documentActive, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByDocumentIdDocumentActive", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			database.AddInParameter(commandWrapper, "@DocumentActive", DbType.Boolean, _documentActive);
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentIdDocumentActive", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength still apply here, so a start above 0 can hide the single
				// match and yield null.
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentIdDocumentActive", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			// Exactly one row is returned as the entity, none gives null, and more than one is
			// treated as a data fault and throws.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		} // End function
				
		#endregion GetByDocumentIdDocumentActive
		
		#region GetByDocumentId
		/// <summary>
		///  This method wrap the 'Document.Document_Info_GetByDocumentId' stored procedure.
		/// </summary>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>
		///  A <see cref="DocumentInfo"/> instance, or null if none matches.
		/// </returns>
		public override DocumentInfo GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_GetByDocumentId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, _documentId);
			
			IDataReader reader = null;
			TList<DocumentInfo> tmp = new TList<DocumentInfo>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentId", tmp));
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				MeltaRex.NetTiers.Data.Bases.DocumentInfoProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentId", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				 
				commandWrapper = null;
			}
			
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		} // End function
		#endregion GetByDocumentId
        

		#region BulkInsert
		/// <summary>
		/// Bulk inserts the specified TList&lt;DocumentInfo&gt; instance.
		/// </summary>
		/// <param name="entities">The entities.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentInfo> entities)
		{
			SqlBulkCopy bulkCopy = null;

			// A bulk load joins the caller's transaction only when the manager exists and is open;
			// otherwise it runs on its own connection and commits independently.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server enforce table constraints during the load,
				// which bulk copy skips by default.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, so a load may run up to six minutes before failing.
			bulkCopy.BulkCopyTimeout = 360;			
			// The destination is named with the Document schema that the procedures use.
			bulkCopy.DestinationTableName = "[Document].[Document_Info]";

			DataTable table = new DataTable();
			DataColumn c;
			DataRow row;

			// Document_ID is copied from the entity, so the load writes whatever ids the entities
			// hold rather than ones generated by Insert.
			c = table.Columns.Add("Document_ID", typeof(System.Int32));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Document_Title", typeof(System.String));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Original_File_Name", typeof(System.String));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Output_File_Name", typeof(System.String));
			c.AllowDBNull = false;			

			c = table.Columns.Add("File_Extension", typeof(System.String));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Document_Summary", typeof(System.String));
			c.AllowDBNull = true;			

			c = table.Columns.Add("Document_Size_Bytes", typeof(System.Int64));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Date_Archived", typeof(System.DateTime));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Date_Last_Downloaded", typeof(System.DateTime));
			c.AllowDBNull = true;			

			c = table.Columns.Add("User_ID_Creator", typeof(System.Int16));
			c.AllowDBNull = false;			

			c = table.Columns.Add("User_ID_Last_Downloaded", typeof(System.Int16));
			c.AllowDBNull = true;			

			c = table.Columns.Add("Document_Active", typeof(System.Boolean));
			c.AllowDBNull = false;			

			c = table.Columns.Add("Date_Last_Write_Time", typeof(System.DateTime));
			c.AllowDBNull = true;			

			c = table.Columns.Add("Display_File_Name", typeof(System.String));
			// The AllowDBNull settings mirror which entity properties are nullable; a null in a
			// non-null column makes Rows.Add throw before anything is sent.
			c.AllowDBNull = true;			
			// Columns are mapped by name, so the order of columns in the DataTable does not need
			// to match the table.
			bulkCopy.ColumnMappings.Add("Document_ID", "Document_ID");
			bulkCopy.ColumnMappings.Add("Document_Title", "Document_Title");
			bulkCopy.ColumnMappings.Add("Original_File_Name", "Original_File_Name");
			bulkCopy.ColumnMappings.Add("Output_File_Name", "Output_File_Name");
			bulkCopy.ColumnMappings.Add("File_Extension", "File_Extension");
			bulkCopy.ColumnMappings.Add("Document_Summary", "Document_Summary");
			bulkCopy.ColumnMappings.Add("Document_Size_Bytes", "Document_Size_Bytes");
			bulkCopy.ColumnMappings.Add("Date_Archived", "Date_Archived");
			bulkCopy.ColumnMappings.Add("Date_Last_Downloaded", "Date_Last_Downloaded");
			bulkCopy.ColumnMappings.Add("User_ID_Creator", "User_ID_Creator");
			bulkCopy.ColumnMappings.Add("User_ID_Last_Downloaded", "User_ID_Last_Downloaded");
			bulkCopy.ColumnMappings.Add("Document_Active", "Document_Active");
			bulkCopy.ColumnMappings.Add("Date_Last_Write_Time", "Date_Last_Write_Time");
			bulkCopy.ColumnMappings.Add("Display_File_Name", "Display_File_Name");
			foreach (DocumentInfo entity in entities)
			{
				// Only entities in the Added state are loaded; modified or deleted entities in the
				// list are ignored here.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				row = table.NewRow();
				
				row["Document_ID"] = entity.DocumentId;
				row["Document_Title"] = entity.DocumentTitle;
				row["Original_File_Name"] = entity.OriginalFileName;
				row["Output_File_Name"] = entity.OutputFileName;
				row["File_Extension"] = entity.FileExtension;
				row["Document_Summary"] = entity.DocumentSummary;
				row["Document_Size_Bytes"] = entity.DocumentSizeBytes;
				row["Date_Archived"] = entity.DateArchived;
				// Empty nullable values are written as DBNull because DataRow does not accept a
				// null Nullable as a missing value.
				row["Date_Last_Downloaded"] = entity.DateLastDownloaded.HasValue ? (object)entity.DateLastDownloaded : System.DBNull.Value;
				row["User_ID_Creator"] = entity.UserIdCreator;
				row["User_ID_Last_Downloaded"] = entity.UserIdLastDownloaded.HasValue ? (object)entity.UserIdLastDownloaded : System.DBNull.Value;
				row["Document_Active"] = entity.DocumentActive;
				row["Date_Last_Write_Time"] = entity.DateLastWriteTime.HasValue ? (object)entity.DateLastWriteTime : System.DBNull.Value;
				row["Display_File_Name"] = entity.DisplayFileName;
				table.Rows.Add(row);
			}

			// All rows go to the server in one call; if it throws, no entity below is marked as
			// accepted.
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Entities are accepted only after the write succeeds, so a failed load leaves them in
			// the Added state for a retry.
			foreach (DocumentInfo entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
		} // End function
		#endregion BulkInsert
	
		#region Insert methods

		#region Insert
		
		/// <summary>
		///  This method wrap the 'Document.Document_Info_Insert' stored procedure.
		/// </summary>
		/// <remarks>
		/// After inserting the entity, the DocumentId property holds the identity value generated by the database.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, DocumentInfo entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Insert", _useStoredProcedure);
			// The id is an output parameter of four bytes filled by the procedure; any DocumentId
			// already on the entity is not sent.
			database.AddOutParameter(commandWrapper, "@DocumentId", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@DocumentTitle", DbType.String, entity.DocumentTitle);
			database.AddInParameter(commandWrapper, "@OriginalFileName", DbType.String, entity.OriginalFileName);
			database.AddInParameter(commandWrapper, "@OutputFileName", DbType.String, entity.OutputFileName);
			database.AddInParameter(commandWrapper, "@FileExtension", DbType.String, entity.FileExtension);
			database.AddInParameter(commandWrapper, "@DocumentSummary", DbType.String, entity.DocumentSummary);
			database.AddInParameter(commandWrapper, "@DocumentSizeBytes", DbType.Int64, entity.DocumentSizeBytes);
			database.AddInParameter(commandWrapper, "@DateArchived", DbType.DateTime, entity.DateArchived);
			database.AddInParameter(commandWrapper, "@DateLastDownloaded", DbType.DateTime, entity.DateLastDownloaded.HasValue ? (object)entity.DateLastDownloaded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator);
			database.AddInParameter(commandWrapper, "@UserIdLastDownloaded", DbType.Int16, entity.UserIdLastDownloaded.HasValue ? (object)entity.UserIdLastDownloaded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentActive", DbType.Boolean, entity.DocumentActive);
			database.AddInParameter(commandWrapper, "@DateLastWriteTime", DbType.DateTime, entity.DateLastWriteTime.HasValue ? (object)entity.DateLastWriteTime : System.DBNull.Value);
			// The display file name is sent as AnsiString, unlike the other text fields, so
			// characters outside the server code page may not survive.
			database.AddInParameter(commandWrapper, "@DisplayFileName", DbType.AnsiString, entity.DisplayFileName);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity as IEntity));
			if ( transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
				
			// Retrieve the result of the OUTPUT parameter
			object _documentId = (object) database.GetParameterValue(commandWrapper, "@DocumentId");
			
						
			// The cast throws if the procedure leaves the output parameter null, and then the
			// entity is not accepted.
			entity.DocumentId = (int) _documentId;
			
			// Accepting changes clears the Added state so a later save sends an update rather than
			// a second insert.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity as IEntity));
			
			return Convert.ToBoolean(results);
		}
		#endregion Insert
		
           #endregion
		
		#region Update Methods

		#region Update

		/// <summary>
		/// Updates an existing row in the DocumentInfo class.
		/// </summary>
		/// <param name="entity">
		/// A <see cref="DocumentInfo"/> object.</param>
		/// <remarks>
		///  This method wrap the 'Document.Document_Info_Update' stored procedure.
		/// </remarks>
		public override bool Update(TransactionManager transactionManager, DocumentInfo entity)
		{

			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Info_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DocumentId", DbType.Int32, entity.DocumentId);
			database.AddInParameter(commandWrapper, "@DocumentTitle", DbType.String, entity.DocumentTitle);
			database.AddInParameter(commandWrapper, "@OriginalFileName", DbType.String, entity.OriginalFileName);
			database.AddInParameter(commandWrapper, "@OutputFileName", DbType.String, entity.OutputFileName);
			database.AddInParameter(commandWrapper, "@FileExtension", DbType.String, entity.FileExtension);
			database.AddInParameter(commandWrapper, "@DocumentSummary", DbType.String, entity.DocumentSummary);
			database.AddInParameter(commandWrapper, "@DocumentSizeBytes", DbType.Int64, entity.DocumentSizeBytes);
			database.AddInParameter(commandWrapper, "@DateArchived", DbType.DateTime, entity.DateArchived);
			database.AddInParameter(commandWrapper, "@DateLastDownloaded", DbType.DateTime, entity.DateLastDownloaded.HasValue ? (object)entity.DateLastDownloaded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserIdCreator", DbType.Int16, entity.UserIdCreator);
			database.AddInParameter(commandWrapper, "@UserIdLastDownloaded", DbType.Int16, entity.UserIdLastDownloaded.HasValue ? (object)entity.UserIdLastDownloaded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DocumentActive", DbType.Boolean, entity.DocumentActive);
			database.AddInParameter(commandWrapper, "@DateLastWriteTime", DbType.DateTime, entity.DateLastWriteTime.HasValue ? (object)entity.DateLastWriteTime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DisplayFileName", DbType.AnsiString, entity.DisplayFileName);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity as IEntity));
			if ( transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
						

			// The entity is removed from the tracker after the update so a later lookup reloads it
			// instead of returning the tracked copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity as IEntity));
			
			// A false result means no row matched the DocumentId; the entity is still marked as
			// accepted above.
			return Convert.ToBoolean(results);
		}
		#endregion Update

		#endregion

		#endregion Methods
	}
} // End namespace
