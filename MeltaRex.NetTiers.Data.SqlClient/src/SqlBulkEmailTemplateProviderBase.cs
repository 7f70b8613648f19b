#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="BulkEmailTemplateProviderBase"/> implementation.
	/// It exposes methods to communicate with SqlServer database.
	/// </summary>
	public abstract class SqlBulkEmailTemplateProviderBase : BulkEmailTemplateProviderBase
	{
		#region Declarations
		
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		
		#endregion
		
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlBulkEmailTemplateProviderBase"/> class.
		/// </summary>
		public SqlBulkEmailTemplateProviderBase() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlBulkEmailTemplateProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> we use stored procedure to communicate with database.	If <c>false</c> we use Dynamic Sql.</param>
		/// <param name="providerInvariantName">System.Data Provider name. Default Value is "System.Data.SqlClient"</param>
		public SqlBulkEmailTemplateProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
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
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
			
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure (or Dynamic Sql) to communicate with database.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name data provider.
		/// </summary>
		/// <value>The name data of the provider.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		
		#endregion
		#region Methods
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _id)
		{
			Database database = new SqlDatabase(_connectionString);

			// The flag chooses between the stored procedure and its equivalent dynamic SQL text.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_Delete", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, _id);
			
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
				// The tracking key is rebuilt from the primary key because no entity instance is
				// available here.
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(BulkEmailTemplate), _id);
				EntityManager.StopTracking(entityKey);
			}
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Delete"));
			
			dbCommand = null;
			// True when at least one row was affected; deleting a missing id returns false without
			// error.
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Find Methods

		/// <summary>
		/// Finds rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A 'where' clause used for filteration (without the WHERE keyword).</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <remarks>Operators must be capitalized (OR, AND), and the string literals in whereClause must be single quoted.</remarks>
		/// <returns>Returns a typed collection of BulkEmailTemplate objects.</returns>
		public override TList<BulkEmailTemplate> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon yields an empty list and leaves count at -1,
			// so callers cannot tell rejection from no match.
			if(whereClause.IndexOf(";") > -1) return new TList<BulkEmailTemplate>(); //fixed sql-injection hack
			
			Database database = new SqlDatabase(_connectionString);

			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_Find", _useStoredProcedure);

			bool hasOR = false;

			// Only " OR " with surrounding spaces and upper case counts; a lower-case "or" is not
			// detected and the conditions are then combined as AND. The check uses > 0, so an OR
			// at position zero is ignored too.
			if (whereClause.IndexOf(" OR ") > 0)
				hasOR = true;
			
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, hasOR);
			
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Name", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Html", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Subject", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@EmailProfileId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SendDocumentAsAttachment", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HtmlDocumentTemplateId", DbType.Int32, System.DBNull.Value);

			// Splitting on the capitalized keywords before lower-casing is why operators must be
			// upper case; a lower-case "and" stays inside one condition and then fails to match a
			// column prefix.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing happens after the split, so values passed to @Name, @Html and @Subject
			// arrive lower-cased as well.
			string[] conditionArray = whereClause.ToLower().Split('|');
			foreach(string s in conditionArray)
			{
				// Each column name is matched followed by a space or "=", so "id" does not capture
				// "idx" and longer names like "emailprofileid" are not taken as "id". Only
				// equality is supported; any other operator text stays in the value.
				if(s.Trim().StartsWith("id ") || s.Trim().StartsWith("id=")){
					// Remove(0, n) drops exactly the column name length (2 for "id"), then the "="
					// and surrounding quotes are trimmed. Example: "id = '5'" becomes "5".
					database.SetParameterValue(dbCommand, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("name ") || s.Trim().StartsWith("name=")){
					database.SetParameterValue(dbCommand, "@Name", s.Trim().Remove(0, 4).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("html ") || s.Trim().StartsWith("html=")){
					database.SetParameterValue(dbCommand, "@Html", s.Trim().Remove(0, 4).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("subject ") || s.Trim().StartsWith("subject=")){
					// The count 7 matches the length of "subject"; changing a column name requires
					// changing this number with it.
					database.SetParameterValue(dbCommand, "@Subject", s.Trim().Remove(0, 7).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("emailprofileid ") || s.Trim().StartsWith("emailprofileid=")){
					database.SetParameterValue(dbCommand, "@EmailProfileId", s.Trim().Remove(0, 14).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("senddocumentasattachment ") || s.Trim().StartsWith("senddocumentasattachment=")){
					database.SetParameterValue(dbCommand, "@SendDocumentAsAttachment", s.Trim().Remove(0, 24).Trim().TrimStart('=').Trim().Trim('\''));
				}else if(s.Trim().StartsWith("htmldocumenttemplateid ") || s.Trim().StartsWith("htmldocumenttemplateid=")){
					database.SetParameterValue(dbCommand, "@HtmlDocumentTemplateId", s.Trim().Remove(0, 22).Trim().TrimStart('=').Trim().Trim('\''));
				}else{
					// Any condition naming an unknown column, or using an empty clause piece such
					// as a trailing AND, throws rather than being silently dropped.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+s);
				}
			}

			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
			
	
				// Paging is applied client side while reading: rows before start are skipped and
				// at most pageLength rows are kept.
				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// add counter
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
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
		}
		/// <summary>
		/// Finds rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A "order by" clause used to overide the sorting of returned rows.</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <remarks>Operators must be capitalized (OR, AND), and the string literals in whereClause must be single quoted.</remarks>
		/// <returns>Returns a typed collection of BulkEmailTemplate objects.</returns>
		public override TList<BulkEmailTemplate> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParameters = null;
			
			if(parameters == null)
				sqlParameters = new SqlFilterParameterCollection();
			else
				sqlParameters = parameters.GetParameters();
			
			Database database = new SqlDatabase(_connectionString);

			// The dynamic variant builds the command from the filter collection, ordering and
			// paging, so Fill below reads every returned row from index 0.
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(
                database, 
                "Operation.BulkEmailTemplate_Find_Dynamic",
                typeof(BulkEmailTemplateColumn),
                sqlParameters,
                orderBy,
                start,
                pageLength);

			// Add all filter parameter
			for (int i= 0; i < sqlParameters.Count; ++i)
			{
				SqlFilterParameter parameter = sqlParameters[i];
				database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.GetValue());
			}


			TList<BulkEmailTemplate> entities = new TList<BulkEmailTemplate>();
			IDataReader reader = null;
			
			try
			{

                OnDataRequesting(new CommandEventArgs(dbCommand, "Find", entities));				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

                BulkEmailTemplateProviderBaseCore.Fill(reader, entities, 0, int.MaxValue);

                // Falls back to the number of rows read when no count result set follows.
                count = entities.Count;

				// add counter
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}

                OnDataRequested(new CommandEventArgs(dbCommand, "Find", entities));
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}

			return entities;
		}

		#endregion

		#region GetAll Methods
	
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <returns>Returns a typed collection of BulkEmailTemplate objects.</returns>
		public override TList<BulkEmailTemplate> GetAll(TransactionManager transactionManager, int start, int pageLength , out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();

			try
			{
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetAll", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}	

				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// add counter
				count = -1;
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetAll", rows));
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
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
		/// <param name="whereClause">A 'where' clause used for filteration (without the WHERE keyword).</param>
		/// <param name="orderBy">A 'order by' clause used to sort the result set (without the ORDER BY keyword).</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <returns>Returns a typed collection of BulkEmailTemplate objects.</returns>
		public override TList<BulkEmailTemplate> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_GetPaged", _useStoredProcedure);
		    // For dynamic SQL the page index placeholder is given a random eight-character suffix,
		    // so its name differs on each call.
		    if (dbCommand.CommandType == CommandType.Text && dbCommand.CommandText != null) {
			    dbCommand.CommandText = dbCommand.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
            }
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);  
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);  
			// start is passed as a page index, not a row offset, because the server does the
			// paging here.
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);  
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();
			
			try
			{
				
				OnDataRequesting(new CommandEventArgs(dbCommand, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// The server already returned one page, so every row is read without further
				// skipping.
				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				// add counter
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}

			return rows;
		}

		#endregion
		
		#region GetByEmailProfileId

		/// <summary>
		/// Gets rows from the datasource based on the EmailProfileId index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_emailProfileId">Description: </param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <returns>Returns a typed collection of BulkEmailTemplate objects.</returns>
		public override TList<BulkEmailTemplate> GetByEmailProfileId(TransactionManager transactionManager, System.Nullable<System.Int16> _emailProfileId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_GetByEmailProfileId", _useStoredProcedure);

			// A null profile id is passed as given.
			database.AddInParameter(dbCommand, "@EmailProfileId", DbType.Int16, _emailProfileId);

			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();

			try
			{

				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByEmailProfileId", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);				
				}		
				
				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// add counter
				count = -1;
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(dbCommand, "GetByEmailProfileId", rows));
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region GetById

		/// <summary>
		/// Gets rows from the datasource based on the primary key PK_BulkEmailTemplate index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>
		public override BulkEmailTemplate GetById(TransactionManager transactionManager, System.Int16 _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_GetById", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@Id", DbType.Int16, _id);

			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();

			try
			{

				OnDataRequesting(new CommandEventArgs(dbCommand, "GetById", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);				
				}		
				
				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// add counter
				count = -1;
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(dbCommand, "GetById", rows));
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}
			
			// The key should match one row; more than one is treated as a data error, none returns
			// null.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region GetByName

		/// <summary>
		/// Gets rows from the datasource based on the IX_BulkEmailTemplate_Name index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_name">Name of the template used to identify it later when using the template in the UI.</param>
		/// <param name="start">Row number at which to start reading the returned rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) number of total rows that satisfies the filteration criteria.</param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>
		public override BulkEmailTemplate GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_GetByName", _useStoredProcedure);

			database.AddInParameter(dbCommand, "@Name", DbType.AnsiString, _name);

			IDataReader reader = null;
			TList<BulkEmailTemplate> rows = new TList<BulkEmailTemplate>();

			try
			{

				OnDataRequesting(new CommandEventArgs(dbCommand, "GetByName", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);				
				}		
				
				BulkEmailTemplateProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// add counter
				count = -1;
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(dbCommand, "GetByName", rows));
			}
			finally
			{
				// close our reader.
				if (reader != null)
				{
					reader.Close();
				}
				
				dbCommand = null;
			}
			
			// Name lookup follows the same uniqueness rule as the key lookup: null for none,
			// exception for several.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		
		#region _BulkEmailTemplateProvider Members

		/// <summary>
		/// Inserts the newly added rows into the datasource
		/// by means of a <see cref="SqlBulkCopy"/> class.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<BulkEmailTemplate> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// With an open transaction the bulk copy joins its connection and transaction so the
			// insert commits or rolls back with other work; otherwise it opens its own connection.
			if (transactionManager != null && transactionManager.IsOpen) 
			{ 
				SqlConnection sqlconn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqltx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints, which bulk copy
				// skips by default.
				bulkCopy = new SqlBulkCopy(sqlconn, SqlBulkCopyOptions.CheckConstraints, sqltx); 
			}else{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}			
			// Timeout in seconds, six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[BulkEmailTemplate]";

			DataTable dataTable;

			// Add mappings between the names so it doesn't matter what the
			// defined names of the columns are in the datasource.			
			dataTable = new DataTable();
			// Id is copied explicitly, so new entities must already carry their key values.
			DataColumn Id = dataTable.Columns.Add("Id", typeof(System.Int16));
			Id.AllowDBNull = false;
			DataColumn Name = dataTable.Columns.Add("Name", typeof(System.String));
			Name.AllowDBNull = false;
			DataColumn Html = dataTable.Columns.Add("Html", typeof(System.String));
			Html.AllowDBNull = true;
			DataColumn Subject = dataTable.Columns.Add("Subject", typeof(System.String));
			Subject.AllowDBNull = true;
			DataColumn EmailProfileId = dataTable.Columns.Add("EmailProfileId", typeof(System.Int16));
			EmailProfileId.AllowDBNull = true;
			DataColumn SendDocumentAsAttachment = dataTable.Columns.Add("SendDocumentAsAttachment", typeof(System.Boolean));
			SendDocumentAsAttachment.AllowDBNull = true;
			DataColumn HtmlDocumentTemplateId = dataTable.Columns.Add("HtmlDocumentTemplateId", typeof(System.Int32));
			HtmlDocumentTemplateId.AllowDBNull = true;
			// Mapping by name means the DataTable column order need not match the table's.
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("Html", "Html");
			bulkCopy.ColumnMappings.Add("Subject", "Subject");
			bulkCopy.ColumnMappings.Add("EmailProfileId", "EmailProfileId");
			bulkCopy.ColumnMappings.Add("SendDocumentAsAttachment", "SendDocumentAsAttachment");
			bulkCopy.ColumnMappings.Add("HtmlDocumentTemplateId", "HtmlDocumentTemplateId");

			// fill dataTable
			foreach (BulkEmailTemplate entity in entities)
			{
				// only newly added entities are inserted
				if (entity.EntityState != EntityState.Added) continue;
				
				DataRow row = dataTable.NewRow();
				
					row["Id"] = entity.Id;
					row["Name"] = entity.Name;
					row["Html"] = entity.Html;
					row["Subject"] = entity.Subject;
				   	// Nullable values must be converted to DBNull, because a DataRow does not
				   	// accept a null reference for a typed column.
				   	row["EmailProfileId"] = entity.EmailProfileId.HasValue ? (object) entity.EmailProfileId : System.DBNull.Value;
				   	row["SendDocumentAsAttachment"] = entity.SendDocumentAsAttachment.HasValue ? (object) entity.SendDocumentAsAttachment : System.DBNull.Value;
				   	row["HtmlDocumentTemplateId"] = entity.HtmlDocumentTemplateId.HasValue ? (object) entity.HtmlDocumentTemplateId : System.DBNull.Value;
				
				dataTable.Rows.Add(row);
			}
			// write the dataTable to the destination table
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// commit our changes
			foreach (BulkEmailTemplate entity in entities)
			{
				// only newly added entities are inserted
				if (entity.EntityState != EntityState.Added) continue;
				// Entities are marked unchanged only after WriteToServer returns; if it throws,
				// their state stays Added so a retry can include them.
				entity.AcceptChanges();
			}
		}

		/// <summary>
		/// Inserts a BulkEmailTemplate object into the datasource using a transaction.
		/// </summary>
		/// <remarks>After inserting the entity, the EntityState property is set to EntityState.Unchanged
		/// and primary key(s) are filled if those are auto-generated.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BulkEmailTemplate"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, BulkEmailTemplate entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_Insert", _useStoredProcedure);
			// Id is an output parameter filled by the insert; size 2 matches a 16-bit integer.
			database.AddOutParameter(dbCommand, "@Id", DbType.Int16, 2);
			database.AddInParameter(dbCommand, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(dbCommand, "@Html", DbType.AnsiString, entity.Html);
			database.AddInParameter(dbCommand, "@Subject", DbType.AnsiString, entity.Subject);
			database.AddInParameter(dbCommand, "@EmailProfileId", DbType.Int16, entity.EmailProfileId.HasValue ? (object)entity.EmailProfileId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SendDocumentAsAttachment", DbType.Boolean, entity.SendDocumentAsAttachment.HasValue ? (object)entity.SendDocumentAsAttachment : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HtmlDocumentTemplateId", DbType.Int32, entity.HtmlDocumentTemplateId.HasValue ? (object)entity.HtmlDocumentTemplateId : System.DBNull.Value);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);	
			}
			
			object _id = database.GetParameterValue(dbCommand, "@Id");
			// The cast requires the procedure to set @Id; a DBNull here throws and the entity
			// keeps its Added state.
			entity.Id = (System.Int16)_id;
			
			// AcceptChanges runs only after the key is copied back, so the entity leaves the Added
			// state with its real id.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Insert", entity));
			
			
			return Convert.ToBoolean(results);
		}

		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BulkEmailTemplate"/> object to update.</param>
		/// <remarks>After updating the EntityState property is set to EntityState.Unchanged.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, BulkEmailTemplate entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "Operation.BulkEmailTemplate_Update", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Id", DbType.Int16, entity.Id);
			database.AddInParameter(dbCommand, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(dbCommand, "@Html", DbType.AnsiString, entity.Html);
			database.AddInParameter(dbCommand, "@Subject", DbType.AnsiString, entity.Subject);
			database.AddInParameter(dbCommand, "@EmailProfileId", DbType.Int16, entity.EmailProfileId.HasValue ? (object)entity.EmailProfileId : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SendDocumentAsAttachment", DbType.Boolean, entity.SendDocumentAsAttachment.HasValue ? (object)entity.SendDocumentAsAttachment : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HtmlDocumentTemplateId", DbType.Int32, entity.HtmlDocumentTemplateId.HasValue ? (object)entity.HtmlDocumentTemplateId : System.DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(dbCommand, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// The cached copy is dropped so later reads load the updated row instead of stale
			// data.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(dbCommand, "Update", entity));
			
			// False means no row matched the id, yet the entity has already been marked unchanged.
			return Convert.ToBoolean(results);
		}
		#endregion
	

		#endregion
	} // end class
} // end namespace
