#region Using Directives
using System;
using System.Collections.Generic;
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
	///This class provide access to the SqlClient provider database.
	///Follow this flow diagram :
	/// 1 - Take an object call Provider. To access provider method, call DataRepository.Provider.xyz [ xyz is method of the DAL modul ]
	/// 2 - Provider object have to invoke a static proxy class call DataSource Execution to get an execution method [with with good type]
	/// 3 - With DataSource and usage data, provider can make good invokation ot the execution.
	/// 4 - Execution can have Stored Procedure, Sql or other needed field for current provider
	/// 5 - Execution must have right command method return type ExecuteNonQuery, ExecuteReader, ...
	/// </summary>
	public abstract class SqlDocumentGroupNodeDocumentRecordProviderBase : DocumentGroupNodeDocumentRecordProviderBase
	{
		#region Variable Declarations
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		 
		#endregion
		
		#region Constructors
		///<summary>
		///Constructor
		///</summary>
		public SqlDocumentGroupNodeDocumentRecordProviderBase()
		{
		}

		///<summary>
		///Constructor
		///</summary>
		public SqlDocumentGroupNodeDocumentRecordProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString of this provider
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the UseStoredProcedure of this provider
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName of this provider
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
		/// <param name="_nodeId">The NodeId.</param>
		/// <param name="_documentId">The DocumentId.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Delete%</remarks>
		public override bool Delete(TransactionManager transactionManager, int _nodeId, int _documentId)
		{
			
		    // Create instance of the database object
		    SqlDatabase _database = new SqlDatabase(_connectionString);
		
			// The key values are passed from the parameters, not read from an entity, so a caller
			// can delete a row it never loaded.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Delete", _useStoredProcedure );
			
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, _nodeId);
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, _documentId);
			
			OnDataRequesting(new CommandEventArgs(cmd, "Delete"));
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, cmd );
			}
			else
			{
				results = Utility.ExecuteNonQuery( _database, cmd );
			}

			// After the delete the cached entity under the same composite key is dropped, so later
			// lookups do not return a row that is gone.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupNodeDocumentRecord),  _nodeId , _documentId );
				EntityManager.StopTracking(entityKey);
			}

			// Log Deletions
			OnDataRequested(new CommandEventArgs(cmd, "Delete"));
			
			cmd = null;
			// Any affected row count other than zero gives true; zero means no row matched the
			// key.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// 	Find rows in DataSource with a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="whereClause">The WHERE SQL clause to filter the results by.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Find%</remarks>
		public override TList<DocumentGroupNodeDocumentRecord> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 signals that no total was read; it stays so if the procedure returns no second
			// result set.
			count = -1;
			
			// Protect against SQL Injections
			if ( whereClause.IndexOf(";") > -1 ) return new TList<DocumentGroupNodeDocumentRecord>();
			
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Find", _useStoredProcedure );
			
			bool searchUsingOR = false;
			// The OR test looks for " OR " with surrounding spaces at an index above zero, so the
			// flag is set only when OR appears after the first term; lower-case "or" leaves the
			// flag false.
			if ( whereClause.IndexOf(" OR ") > 0 ) searchUsingOR = true;
			
			_database.AddInParameter(cmd, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			// Both key filters start as DBNull so a column not named in the where clause is passed
			// as null rather than left unset.
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, System.DBNull.Value);
			   
			   // parse the where clause to pick out the parameters to add to the query
			   whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			   // Lower-casing happens after the split on " AND "/" OR ", so lower-case connectives
			   // are not split and end up inside one term, which then fails the prefix test below.
			   string [] args = whereClause.ToLower().Split('|');
			   char[] deli = "=".ToCharArray();
			   char[] delTrim = "'".ToCharArray();
			   foreach ( string parameter in args )
			   {
			      // The prefix must be followed by a space or '=' so that a column whose name
			      // merely starts with node_id is not taken for this one.
			      if ( parameter.Trim().StartsWith("node_id ") || parameter.Trim().StartsWith("node_id=") )
			      {
			          // Remove(0,7) drops the seven characters of "node_id", then the '=' and
			          // single quotes are trimmed. Example: "node_id = '42'" gives "42", passed as
			          // a string to the Int32 parameter.
			          _database.SetParameterValue(cmd, "@NodeId", parameter.Trim().Remove(0,7).Trim().TrimStart(deli).Trim().Trim(delTrim));
			      }
			      else if ( parameter.Trim().StartsWith("document_id ") || parameter.Trim().StartsWith("document_id=") )
			      {
			          // Same parsing as above with the eleven characters of "document_id".
			          // Example: "document_id=7" gives "7".
			          _database.SetParameterValue(cmd, "@DocumentId", parameter.Trim().Remove(0,11).Trim().TrimStart(deli).Trim().Trim(delTrim));
			      }
				  else
				  {
				     // Any term other than the two key columns is rejected, including operators
				     // such as "<" or "LIKE", which reach this branch only when the term does not
				     // start with a known column name.
				     throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				  }
				}

			IDataReader reader = null;
			
    		TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "Find", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				// Paging here is applied on the client: Fill skips the first start rows and keeps
				// at most pageLength of them.
				Fill(reader, rows, start, pageLength);

				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(cmd, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}

			return rows;

		}


		/// <summary>
		/// 	Find rows in DataSource using a collection of filter parameters.
		/// </summary>
		public override TList<DocumentGroupNodeDocumentRecord> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{

			// Create a new list of SqlFilterParameter
			SqlFilterParameterCollection sqlFilters = null;
				
			// make a copy of the collection if the argument is given.
			if ( parameters != null ) 
			{
			   // The filter collection is obtained from the parameters object; when none is given
			   // an empty collection is used so the command is built with no filter terms.
			   sqlFilters = parameters.GetParameters();
			}
			else
			{
				sqlFilters = new SqlFilterParameterCollection();
			}

			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    // This overload builds its command from the column enum, filters, order, start and
		    // page length, and takes no _useStoredProcedure argument.
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Find_Dynamic", typeof(DocumentGroupNodeDocumentRecordColumn), sqlFilters, orderBy, start , pageLength );
			        
			for (int i = 0; i < sqlFilters.Count; i++)
			{
				SqlFilterParameter param = sqlFilters[i];
			    // Each filter becomes one input parameter under its own name, so the names must
			    // match the placeholders written into the command by the line above.
			    _database.AddInParameter(cmd, param.Name, param.DbType, param.GetValue());
			}
			
  			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "Find", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				// Paging was already passed to the command, so every returned row is read here
				// from index 0 with no upper limit.
				Fill( reader, rows, 0 , int.MaxValue );
				
				// If no count result set follows, the count falls back to the number of rows on
				// this page.
				count = rows.Count;
				
				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(cmd, "Find", rows ));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}

			return rows;
		}

		#endregion
		
		#region Get By Methods
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_GetList%</remarks>
		public override TList<DocumentGroupNodeDocumentRecord> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			
			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetAll", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				Fill(reader, rows, start, pageLength);

				count = -1;

				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="whereClause">The WHERE SQL clause to filter the results by.</param>
		/// <param name="orderBy">The OrderBy SQL Clause.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_GetPaged%</remarks>
		public override TList<DocumentGroupNodeDocumentRecord> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_GetPaged", _useStoredProcedure);
			// For text commands the page-index token gets an eight-character random suffix from a
			// new Guid, so each call uses a distinct name for it in the command text; stored
			// procedure commands are left unchanged.
			if (cmd.CommandType == CommandType.Text && cmd.CommandText != null) cmd.CommandText = cmd.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));

			// The where and order clauses are passed as string values to the command, and start is
			// sent as @PageIndex, so the server does the paging.
			_database.AddInParameter(cmd, "@WhereClause", System.Data.DbType.String, whereClause);
			_database.AddInParameter(cmd, "@OrderBy", System.Data.DbType.String, orderBy);
			_database.AddInParameter(cmd, "@PageIndex", System.Data.DbType.Int32, start);
			_database.AddInParameter(cmd, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
			    OnDataRequesting(new CommandEventArgs(cmd, "GetPaged", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				// All rows are read because the server has already limited them to the requested
				// page.
				Fill(reader, rows, 0, int.MaxValue);

				// Get out parameter values
				count = rows.Count;

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				OnDataRequested(new CommandEventArgs(cmd, "GetPaged", rows));
			}
			catch 
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			return rows;
		}
		
		/// <summary>
		///		Gets a row from the DataSource based on its primary key values.
		///		Nullable properties in .NET are used to represent the nullable database field. You must check if the value has been set or not
		///		before retrieving it from the Nullable property.  
		///		<example>
		///		if(myDocumentGroupNodeDocumentRecord.DocumentId != null)
		///			total += myDocumentGroupNodeDocumentRecord.DocumentId;
		///		</example>
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="_nodeId">The nodeId.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Get%</remarks>
		public override TList<DocumentGroupNodeDocumentRecord> GetByNodeId(TransactionManager transactionManager, int _nodeId, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_GetByNodeId", _useStoredProcedure);
			
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, _nodeId);
			
			IDataReader reader = null;
			
			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByNodeId", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				Fill(reader, rows, start, pageLength);

				count = -1;

				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "GetByNodeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			return rows;
		}	
		
		/// <summary>
		///		Gets a row from the DataSource based on its primary key values.
		///		Nullable properties in .NET are used to represent the nullable database field. You must check if the value has been set or not
		///		before retrieving it from the Nullable property.  
		///		<example>
		///		if(myDocumentGroupNodeDocumentRecord.DocumentId != null)
		///			total += myDocumentGroupNodeDocumentRecord.DocumentId;
		///		</example>
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="_documentId">The documentId.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Get%</remarks>
		public override TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(TransactionManager transactionManager, int _documentId, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_GetByDocumentId", _useStoredProcedure);
			
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, _documentId);
			
			IDataReader reader = null;
			
			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByDocumentId", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				Fill(reader, rows, start, pageLength);

				count = -1;

				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "GetByDocumentId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			return rows;
		}	
		
		/// <summary>
		///		Gets a row from the DataSource based on its primary key values.
		///		Nullable properties in .NET are used to represent the nullable database field. You must check if the value has been set or not
		///		before retrieving it from the Nullable property.  
		///		<example>
		///		if(myDocumentGroupNodeDocumentRecord.DocumentId != null)
		///			total += myDocumentGroupNodeDocumentRecord.DocumentId;
		///		</example>
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="_nodeId">The nodeId.</param>
		/// <param name="_documentId">The documentId.</param>
		/// <param name="start">The index of the first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">The number of results on the current page / filtered records.</param>
		/// <returns>Returns an instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Get%</remarks>
		public override DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(TransactionManager transactionManager, int _nodeId, int _documentId, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_GetByNodeIdDocumentId", _useStoredProcedure);
			
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, _nodeId);
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, _documentId);
			
			IDataReader reader = null;
			
			TList<DocumentGroupNodeDocumentRecord> rows = new TList<DocumentGroupNodeDocumentRecord>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(cmd, "GetByNodeIdDocumentId", rows));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader( transactionManager, cmd );
				}
				else
				{
					reader = Utility.ExecuteReader( _database, cmd );
				}

				// Both key parts are given, so at most one row is expected; start and pageLength
				// still go to Fill and can cut that row off if start is above zero or pageLength
				// is zero.
				Fill(reader, rows, start, pageLength);

				count = -1;

				// Get out parameter values
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(cmd, "GetByNodeIdDocumentId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				cmd = null;
			}
			
			// One row gives the entity, none gives null, and more than one is treated as a broken
			// key and raises a DataException.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else 
				throw new DataException("Cannot find the unique instance of the class.");
		}		
		
		#endregion
		
		#region BulkInsert Method
		/// <summary>	
		/// Performs BulkInsert on the TList of DocumentGroupNodeDocumentRecord entities to the database.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="entities">Type <see cref="TList`DocumentGroupNodeDocumentRecord"/> </param>		
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentGroupNodeDocumentRecord> entities)
		{
			SqlBulkCopy sbc = null;
			// An open transaction manager makes the bulk copy share its connection and
			// transaction, so the inserted rows commit or roll back with the rest of the unit of
			// work; otherwise the copy opens its own connection.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// where they would otherwise be skipped.
				sbc = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				sbc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, here six minutes for the whole copy.
			sbc.BulkCopyTimeout = 360;
			sbc.DestinationTableName = "[Operation].[Document_Group_Node_Document_Record]";
			DataTable schemaTable = new DataTable();
			DataColumn idColumn;
			
			// The in-memory table only mirrors the two key columns; the names must equal both the
			// mappings below and the destination table's columns.
			idColumn = schemaTable.Columns.Add("Node_ID", typeof(System.Int32));
			idColumn.AllowDBNull = false;
			idColumn = schemaTable.Columns.Add("Document_ID", typeof(System.Int32));
			idColumn.AllowDBNull = false;


			sbc.ColumnMappings.Add("Node_ID", "Node_ID");
			sbc.ColumnMappings.Add("Document_ID", "Document_ID");

			foreach (DocumentGroupNodeDocumentRecord entity in entities)
			{
				// skip this record as it is already in the database
				if (entity.EntityState != EntityState.Added)
					continue;
					
				DataRow row = schemaTable.NewRow();
				row["Node_ID"] = entity.NodeId;
				row["Document_ID"] = entity.DocumentId;
				schemaTable.Rows.Add(row);
			}

			// The whole table is sent in one call; if it throws, the loop below is not reached and
			// no entity has its changes accepted.
			try
			{
				sbc.WriteToServer(schemaTable);
			}
			finally
			{
				sbc.Close();
			}
			
			// We made it this far without errors, so accept the changes in the TList
			foreach (DocumentGroupNodeDocumentRecord entity in entities)
			{
				// skip this record as it is already in the database
				if (entity.EntityState != EntityState.Added)
					continue;
					
				// AcceptChanges runs only for entities that were sent, after the copy succeeded.
				entity.AcceptChanges();
			}
		}	
		#endregion
		#region Insert Methods
		
		/// <summary>
		///	Inserts a DocumentGroupNodeDocumentRecord object into the datasource using a stored procedure.
		///	If the object has an identity/auto-generated column, it's value will be set with the value
		///	generated by the server after the procedure has completed executing.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="entity">DocumentGroupNodeDocumentRecord object to insert. The Object must not have null values on non nullable columns.</param>
		/// <returns>true if the item is inserted successfully.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Insert%</remarks>
		public override bool Insert(TransactionManager transactionManager, DocumentGroupNodeDocumentRecord entity)
		{
			// Create instance of the database object
			SqlDatabase _database = new SqlDatabase(_connectionString);
		    DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Insert", _useStoredProcedure);
			
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, entity.NodeId);
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, entity.DocumentId);
			
			int results = 0;

			OnDataRequesting(new CommandEventArgs(cmd, "Insert", entity));
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, cmd );
			}
			else
			{
				results = Utility.ExecuteNonQuery( _database, cmd );
			}

			// Update the entity's original key values with new data from the data source
			entity.OriginalNodeId = entity.NodeId;
			entity.OriginalDocumentId = entity.DocumentId;
			
			// Accepts the changes made to this object
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(cmd, "Insert", entity));

			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates the <see cref="DocumentGroupNodeDocumentRecord"/> object in the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to use. Specify a null value if the operation is not to participate in a transaction.</param>
		/// <param name="entity">The<see cref="DocumentGroupNodeDocumentRecord"/> object to update. The Object must not have null values on non nullable columns.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>This method is generated from the store procedure that has name LIKE {tableName}_Update%</remarks>
		public override bool Update(TransactionManager transactionManager, DocumentGroupNodeDocumentRecord entity)
		{
			
		    // Create instance of the database object
		    SqlDatabase _database = new SqlDatabase(_connectionString);
		    
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_database, "Operation.Document_Group_Node_Document_Record_Update", _useStoredProcedure );
			           
			_database.AddInParameter(cmd, "@NodeId", DbType.Int32, entity.NodeId);
			// The original key values are sent next to the new ones because both columns form the
			// key; the row is found by the originals, so a key change moves the row rather than
			// missing it.
			_database.AddInParameter(cmd, "@OriginalNodeId", DbType.Int32, entity.OriginalNodeId);
			_database.AddInParameter(cmd, "@DocumentId", DbType.Int32, entity.DocumentId);
			_database.AddInParameter(cmd, "@OriginalDocumentId", DbType.Int32, entity.OriginalDocumentId);
			
			OnDataRequesting(new CommandEventArgs(cmd, "Update", entity));
			
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, cmd );
			}
			else
			{
				results = Utility.ExecuteNonQuery( _database, cmd );
			}

			// The tracking key may be derived from the old key values, so the entry is dropped
			// before those values are overwritten below.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Remove item from the tracking cache in case we updated/changed the PKs value
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Update the entity's original key values with new data from the data source
			entity.OriginalNodeId = entity.NodeId;
			entity.OriginalDocumentId = entity.DocumentId;
			
			// Accepts the changes made to this object
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(cmd, "Update", entity));
			
			// Zero affected rows, for example when the original keys no longer match a row, gives
			// false without raising an error.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
	}
}
