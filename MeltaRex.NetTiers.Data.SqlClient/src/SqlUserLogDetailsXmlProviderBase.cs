using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="UserLogDetailsXmlProviderBaseCore"/> class.
	///</summary>
	#region SqlUserLogDetailsXmlProviderBaseCore Class Declaration
	///<remarks>
	///   <para>History</para>
	///   <par>
	///   	<list type="">
	///   		<item>
	///   			<term>Date Created: 29/09/2012</term>
	///   		</item>
	///   	</list>
	///   </par>
	///</remarks>
	#endregion
	public abstract class SqlUserLogDetailsXmlProviderBase : UserLogDetailsXmlProviderBase
	{
	
	
		#region Private members
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		///<summary>
		/// Creates a new <see cref="SqlUserLogDetailsXmlProviderBase"></see> instance.
		///</summary>
		public SqlUserLogDetailsXmlProviderBase()
		{
		}
		
		///<summary>
		/// Creates a new <see cref="SqlUserLogDetailsXmlProviderBase"></see> instance.
		///</summary>
		public SqlUserLogDetailsXmlProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}	
		
		
		#endregion Constructors	
		
		#region Properties
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		/// <value>The ConnectionString.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set	{ _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set	{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName.
		/// </summary>
		/// <value>The ProviderInvariantName.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set	{ _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods
		
					
		#region Delete Methods
		
		/// <summary>
		///  Deletes a row from the  data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in a transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="_logId">Key Field of Hr_User_Log</param>
		/// <remarks>
		///	Deletes a row from the  data source.
		/// </remarks>
		/// <returns>A <see cref="bool"/> instance if the command was successful otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, int _logId)
		{
		
		    SqlDatabase database = new SqlDatabase(_connectionString);
		    
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, _logId);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			
			// execute command
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracking entry for this key is dropped whether or not a row was actually
			// deleted.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				string keyVal = EntityLocator.ConstructKeyFromPkItems(typeof(UserLogDetailsXml), _logId);
				EntityManager.StopTracking(keyVal);
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
		
			// Any non-zero result gives true, and zero affected rows gives false.
			return Convert.ToBoolean(results);
		}

		#endregion Delete Methods
		#endregion
			
		#region Find Methods
		
					
		#region Find Methods

		/// <summary>
		/// Finds rows in the database that match the parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in a transactionManaged object for this operation to occur under a transaction.</param>
 		/// <param name="whereClause">Specifies the parameters to be used in the search. Must be formed as 'Name'='Value' or 'Name' like '%Value%' and if more then one term pass as 'Name'='Value' OR 'Name' like '%Value%'</param>
		/// <param name="start">The starting index.</param>
		/// <param name="pageLength">The page length.</param>
 		/// <param name="count">out total number of items</param>
		/// <remarks>
		/// The firsts parameters are used to find data that fits the parameters and returns based on page
		/// start and page length including only what is defined at <see cref="UserLogDetailsXmlColumn"/> Enumeration.
		/// </remarks>
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<UserLogDetailsXml> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon returns an empty list without reaching the
			// database, and count stays at -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<UserLogDetailsXml>();
		
		    // Create a instance of the Database class.
		    SqlDatabase database = new SqlDatabase(_connectionString);
		    
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Find", _useStoredProcedure);
		
			bool searchUsingOR = false;

			// Only an upper-case " OR " with spaces on both sides switches the procedure to OR
			// matching. Once it is set, every term is combined with OR, including terms joined by
			// AND.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, (DBNull.Value == null) ? (object) DBNull.Value : DBNull.Value);
			database.AddInParameter(commandWrapper, "@Xml", DbType.AnsiString, (DBNull.Value == null) ? (object) DBNull.Value : DBNull.Value);

			// Both connectors become '|' so that each term is handled on its own. For example,
			// "LogId = 5 AND Xml = 'a'" gives the terms "LogId = 5" and "Xml = 'a'".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			// The text is lower-cased before splitting, so the column prefixes below match in any
			// case, and the values passed on are lower-case too.
			string[] values = whereClause.ToLower().Split( new char[]{'|'});

			char[] trimming = new char[]{'='};
			char[] trimmingQuotes = new char[]{'\''};


			foreach(string val in values)
			{
				if(val.Trim().StartsWith("logid ") || val.Trim().StartsWith("logid="))
				{
					// The first five characters are the column name. The code then trims the
					// leading '=' and the outer quotes, so "logid = '5'" becomes "5".
					database.SetParameterValue(commandWrapper, "@LogId", val.Trim().Remove(0,5).Trim().TrimStart(trimming).Trim().Trim(trimmingQuotes));
					continue;
				}
				if(val.Trim().StartsWith("xml ") || val.Trim().StartsWith("xml="))
				{
					database.SetParameterValue(commandWrapper, "@Xml", val.Trim().Remove(0,3).Trim().TrimStart(trimming).Trim().Trim(trimmingQuotes));
					continue;
				}
				// Any term that does not start with logid or xml throws before the command runs,
				// so the whole clause is rejected.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + val);
			}
			
			IDataReader reader = null;
			
			TList<UserLogDetailsXml> rows = new TList<UserLogDetailsXml>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				// execute command
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The first result set is paged in memory by start and pageLength. A second result
				// set, if present, holds the total match count. Without it, count stays at -1.
				Fill(reader, rows, start, pageLength);
				
				// get the count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{
				if (null != reader)
					reader.Close();
				commandWrapper = null;
			}
				
			return rows;
		}
		
		#endregion Find Methods
		
		#region Dynamic Find Methods
			
		/// <summary>
		/// Finds rows in the database that matches the parameters. This version of the Find method
		/// is used because the length of the parameters is variable and unknown when you write code.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="parameters">Specifies the parameters to be used in the search using the.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Start clause to limit results</param>
		/// <param name="pageLength">Page Length to limit the size of result</param>
 		/// <param name="count">out total number of items</param>
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<UserLogDetailsXml> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameterCollection ;
			if (parameters == null)
				sqlFilterParameterCollection = new SqlFilterParameterCollection();
			else
				sqlFilterParameterCollection = parameters.GetParameters();
		    // Create a instance of the Database class.
		    SqlDatabase database = new SqlDatabase(_connectionString);
		    
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Find_Dynamic", typeof(UserLogDetailsXmlColumn), sqlFilterParameterCollection, orderBy, start, pageLength);
		    
		    for (int i = 0; i < sqlFilterParameterCollection.Count; i++)
		    {
		    	SqlFilterParameter parameter = sqlFilterParameterCollection[i];
		   		database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
		    }
		    
		    TList<UserLogDetailsXml> rows = new TList<UserLogDetailsXml>();
			IDataReader reader = null;
			
		    try 
		    {
		    	this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
		        
		        if( transactionManager != null )
		        {
			        reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The dynamic command is built with start and pageLength already applied, so every
				// returned row is kept. If no count result set follows, count falls back to the
				// rows read.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
		 		this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (null != reader)
					reader.Close();
				commandWrapper = null;
			}
				
			return rows;
		}

		#endregion
		#endregion

		#region Get By Foreign Key Methods
		
					


		#endregion
		
		#region Get By Index Methods
		
		#endregion
		
		#region Custom Get By Methods
		
		///<summary>
		/// Gets all rows from the data source.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output parameter that returns the number of total items in list</param>		
		/// <remarks>GetAll methods are useful if you want to retrieve data from a table without having to customize
		/// the WHERE clause (where clause arguments are evaluated against search criteria as AND operators). If your requirements involve
		/// a more complex WHERE clause (including AND, OR, LIKE and BETWEEN clauses for instance), then use the Find methods.</remarks>					
		///<returns>A <see cref="TList"/>.</returns>
		public override TList<UserLogDetailsXml> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create a instance of the Database class.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Get_List", _useStoredProcedure);
			
			// Execute the query.
			IDataReader reader = null;
			
			TList<UserLogDetailsXml> entities = new TList<UserLogDetailsXml>();

			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entities));

                // execute command
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				  reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, entities, start, pageLength);
				// get the count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entities));
			}
			finally 
			{
				if (null != reader)
					reader.Close();
				commandWrapper = null;
			}
				
			return entities;
		}
		
		#endregion Get By Methods
		
		
		#region GetPaged Methods
			
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="whereClause">SQL WHERE clause</param>
		/// <param name="orderBy">SQL ORDER BY clause (for sorting) (OrderBy columns that are ntext type in SQL Server cannot be passed in as a procedure parameter so they cannot be sorted in the returned resultset).</param>
		/// <param name="start">indicates the row number to start reading from.</param>
		/// <param name="pageLength">number of rows to return.</param>
		/// <param name="count">out, the number of rows that matched the search.</param>		
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<UserLogDetailsXml> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		     // Create a instance of the Database class.
		    SqlDatabase database = new SqlDatabase(_connectionString);

		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_GetPaged", _useStoredProcedure);

			// HACK: so that we don't run PageIndex/PageCount methods twice
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Only text commands are rewritten. Stored procedure calls pass through unchanged.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			
			TList<UserLogDetailsXml> entities = new TList<UserLogDetailsXml>();

			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entities));

				// execute command
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The server pages by @PageIndex and @PageSize, so all returned rows are kept. If
				// no count result set follows, count is the size of this page.
				Fill(reader, entities, 0, int.MaxValue);
				count = entities.Count;
				// get the count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entities));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (null != reader)
					reader.Close();
				commandWrapper = null;
			}
			return entities;
		}
		
		#endregion
		#region GetByLogId

		/// <summary>
		/// 	Gets rows from the datasource based on the Stored Procedure defined in the NetTiersProvider.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="_logId"></param>
		/// <param name="start">The result set of the underlying query is conceptually numbered from 1 up to a very large number. Only rows whose result set numbers fall between Start and Start + PageLength - 1 will be returned.
		/// A <b>NULL</b> value may be passed to this parameter.</param>
		/// <param name="pageLength">An integer value that controls how many rows are to be returned. Must be a positive number. Use with the Start parameter, so PageLength is the number of rows returned starting at Start.
		/// A <b>NULL</b> value may be passed to this parameter.</param>
		/// <param name="count">The total count of records in the data source.
		/// A <b>NULL</b> value may be passed to this parameter.</param>
		/// <remarks>This procedure retrieves rows from a table based upon a key value among other things.
		/// This version of GetByLogId accepts start, pageLength and count as out parameters. This is intended to be used
		/// in tandem with a data grid on an ASP.NET Web page.
		/// </remarks>
		/// <returns>Returns a typed <see cref="UserLogDetailsXml"/> Entity.</returns>
		public override UserLogDetailsXml GetByLogId(TransactionManager transactionManager, int _logId, int start, int pageLength, out int count)
		{
		    // Create a instance of the Database class.
		    SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_GetByLogId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, _logId);
			IDataReader reader = null;
			
			TList<UserLogDetailsXml> rows = new TList<UserLogDetailsXml>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByLogId", rows));

				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
					// get the count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByLogId", rows));
			}	
			finally 
			{
				if (null != reader)
					reader.Close();
				commandWrapper = null;
			}
			
			
			// One row is returned as the entity and no rows give null. More than one row throws a
			// DataException, after the reader is already closed.
			if(rows.Count == 1)
				return rows[0];
				
			if(rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		

		#endregion

		#region _UserLogDetailsXmlSelect

		
		#region _UserLogDetailsXmlSelect

		#endregion
		
		#endregion

		#region Insert Methods
		
		#region BulkInsert
		/// <summary>
		/// 	Bulk inserts a list of <see cref="UserLogDetailsXml"/> entities.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="entities">List of <see cref="UserLogDetailsXml"/> entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<UserLogDetailsXml> entities)
		{
		
			SqlBulkCopy bulkCopy = null;

			// With an open transaction, the bulk copy runs on that transaction's connection and
			// takes part in it. A manager that is null or not open falls to the second branch,
			// which opens its own connection outside any transaction.
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;

				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, so 360 means six minutes for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[User_Log_Details_XML]";

			DataTable table = new DataTable();


			// The DataTable column names must match the source names in the mappings below. The
			// XML column is nullable and LogId is not.
			DataColumn dcLogId = table.Columns.Add("LogId", typeof(System.Int32));
			dcLogId.AllowDBNull = false;

		    DataColumn dcXml = table.Columns.Add("XML", typeof(System.String));
			dcXml.AllowDBNull = true;


			// Add Column Mappings

			bulkCopy.ColumnMappings.Add("LogId", "LogId");

			bulkCopy.ColumnMappings.Add("XML", "XML");


			foreach(UserLogDetailsXml entity in entities)
			{
				// Only entities in the Added state are copied. Entities in any other state are
				// ignored here and left unchanged.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = table.NewRow();

				row["LogId"] = entity.LogId;
				row["XML"] = entity.Xml;

				table.Rows.Add(row);
			}
			
			// If the write throws, the acceptance loop below never runs, so the entities stay
			// Added and can be sent again.
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Changes are accepted only after the server write returns, and only for the same
			// Added entities that were copied.
			foreach(UserLogDetailsXml entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
		}
		#endregion
		
		/// <summary>
		/// 	Inserts a <see cref="UserLogDetailsXml"/> entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="entity">A <see cref="UserLogDetailsXml"/> entity.</param>
		public override bool Insert(TransactionManager transactionManager, UserLogDetailsXml entity)
		{
		    // Create a instance of the UserLogDetailsXml class.
		    SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, entity.LogId);
			database.AddInParameter(commandWrapper, "@Xml", DbType.AnsiString, entity.Xml);


			int results = 0;

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// execute command
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// set the original key
			entity.OriginalLogId = entity.LogId;
			// call acceptchanges because it was added
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any non-zero result gives true.
			return (System.Convert.ToBoolean(results));
		}

		#endregion
		
		#region Update Methods
			

		/// <summary>
		/// 	Updates a <see cref="UserLogDetailsXml"/> entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. This object requires that you pass in an transactionManaged object for this operation to occur under a transaction.</param>
		/// <param name="entity">A <see cref="UserLogDetailsXml"/> entity.</param>
		public override bool Update(TransactionManager transactionManager, UserLogDetailsXml entity)
		{
		    // Create a instance of the UserLogDetailsXml class.
		    SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.User_Log_Details_XML_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@LogId", DbType.Int32, entity.LogId);
			// OriginalLogId locates the existing row, so LogId itself may be changed by this
			// update.
			database.AddInParameter(commandWrapper, "@OriginalLogId", DbType.Int32, entity.OriginalLogId);
			database.AddInParameter(commandWrapper, "@Xml", DbType.AnsiString, entity.Xml);

			int results = 0;

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			// execute command
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked copy is released so that a later load does not return stale cached
			// values.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// set the original key
			entity.OriginalLogId = entity.LogId;
			// call acceptchanges because it was updated
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return (System.Convert.ToBoolean(results));
		}
			
		#endregion
	} // end class
} // end namespace
