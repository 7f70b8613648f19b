using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the generated DataProvider flavor. 
	/// </summary>
	public abstract class SqlDocumentPropertyValueLinkGroupProviderBase : DocumentPropertyValueLinkGroupProviderBase
	{
		/// <summary>
		/// Null until it is set through the constructor or the ConnectionString property. A fresh
		/// SqlDatabase is built from it on every call.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Passed on to StoredProcedureProvider for each command. GetPaged checks for
		/// CommandType.Text, so the command can be text as well as a stored procedure.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#region Constructors
		///<summary>
		/// Constructs an instance of the SqlDocumentPropertyValueLinkGroupProviderBase class
		///</summary>
		public SqlDocumentPropertyValueLinkGroupProviderBase()
		{
		}
		
		///<summary>
		/// Constructs an instance of the SqlDocumentPropertyValueLinkGroupProviderBase class
		///</summary>
		public SqlDocumentPropertyValueLinkGroupProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the connection string to the datasource.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				_connectionString = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the UseStoreProcedure property
		/// </summary>
		public bool UseStoredProcedure
		{
			get
			{
				return _useStoredProcedure;
			}
			set
			{
				_useStoredProcedure = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName Property
		/// </summary>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
			}
		}
		#endregion

		#region Get By Index Methods Implementation
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Fk_Document_Property_Value_Link_Group_XDocument_Property_Value index.
		/// </summary>
		/// <param name="_documentPropertyValueId"> The _document property value id. </param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>MeltaRex.NetTiers.Entities.TList&lt;DocumentPropertyValueLinkGroup&gt;</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(TransactionManager transactionManager, System.Int32 _documentPropertyValueId, int start, int pageLength, out int count)
		{			
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", _useStoredProcedure);			
			
			database.AddInParameter(commandWrapper, "@DocumentPropertyValueId", DbType.Int32, _documentPropertyValueId);
			
			// Create DataReader for our result.
			System.Data.IDataReader results = null;
						
			TList<DocumentPropertyValueLinkGroup> entity = new TList<DocumentPropertyValueLinkGroup>();
			try
			{
				// let's give user a chance to touch the command object.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", entity));
				
				// Execute the SP.
				if( transactionManager != null )
				{
					results = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteReader(database, commandWrapper);
				}

				// The first result set holds the rows and the optional second holds the total.
				// Fill must finish reading the rows before NextResult can move on to the total.
				Fill(results, entity, start, pageLength);
				// -1 means the procedure returned no total, so callers must not treat it as a row
				// count.
				count = -1;
				// Only the first column of the first row of the second result set is read, and it
				// must be an Int32.
				if (results.NextResult())
				{
					// next resultset contains our information.
					if(results.Read())
					{
						// Get the total count.
						count = results.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue", entity));
			}
			finally
			{
				// The reader is closed on failure too, because when no TransactionManager is given
				// it holds the connection that Utility opened.
				if (results!= null) 
					results.Close();
					
				commandWrapper = null;
			}
			
			return entity;
		}
		#endregion
		
		#region Delete Methods	
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _id)
		{	
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Delete", _useStoredProcedure);						
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			// Execute command on a transaction
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Stop tracking the deleted entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the type and the primary key, so it must match
				// the key used when the entity was first tracked. Untracking happens only after
				// the delete has run; if ExecuteNonQuery throws, the entity stays tracked.
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(DocumentPropertyValueLinkGroup), _id);
				EntityManager.StopTracking(key);
			}
						
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			// Any non-zero affected-row count gives true, and 0 (no row with that Id) gives false;
			// no exception is raised.
			return (System.Convert.ToBoolean(results));
		}
		
		#endregion
		
		#region Find Methods
	
		/// <summary>
		/// Finds rows in the datasource that satisfy the specified <paramref name="whereClause"/>.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the returned data. The WHERE keyword is not included.</param>
		/// <param name="start">Gets the zero-based index of the first row to include in the returned collection of matching entities.</param>
		/// <param name="pageLength">Specifies the maximum number of entities to return, starting at the zero-based <paramref name="start"/>.</param>
		/// <param name="count">Number of items in the returned collection of entities that match the specified filter, if applicable. </param>		
		/// <returns>Entity collection of type <c>DocumentPropertyValueLinkGroup</c>.</returns>
		public override TList<DocumentPropertyValueLinkGroup> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// make sure the WHERE clause does not contain a statement separator
			// as this approach is vulnerable to SQL Injection attacks.
			count = -1;
			// A clause containing ';' returns an empty list with count left at -1, without
			// reaching the database. A null whereClause throws a NullReferenceException here.
			if (whereClause.IndexOf(";") > -1)
				return new TList<DocumentPropertyValueLinkGroup>();
			
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Find", _useStoredProcedure);
			
			// (fyi, this is a small hack for badly formed @SearchUsingOR params)
			bool searchUsingOR = false;
			// IndexOf(" OR ") > 0 needs the OR to follow some text, so a clause that begins with "
			// OR " does not switch the procedure into OR mode; the check is case-sensitive, so a
			// lowercase "or" leaves @SearchUsingOR false.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);			
			// Both filter parameters start as DBNull so that a column absent from the clause is
			// passed as null to the procedure.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, System.DBNull.Value);
			
			// Both connectors are folded into one separator before splitting, so mixing AND and OR
			// is not an error, but only the single @SearchUsingOR flag decides how the procedure
			// combines the terms. Like the OR check, this only matches upper-case, space-padded
			// AND and OR.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowering the whole clause also lowers the quoted values, so "Name = 'Alpha'" sends
			// "alpha" as @Name.
			string[] clauses = whereClause.ToLower().Split('|');
			
			char[] eq = new char[]{'='};
			char[] quote = new char[]{'\''};
			
			foreach (string s in clauses)
			{
				// Requiring a space or '=' after "id" keeps a column such as "identifier" from
				// matching. Remove(0, 2) strips the column name, then the '=' and the single
				// quotes: "id = '5'" gives "5".
				if (s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
					database.SetParameterValue(commandWrapper, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				if (s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
				{
					// Remove(0, 4) drops "name"; "name='abc'" gives "abc". Any clause part that
					// names neither column throws ArgumentException below instead of being
					// ignored.
					database.SetParameterValue(commandWrapper, "@Name", s.Trim().Remove(0, 4).Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
			
			System.Data.IDataReader reader = null;
			TList<DocumentPropertyValueLinkGroup> entityList = new TList<DocumentPropertyValueLinkGroup>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, entityList, start, pageLength);
				if (reader.NextResult())
				{
					// next resultset contains our information.
					if(reader.Read())
					{
						// Get the total count.
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				if (reader != null)reader.Close();
				commandWrapper = null;
			}
			return entityList;
		}
		
		/// <summary>
		/// Finds rows in the datasource that satisfy the specified <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">Represents a collection of parameters, which can be constructed in a semicolon-delimited list, for use with finding operations.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the datasource. The ORDER BY keyword is not included.</param>
		/// <param name="start">Gets the zero-based index of the first row to include in the returned collection of matching entities.</param>
		/// <param name="pageLength">Specifies the maximum number of entities to return, starting at the zero-based <paramref name="start"/>.</param>
		/// <param name="count">Number of items in the returned collection of entities that match the specified filter, if applicable. </param>		
		/// <returns>Entity collection of type <c>DocumentPropertyValueLinkGroup</c>.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<DocumentPropertyValueLinkGroup> Find(TransactionManager transactionManager, MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			if(parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
				
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Find_Dynamic", typeof(DocumentPropertyValueLinkGroupColumn), sqlParams, orderBy, start, pageLength);
			
			// Add Parameters to Command Object
			foreach(SqlFilterParameter param in sqlParams)
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
				
			// Create DataReader for our result.
			System.Data.IDataReader reader = null;
			
			TList<DocumentPropertyValueLinkGroup> tmp = new TList<DocumentPropertyValueLinkGroup>();
			
			try
			{
				// let's give user a chance to touch the command object.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				// Execute the SP.
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The dynamic command already received start and pageLength, so every returned row
				// is kept here. count falls back to the number of rows read.
				Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					// next resultset contains our information.
					if(reader.Read())
					{
						// Get the total count.
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader!= null) 
					reader.Close();
					
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		#endregion Find Methods
		
		#region GetAll Methods
		
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup objects.</returns>
		public override TList<DocumentPropertyValueLinkGroup> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Get_List", _useStoredProcedure);			
			

			// Create DataReader for our result.
			System.Data.IDataReader results = null;
			
			// Create Instance of the Entity and set the ItemCollection
			TList<DocumentPropertyValueLinkGroup> tmp = new TList<DocumentPropertyValueLinkGroup>();
			
			try
			{
				// let's give user a chance to touch the command object.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));

				// Execute the SP.
				if( transactionManager != null )
				{
					results = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(results, tmp, start, pageLength);
				count = -1;
				if (results.NextResult())
				{
					// next resultset contains our information.
					if(results.Read())
					{
						// Get the total count.
						count = results.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (results!= null) 
					results.Close();
					
				commandWrapper = null;
			}
			
			return tmp;
		}
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause"> A <see cref="System.String"/> instance that contains the WHERE clause for the SP (exclude the WHERE keyword).</param>
		/// <param name="orderBy"> A <see cref="System.String"/> instance that contains the ORDER BY clause for the SP (exclude the ORDER BY keywords).</param>
		/// <param name="pageIndex">Index of the page.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">out. The total row count.</param>
		/// <returns>Returns a typed collection of DocumentPropertyValueLinkGroup objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND, NOT, IN, LIKE)</remarks>
		public override TList<DocumentPropertyValueLinkGroup> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{	
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_GetPaged", _useStoredProcedure);			
			
			// Replace formatting parameter so that query isn't re-parsed and re-planned every time the 
			// where clause is changed. This should still be safe from injection attacks since we're using
			// parameters.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Appending eight random hex characters to the page-index placeholder gives each
				// text command its own temporary name. The where clause and order by are still
				// passed as parameters below, not spliced into the text.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Despite the name @PageIndex, the caller's start value is passed here unchanged, and
			// paging is done by the procedure. That is why the rows below are filled with 0 and
			// int.MaxValue instead of start and pageLength.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			// Create DataReader for our result.
			System.Data.IDataReader results = null;
			TList<DocumentPropertyValueLinkGroup> entityList = new TList<DocumentPropertyValueLinkGroup>();
			try
			{
				// let's give user a chance to touch the command object.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));

				// Execute the SP.
				if( transactionManager != null )
				{
					results = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(results, entityList, 0, int.MaxValue);
				// count falls back to the number of rows read when no second result set carries a
				// total. The other list methods fall back to -1 instead.
				count = entityList.Count;
				if (results.NextResult())
				{
					// next resultset contains our information.
					if(results.Read())
					{
						// Get the total count.
						count = results.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (results!= null) 
					results.Close();
					
				commandWrapper = null;
			}
			
			return entityList;
		}
		#endregion 
		#region GetById

		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// This method is important in entity tracking because it is unique. It ensures that multiple copies of the same
		/// object are not loaded so that you can potentially have concurrent copies of the same object. Filling of external
		/// collections still has yet to be implemented.
		/// </remarks>
		/// <returns> A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup"/> class.</returns>
		public override MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_GetById", _useStoredProcedure);			

			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
									
			// Create DataReader for our result.
			System.Data.IDataReader results = null;
			
			// Create Instance of the Entity and set the ItemCollection
			TList<DocumentPropertyValueLinkGroup> tmp = new TList<DocumentPropertyValueLinkGroup>();
			
			try
			{
				// let's give user a chance to touch the command object.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmp));


				// Execute the SP.
				if( transactionManager != null )
				{
					results = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength apply even here, so a start above 0 can leave tmp empty and
				// return null for an existing row.
				Fill(results, tmp, start, pageLength);
				count = -1;
				if (results.NextResult())
				{
					// next resultset contains our information.
					if(results.Read())
					{
						// Get the total count.
						count = results.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmp));
			}
			finally
			{
				if (results!= null) 
					results.Close();
					
				commandWrapper = null;
			}
			
			// Returns null for no match and the entity for exactly one. More than one row with the
			// same key is reported as a DataException rather than picking one.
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
		
		#region BulkInsert
		
		///<summary>
		/// Bulk inserts a <see cref="T:TList<DocumentPropertyValueLinkGroup>"/> into the <c>Document_Property_Value_Link_Group</c> table.
		///</summary>
		///<param name="entities">The <see cref="T:TList<DocumentPropertyValueLinkGroup>"/> object to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DocumentPropertyValueLinkGroup> entities)
		{	
			// Inside an open TransactionManager the copy reuses its connection and transaction, so
			// the rows commit or roll back with it. Otherwise it opens its own connection from
			// _connectionString.
			SqlBulkCopy bulkCopy = null;

			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 allows six minutes for one WriteToServer call.
			bulkCopy.BulkCopyTimeout = 360;
			// The destination table name carries the Document schema, like the procedures.
			bulkCopy.DestinationTableName = "[Document].[Document_Property_Value_Link_Group]";
			DataTable dataTable = new DataTable();

            // Id is copied from the entity, so rows keep their existing Id values rather than
            // taking new ones from the table.
            DataColumn columnId = dataTable.Columns.Add("Id", typeof (System.Int32));
            columnId.AllowDBNull = false;
            DataColumn columnName = dataTable.Columns.Add("Name", typeof (System.String));
            columnName.AllowDBNull = true;
			
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			
			foreach (DocumentPropertyValueLinkGroup entity in entities)
			{
				// Only entities in the Added state are copied; modified, unchanged or deleted ones
				// in the same list are skipped without error.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["Id"] = entity.Id;
					// The column allows null, and a null Name is stored as a database null.
					row["Name"] = entity.Name;
					
					dataTable.Rows.Add(row);
				}
				
			}

			// All qualifying rows go in one call. An empty table still makes a round trip and
			// writes nothing.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Reset flags on entities
			foreach (DocumentPropertyValueLinkGroup entity in entities)
			{
				// The state is checked again so that only the rows actually written are marked
				// unchanged. AcceptChanges alters the state, so it must come after WriteToServer;
				// if the write throws, no entity is reset.
				if (entity.EntityState != EntityState.Added)
					continue;
					
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods

		///<summary>
		/// Inserts a <see cref="DocumentPropertyValueLinkGroup"/> object into the database.
		///</summary>
		///<param name="entity">The <see cref="DocumentPropertyValueLinkGroup"/> object to insert.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup entity)
		{
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Insert", _useStoredProcedure);						
			
			// if the PK has an Identity SP param we'll add a dummy identity value for setting up parameters;
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);

			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
			// Execute command on a transaction
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			object pkId = database.GetParameterValue(commandWrapper, "@Id");
			// The cast assumes the procedure always sets @Id; a DBNull value here throws
			// InvalidCastException.
			entity.Id = (int)pkId;

			// AcceptChanges runs only after the new key is copied back, so the entity leaves
			// Insert unchanged and holding its database key.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return (System.Convert.ToBoolean(results));
		}
		#endregion
		#region Update Methods

		///<summary>
		/// Updates an existing row in the  DataSource with the original values. The object is identified by its primary key.
		///</summary>
		/// <param name="entity">The object to update in the database.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroup entity)
		{
			// Create Instance of the Database class.
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			
			// Create command object with SP as command text.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Value_Link_Group_Update", _useStoredProcedure);			

			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
			// Execute command on a transaction
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The entity is untracked by its own key before its state is reset, so a later load
			// does not return a stale tracked copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// As with Delete, an Update that matches no row returns false rather than throwing.
			return (System.Convert.ToBoolean(results));
		}
		#endregion
	}
}
