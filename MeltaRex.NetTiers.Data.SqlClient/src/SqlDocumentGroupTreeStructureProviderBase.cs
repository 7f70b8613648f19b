#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Schema;
using System.Collections;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentGroupTreeStructureProviderBase"/> implementation that uses Sql Server as it's datasource.
	/// </summary>
	public abstract class SqlDocumentGroupTreeStructureProviderBase : DocumentGroupTreeStructureProviderBase
	{
		#region Declarations

		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentGroupTreeStructureProviderBase"/> instance.
		/// </summary>
		public SqlDocumentGroupTreeStructureProviderBase()
		{
		
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlDocumentGroupTreeStructureProviderBase"/> instance using the supplied parameters
		/// </summary>
		/// <param name="connectionString">The connection to access the datasource</param>
		/// <param name="useStoredProcedure">Determines if stored procedures will be used for data access</param>
		/// <param name="providerInvariantName">The name of the datasource provider</param>
		public SqlDocumentGroupTreeStructureProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// These values are used as given, with no check. A null connection string only fails
			// when a method builds its SqlDatabase.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Get or sets the connectionString for the Sql Server datasource
		/// </summary>
		public string ConnectionString
		{
			get	{ return _connectionString; }
			set	{ _connectionString = value; }
		}
		
		/// <summary>
		/// Specifies if the provider will use stored procedures when accessing data.
		/// </summary>
		public bool UseStoredProcedure
		{
			get	{ return _useStoredProcedure; }
			set	{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which is used to determine the database type for the connection
		/// </summary>
		public string ProviderInvariantName
		{
			get	{ return _providerInvariantName; }
			set	{ _providerInvariantName = value; }
		}
		
		#endregion		
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Most times, Delete method should throws an Exception:
		///		- Value associated to PK is null
		///		- Value associated to PK does not exist
		///		- Concurrency : another client delete the record before
		///		- etc...
		///	This method should only return false when execution failed without exception.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, long _treeStructureId)
		{	
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
		
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_Delete", _useStoredProcedure);
			
			database.AddInParameter(dbCommandWrapper, "@TreeStructureId", DbType.Int64, _treeStructureId);

			// OnDataRequesting Event
			OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "Delete"));
			
			int results = 0;

			// Execute within the transaction if a transaction manager is set
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommandWrapper);
			}
			else 
			{
				results = Utility.ExecuteNonQuery(database, dbCommandWrapper);
			}
			
			// The row is dropped from the entity tracking cache whether or not it was actually
			// deleted. This keeps a stale cached instance from outliving the row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Remove from EntityTracking
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentGroupTreeStructure), _treeStructureId);
				global::MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entityKey);
			}
			
			// OnDataRequested Event
			OnDataRequested(new CommandEventArgs(dbCommandWrapper, "Delete"));			

			dbCommandWrapper = null;

			// This is true when at least one row was affected. It is false when no row matched the
			// key.
			return Convert.ToBoolean(results);
		}
		#endregion


		#region Find
		
		/// <summary>
		/// Returns a collection of <c>DocumentGroupTreeStructure</c> objects based on the given SQL <c>WHERE</c> and <c>ORDER BY</c> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results. Constraints are specified as predicates that are combined with the logical AND operators (<c>&</c>), OR operators (<c>|</c>) or NOT operators (<c>!</c>). The statement can also be a stored procedure call.</param>
		/// <param name="start">Gets or sets the row number at which to start reading. First row is 0.</param>
		/// <param name="pageLength">Gets or sets the number of rows to return.</param>
		/// <param name="count">Gets the total number of rows in query.</param> 
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<DocumentGroupTreeStructure> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Hack Check
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DocumentGroupTreeStructure>();
			}
		
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
			
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_Find", _useStoredProcedure);
			
			bool searchUsingOR=false;
			// The match needs " OR " with a space on each side and in upper case. The test is ">
			// 0", so a clause that begins with " OR " does not count as an OR search.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR=true;		

			database.AddInParameter(dbCommandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// Both filters start as DBNull, so a column left out of the where clause is sent as
			// null.
			database.AddInParameter(dbCommandWrapper, "@TreeStructure", DbType.Xml, DBNull.Value);

			database.AddInParameter(dbCommandWrapper, "@TreeStructureId", DbType.Int64, DBNull.Value);

			
			// Both AND and OR become the same '|' separator, so the grouping between terms is
			// lost. Only the @SearchUsingOR flag set above tells the procedure how to combine
			// them, and it is true if OR appears anywhere in the clause.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			string[] sqlParams = whereClause.ToLower().Split('|');
			char[] trimChar = {'='};
			char[] singleQuote = {'\''};
			
			foreach (string param in sqlParams)
			{
				// Each column name is matched only when followed by a space or '=', so a name that
				// merely starts the same way is not taken for a shorter one.
				if (param.Trim().StartsWith("tree_structure ") || param.Trim().StartsWith("tree_structure="))
				{
					// The clause was lower-cased before the split, so the value passed on is
					// lower-case too. Remove(0, 14) cuts the "tree_structure" prefix, then the '='
					// and surrounding single quotes are trimmed. Example: "tree_structure = 'abc'"
					// gives "abc".
					database.SetParameterValue(dbCommandWrapper, "@TreeStructure", param.Trim().Remove(0, 14).Trim().TrimStart(trimChar).Trim().Trim(singleQuote));continue;
				}
				if (param.Trim().StartsWith("tree_structure_id ") || param.Trim().StartsWith("tree_structure_id="))
				{
					// Remove(0, 17) cuts the "tree_structure_id" prefix. This column is tested
					// after "tree_structure", and that test needs a space or '=' right after the
					// name, so "tree_structure_id=5" does not match it and reaches this branch,
					// which sends the text "5".
					database.SetParameterValue(dbCommandWrapper, "@TreeStructureId", param.Trim().Remove(0, 17).Trim().TrimStart(trimChar).Trim().Trim(singleQuote));continue;
				}
				
				// Any term that names neither supported column stops the search with an exception,
				// and nothing is run against the database.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + param);
			}

			IDataReader reader = null;
			TList<DocumentGroupTreeStructure> rows = new TList<DocumentGroupTreeStructure>();
						
			try
			{
				// OnDataRequesting Event
				OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "Find", rows as IList) );
				
				// Execute reader with Transaction
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{
					// Execute reader
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				// Create collection from reader
				DocumentGroupTreeStructureProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// we need to read to total count datatable...
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// OnDataRequested Event
				OnDataRequested(new CommandEventArgs(dbCommandWrapper, "Find", rows as IList));
			}
			finally
			{
				// The reader is closed even when filling the list or reading the count throws.
				if (reader != null) reader.Close();
					// Close the reader
							dbCommandWrapper = null;
			}
			return rows;		
		}
		
		/// <summary>
		/// Returns a collection of <c>DocumentGroupTreeStructure</c> objects based on the given SQL <c>WHERE</c> and <c>ORDER BY</c> clause.
		/// </summary>
		/// <param name="transactionManager">A <c>TransactionManager</c> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects for parameterized query.</param>
		/// <param name="orderBy">Specifies a SQL ORDER BY expression that specifies the sort criteria and sort order for the rows in the result set. This does NOT include the words <c>ORDER BY</c>. e.g. <c>lastname desc,firstname asc</c>.</param>
		/// <param name="start">Gets or sets the row number at which to start reading. First row is 0.</param>
		/// <param name="pageLength">Gets or sets the number of rows to return.</param>
		/// <param name="count">Gets the total number of rows in query.</param> 
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<DocumentGroupTreeStructure> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;

			if (parameters == null){
				sqlParams = new SqlFilterParameterCollection();
			}else{
				sqlParams = parameters.GetParameters();
			}

			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
			
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_Find_Dynamic", typeof(DocumentGroupTreeStructureColumn), sqlParams, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlParams.Count; i++)
			{
				// Every parameter is assumed to be a SqlFilterParameter. Any other type comes back
				// null from the "as" cast and throws on the next line.
				SqlFilterParameter sqlParam = sqlParams[i] as SqlFilterParameter;
				database.AddInParameter(dbCommandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}
			
			TList<DocumentGroupTreeStructure> rows = new TList<DocumentGroupTreeStructure>();
			IDataReader reader = null;
			
			try
			{
				// OnDataRequesting Event
				OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "Find", rows as IList) );
				
				// Execute reader with Transaction
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{
					// Execute reader
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				
				// Create collection from reader
				DocumentGroupTreeStructureProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// This is a fallback used when the command returns no second result set holding
				// the total count.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// OnDataRequested Event
				OnDataRequested(new CommandEventArgs(dbCommandWrapper, "Find", rows as IList));
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				// Close the reader
					dbCommandWrapper = null;
			}

			return rows;		
		}
				
		#endregion 
		
		#region GetAll
		
		/// <summary>
		/// Returns all rows from the DocumentGroupTreeStructures table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets or sets the row number at which to start reading. First row is 0.</param>
		/// <param name="pageLength">Gets or sets the number of rows to return.</param>
		/// <param name="count">Gets the total number of rows in query without pagination.</param> 
		/// <remarks>Operation does not use transaction</remarks>
		/// <returns>A <see cref="TList"/> of <c>DocumentGroupTreeStructure</c> objects.</returns>
		public override TList<DocumentGroupTreeStructure> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		    count = -1;
			// Default DbCommand Spname
			string spName = "Operation.Document_Group_Tree_Structure_Get_List";
			
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
			
			// Create command object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, _useStoredProcedure);
			
			IDataReader reader = null;
			
			TList<DocumentGroupTreeStructure> rows = new TList<DocumentGroupTreeStructure>();
			
			try
			{
				// OnDataRequesting Event
				OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "GetAll", rows as IList) );
				
				// Execute reader with Transaction
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{
					// Execute reader
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				// Create collection from reader
				DocumentGroupTreeStructureProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// Get Total Count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
					    count = reader.GetInt32(0);
					}
				}
				
				// OnDataRequested Event
				OnDataRequested(new CommandEventArgs(dbCommandWrapper, "GetAll", rows as IList));
			}
			finally
			{
				if (reader != null) reader.Close();
					// Close the reader
							dbCommandWrapper = null;
			}
			
			return rows;
		}
		#endregion GetAll 

		#region GetPaged
		
		/// <summary>
		/// Returns a collection of <c>DocumentGroupTreeStructure</c> objects based on the given SQL <c>WHERE</c> and <c>ORDER BY</c> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results. Constraints are specified as predicates that are combined with the logical AND operators (<c>&</c>), OR operators (<c>|</c>) or NOT operators (<c>!</c>). The statement can also be a stored procedure call.</param>
		/// <param name="orderBy">An SQL ORDER BY clause (e.g. SupplierID DESC, CategoryID ASC)</param>
		/// <param name="start">Gets or sets the row number at which to start reading. First row is 0.</param>
		/// <param name="pageLength">Gets or sets the number of rows to return.</param>
		/// <param name="count">Gets the total number of rows in query without pagination.</param> 
		/// <remarks>This function will possibly be used when the dataset is large and when we only needed a portion of the data.</remarks>
		/// <returns>A <see cref="TList"/>.</returns>
		public override TList<DocumentGroupTreeStructure> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
			
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_GetPaged", _useStoredProcedure);
		
			if (dbCommandWrapper.CommandType == CommandType.Text && dbCommandWrapper.CommandText != null)
			{
				// For text commands a random eight-character suffix is added to the page-index
				// name, so two paged queries on the same connection or batch do not clash on the
				// same name.
				dbCommandWrapper.CommandText = dbCommandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(dbCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<DocumentGroupTreeStructure> rows = new TList<DocumentGroupTreeStructure>();
			try
			{
				// OnDataRequesting Event
				OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "GetPaged", rows as IList) );
				
				// Execute reader with Transaction
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{
					// Execute reader
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				// Create collection from reader
				DocumentGroupTreeStructureProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				// we need to read to total count datatable...
                
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// OnDataRequested Event
				OnDataRequested(new CommandEventArgs(dbCommandWrapper, "GetPaged", rows as IList));
			}
			catch (Exception)
			{
				throw;
			}
			finally
				{
					if (reader != null)
						reader.Close();

				// Close the reader
							dbCommandWrapper = null;
			}
			return rows;		
		}		
		#endregion 
		
		#region GetByTreeStructureId
		
		/// <summary>
		/// Gets rows from the datasource based on the <c>TreeStructureId</c> key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_treeStructureId">key.</param>
		/// <param name="start">Gets or sets the row number at which to start reading. First row is 0.</param>
		/// <param name="pageLength">Gets or sets the number of rows to return.</param>
		/// <param name="count">Gets the total number of rows without pagination.</param> 
		/// <returns>Returns an instance of the <c>DocumentGroupTreeStructure</c> class, or null if none is found.</returns>
		public override DocumentGroupTreeStructure GetByTreeStructureId(TransactionManager transactionManager, long _treeStructureId, int start, int pageLength, out int count)
		{
			// Create instance of the database
  			Database database = new SqlDatabase(_connectionString);

			// Create command object
  			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_GetByTreeStructureId", _useStoredProcedure);

					database.AddInParameter(dbCommandWrapper, "@TreeStructureId", DbType.Int64, _treeStructureId);
			
			IDataReader reader = null;
			TList<DocumentGroupTreeStructure> rows = new TList<DocumentGroupTreeStructure>();
			
			try
			{
				// OnDataRequesting Event
				OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "GetByTreeStructureId", rows as IList) );
				
				// Execute reader with Transaction
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{
					// Execute reader
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				// Create collection from reader
				DocumentGroupTreeStructureProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// Get Total Count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// OnDataRequested Event
				OnDataRequested(new CommandEventArgs(dbCommandWrapper, "GetByTreeStructureId", rows as IList));
			}
			finally
			{
				if (reader != null) reader.Close();
					// Close the reader
							dbCommandWrapper = null;
			}
			
			// The key should match at most one row. No row returns null, and more than one throws
			// instead of picking a row.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count < 1)
			{
				return null;
			}
			else
				throw new DataException("Cannot find the unique instance of the class.");	
		}
		#endregion
		
		#region BulkInserts
		/// <summary>
		/// Bulk inserts all rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <c>DocumentGroupTreeStructure</c> objects.</param>
		/// <remarks>AcceptChanges is called upon successful completion.</remarks>
		/// <exception cref="Exception">DbExceptions will be thrown from this method. You need to manaage your transaction accordingly.</exception>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentGroupTreeStructure> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A bulk copy joins the caller's transaction only when the manager is open. Otherwise
			// it opens its own connection, so its rows are not rolled back with that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTran = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
								
			// The timeout is 360 seconds, which is six minutes.
			bulkCopy.BulkCopyTimeout = 360;			
			// The table name here has the Operation schema, as the procedures used elsewhere do.
			bulkCopy.DestinationTableName = "[Operation].[Document_Group_Tree_Structure]";
			
			DataTable bulkData = new DataTable();
			// The DataTable column names must match the mapping source names below. Both columns
			// refuse nulls, so a null TreeStructure throws when the row is added.
			DataColumn TreeStructure = bulkData.Columns.Add("Tree_Structure", typeof(string));
			TreeStructure.AllowDBNull = false;
			DataColumn TreeStructureId = bulkData.Columns.Add("Tree_Structure_ID", typeof(long));
			TreeStructureId.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("Tree_Structure", "Tree_Structure");
			
			bulkCopy.ColumnMappings.Add("Tree_Structure_ID", "Tree_Structure_ID");
			
			foreach (DocumentGroupTreeStructure entity in entities)
			{
				// Only newly added entities are copied
				if (entity.EntityState != EntityState.Added)
				{
				    continue;
                }
            
				DataRow row = bulkData.NewRow();
							
						
				row["Tree_Structure"] = entity.TreeStructure;
                        				
				row["Tree_Structure_ID"] = entity.TreeStructureId;
							
				bulkData.Rows.Add(row);
			}
			
			// The write happens only after every row has been staged. If it throws, the loop below
			// never runs, so no entity has AcceptChanges called on it.
			try
			{
				bulkCopy.WriteToServer(bulkData);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Nothing left to do here, exceptions will be thrown from the BulkCopy if unsuccessful
			foreach (DocumentGroupTreeStructure entity in entities)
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
		/// Inserts a <c>DocumentGroupTreeStructure</c> object into the datasource using a <see cref="TransactionManager"/> object
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><c>DocumentGroupTreeStructure</c> object to insert.</param>
		/// <returns>Returns true if operation succeeded</returns>
		public override bool Insert(TransactionManager transactionManager, DocumentGroupTreeStructure entity)
		{
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
		
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_Insert", _useStoredProcedure);

			database.AddInParameter(dbCommandWrapper, "@TreeStructure", DbType.Xml, entity.TreeStructure);
			// The new identity value is an output parameter, 8 bytes wide for a bigint.
			database.AddOutParameter(dbCommandWrapper, "@TreeStructureId", DbType.Int64, 8);
			
			int results = 0;

			// OnDataRequesting Event
			OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "Insert", entity) );
			// Execute within the transaction if a transaction manager is set
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommandWrapper);
			}
			else 
			{
				results = Utility.ExecuteNonQuery(database, dbCommandWrapper);
			}
			
			// Retrieve output values
			object _TreeStructureId = database.GetParameterValue(dbCommandWrapper, "@TreeStructureId");
			// This cast throws if the procedure leaves the output as DBNull. The value must be
			// read after execution and before AcceptChanges, so the entity keeps its real key.
			entity.TreeStructureId = (long)_TreeStructureId;
						
			// AcceptChanges
			entity.AcceptChanges();

			// OnDataRequested Event
			OnDataRequested(new CommandEventArgs(dbCommandWrapper, "Insert", entity));

			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Updates a <c>DocumentGroupTreeStructure</c> object in the datasource using a <see cref="TransactionManager"/> object
		/// </summary>
		/// <remarks>Delete method should throws an Exception when :
		///		- Value associated to PK is null
		///		- Value associated to PK does not exist
		///		- Concurrency : another client delete the record before
		///		- etc...
		///	This method should only return false when execution failed without exception.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><c>DocumentGroupTreeStructure</c> object to update.</param>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Update(TransactionManager transactionManager, DocumentGroupTreeStructure entity)
		{
		
			// Create instance of the database
			Database database = new SqlDatabase(_connectionString);
		
			// Create command wrapper object
			DbCommand dbCommandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Document_Group_Tree_Structure_Update", this.UseStoredProcedure);
			
			database.AddInParameter(dbCommandWrapper, "@TreeStructure", DbType.Xml, entity.TreeStructure);

			database.AddInParameter(dbCommandWrapper, "@TreeStructureId", DbType.Int64, entity.TreeStructureId);

			int results = 0;

			// OnDataRequesting Event
			OnDataRequesting(new CommandEventArgs(dbCommandWrapper, "Update", entity) );
			// Execute within the transaction if a transaction manager is set
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommandWrapper);
			}
			else 
			{
				results = Utility.ExecuteNonQuery(database, dbCommandWrapper);
			}
			
			// Tracking is stopped so that the next load caches fresh state rather than serving
			// this instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Refresh EntityTracking for the updated object
				global::MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// AcceptChanges
			entity.AcceptChanges();

			// OnDataRequested Event
			OnDataRequested(new CommandEventArgs(dbCommandWrapper, "Update", entity));			

			// An update that matched no row returns false, but AcceptChanges has already run on
			// the entity.
			return Convert.ToBoolean(results);
		}
	}
}
