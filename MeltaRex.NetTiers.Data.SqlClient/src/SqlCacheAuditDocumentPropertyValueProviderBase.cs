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

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the Generated DataAccessLayer Code.
	/// Use this class as the base class for a domain specific class to be used 
	/// with your business logic implementation.
	/// </summary>
	public abstract class SqlCacheAuditDocumentPropertyValueProviderBase : CacheAuditDocumentPropertyValueProviderBase
	{	
		#region Private Read-Only Variables
	
		/// <summary>
		/// These fields can also be changed through the public properties below. Each method reads
		/// them at call time.
		/// </summary>
		private	string _connectionString;
		private	bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		///<summary>
		/// Constructs an instance of the SqlCacheAuditDocumentPropertyValueProviderBase.
		///</summary>
		public SqlCacheAuditDocumentPropertyValueProviderBase()
		{
		}
		
		/// <summary>
		/// Constructs an instance of the SqlCacheAuditDocumentPropertyValueProviderBase.
		/// </summary>
		public SqlCacheAuditDocumentPropertyValueProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Values are stored as given with no checks. A null connection string fails only when
			// a method first builds a database.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
	
		/// <summary>
		/// Returns the connection string for the DataProvider.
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
		/// <para>Indicates whether the DataProvider is configured to use stored procedures or not.</para>
		/// Returns TRUE if the DataProvider is configured to use stored procedures.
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
		/// <para>Indicates the invariant name of DataProvider to be used by EnterpriseLibrary.</para>
		/// Returns a string value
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

		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource using its primary key.
		/// </summary>		
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// A new SqlDatabase is created for every call, so later changes to ConnectionString
			// take effect on the next call. A transaction manager, when given, takes precedence
			// over this database for execution.
			SqlDatabase database = new SqlDatabase(_connectionString);
				
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, _id);
			
			// OnDataRequesting is raised before execution, so handlers can still inspect or change
			// the command.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0; 
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery( database, commandWrapper);
			
			// Tracking stops for this key whether or not a row was deleted. That way a later
			// lookup does not return an entity that may no longer exist.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the entity type and id in the same way the locator builds
				// it, so it matches the tracked entry.
				string _entityId = EntityLocator.ConstructKeyFromPkItems(typeof(CacheAuditDocumentPropertyValue), _id);
				EntityManager.StopTracking( _entityId );
			}
			// OnDataRequested is raised only if execution did not throw.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion

		
		#region Find methods
				
		/// <summary>
		/// Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">
		/// Contains the where clause which will be built into the Sql query.
		/// If the Order By clause is supplied here, it will be used for sorting data.
		/// <br />&nbsp;</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyValue objects.</returns>
		public override TList<CacheAuditDocumentPropertyValue> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count is set before the early return, because an out parameter must be assigned on
			// every path.
			count = -1;
			// Any semicolon in the clause returns an empty list without touching the database, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<CacheAuditDocumentPropertyValue>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Find", _useStoredProcedure);

			bool searchUsingOR = false;
			
			// The clause counts as an OR search only when an upper-case " OR " appears after the
			// first character.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, DBNull.Value);		
			database.AddInParameter(commandWrapper, "@PropertyTypeId", System.Data.DbType.Int16, DBNull.Value);		
			database.AddInParameter(commandWrapper, "@ValueId", System.Data.DbType.Int32, DBNull.Value);		
			database.AddInParameter(commandWrapper, "@Operation", System.Data.DbType.AnsiString, DBNull.Value);
			// Only upper-case " AND " and " OR " separate clauses, because the split happens
			// before lower-casing. A mix of AND and OR is sent as one all-OR search.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
		
			string[] clauses = whereClause.ToLower().Split('|');
			char[] removeText = new char[] {'='};
			char[] singleQuote = new char[] {'\''};
			
			foreach (string s in clauses)
			{
				// Each clause value is taken from after the column name. For "Id = '5'":
				// lower-cased, it is "id = '5'"; removing 2 chars gives " = '5'"; then trim, strip
				// '=', trim and strip quotes, which leaves "5". The trailing space or '=' in the
				// prefix check keeps "id" from matching longer names such as "idx".
				if ((s.Trim().StartsWith("id " )) || (s.Trim().StartsWith("id=" )))
				{
					database.SetParameterValue(commandWrapper, "@Id", s.Trim().Remove(0, 2).Trim().TrimStart(removeText).Trim().Trim(singleQuote));
				}
				else if ((s.Trim().StartsWith("propertytypeid " )) || (s.Trim().StartsWith("propertytypeid=" )))
				{
					// 14 is the length of "propertytypeid". The value string is converted to the
					// Int16 parameter type only when the command runs.
					database.SetParameterValue(commandWrapper, "@PropertyTypeId", s.Trim().Remove(0, 14).Trim().TrimStart(removeText).Trim().Trim(singleQuote));
				}
				else if ((s.Trim().StartsWith("valueid " )) || (s.Trim().StartsWith("valueid=" )))
				{
					// 7 is the length of "valueid".
					database.SetParameterValue(commandWrapper, "@ValueId", s.Trim().Remove(0, 7).Trim().TrimStart(removeText).Trim().Trim(singleQuote));
				}
				else if ((s.Trim().StartsWith("operation " )) || (s.Trim().StartsWith("operation=" )))
				{
					// 9 is the length of "operation". The value has already been lower-cased, so
					// the comparison uses lower-case text.
					database.SetParameterValue(commandWrapper, "@Operation", s.Trim().Remove(0, 9).Trim().TrimStart(removeText).Trim().Trim(singleQuote));
				}
				else
				{
					// An unrecognised column stops the whole call before any query runs. Earlier
					// clauses have only set parameters by then.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			IDataReader reader = null;
			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			
			try
			{
				// OnDataRequesting receives the still-empty list, which Fill then adds to.
				// Handlers see the same instance filled.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Paging happens here while reading, by skipping rows before start and stopping
				// after pageLength. The total comes from a second result set if one is returned;
				// otherwise count stays -1.
				CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, start, pageLength);
                if (reader.NextResult()) 
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when filling or reading the count throws, which
				// releases the connection used outside a transaction.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Returns rows meeting the filter conditions from the DataSource.
		///
		///	Use CacheAuditDocumentPropertyValueColumn enumeration for field names, operands and AddParameter type.
		///	
		///	&lt;code&gt;
		///	//Create a collection of SqlFilterParameter objects	
		///	SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
		///	
		///	filters.Add(new SqlFilterParameter(CacheAuditDocumentPropertyValueColumn.FooColumn, Operand.Equal, "Value1"));
		///	filters.Add(new SqlFilterParameter(CacheAuditDocumentPropertyValueColumn.FooColumn, Operand.NotEqual, "Value2"));
		///	
		///	int count;
		///	TList&lt;CacheAuditDocumentPropertyValue&gt; CacheAuditDocumentPropertyValueList = CacheAuditDocumentPropertyValueProvider.Find(transactionManager, filters, "", 0, 5, out count);
		///	&lt;/code&gt;
		/// </summary>
		/// <param name="parameters">Contains the 'where' clause which will be built into the Sql query</param>
		/// <param name="orderBy">Contains the 'order by' clause which will be used for sorting data.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyValue objects.</returns>
		public override TList<CacheAuditDocumentPropertyValue> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null filter collection means no filters, so the command runs with no parameters
			// added.
			SqlFilterParameterCollection sqlParams = null;
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Find_Dynamic", typeof(CacheAuditDocumentPropertyValueColumn), sqlParams, orderBy, start, pageLength);
			
			// Parameter names come from the filter collection and must match the placeholders the
			// command builder put into the dynamic SQL.
			for (int i = 0; i < sqlParams.Count; i++)
			{
				SqlFilterParameter param = sqlParams[i];
				database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}

			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// The dynamic command already has start and pageLength built in, so every returned
				// row is kept. Without a second result set, count falls back to the number of rows
				// read.
				CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
				if (reader.NextResult()) 
				{
					if (reader.Read())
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
	
		#region Get By Index Functions

		/// <summary>
		/// Gets a collection of CacheAuditDocumentPropertyValue objects from the Sql database.
		/// </summary>
		/// <param name="start">
		/// The row number at which to start reading.
		/// <br />&nbsp;</param>
		/// <param name="pageLength">
		/// The number of rows to return.
		/// <br />&nbsp;</param>
		/// <param name="count">
		/// The total number of rows in the DataSource.
		/// <br />&nbsp;</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyValue objects.</returns>
		public override TList<CacheAuditDocumentPropertyValue> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;

			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

                CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, start, pageLength);
				// count is -1 unless a total is returned after the rows.
				count = -1;
                if (reader.NextResult()) 
				{
					if (reader.Read())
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
        

		/// <summary>
		/// Gets a collection of CacheAuditDocumentPropertyValue objects from the Sql database.
		/// </summary>
        /// <param name="whereClause">
		/// Contains the where clause which will be built into the Sql query.
		/// <br />&nbsp;</param>
		/// <param name="orderBy">Contains the 'order by' clause which will be used for sorting data.</param>
		/// <param name="start">
		/// The row number at which to start reading.
		/// <br />&nbsp;</param>
		/// <param name="pageLength">
		/// The number of rows to return.
		/// <br />&nbsp;</param>
		/// <param name="count">
		/// The total number of rows in the DataSource.
		/// <br />&nbsp;</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyValue objects.</returns>
		public override TList<CacheAuditDocumentPropertyValue> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_GetPaged", _useStoredProcedure);
			
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// For inline text commands, a random 8-hex-character suffix is added to the
				// page-index name, so each call uses its own name.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index here, not as a row offset as in GetAll.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;

			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// Paging is done server-side through @PageIndex and @PageSize, so every returned
				// row is kept. Count defaults to rows.Count when no total result set follows.
				CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
                if (reader.NextResult()) 
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)	
			{
				// The exception is rethrown unchanged, keeping its stack trace. The finally block
				// still closes the reader.
				throw;	
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		

		/// <summary>
		/// Gets a collection of CacheAuditDocumentPropertyValue objects from the Sql database.
		/// </summary>
		/// <param name="_propertyTypeId"></param>
		/// <param name="start">
		/// The row number at which to start reading.
		/// <br />&nbsp;</param>
		/// <param name="pageLength">
		/// The number of rows to return.
		/// <br />&nbsp;</param>
		/// <param name="count">
		/// The total number of rows in the DataSource.
		/// <br />&nbsp;</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyValue objects.</returns>
		public override TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(TransactionManager transactionManager, short _propertyTypeId, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_GetByPropertyTypeId", _useStoredProcedure);
			// The id is short to match the Int16 column used in the bulk copy table and on insert.
			database.AddInParameter(commandWrapper, "@PropertyTypeId", System.Data.DbType.Int16, _propertyTypeId);
			
			IDataReader reader = null;

			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

                CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, start, pageLength);
				// As in GetAll, start and pageLength are applied while reading, not by the query.
				count = -1;
                if (reader.NextResult()) 
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPropertyTypeId", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">
		/// The row number at which to start reading.
		/// <br />&nbsp;</param>
		/// <param name="pageLength">
		/// The number of rows to return.
		/// <br />&nbsp;</param>
		/// <param name="count">
		/// The total number of rows in the DataSource.
		/// <br />&nbsp;</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue"/> class.</returns>
		public override CacheAuditDocumentPropertyValue GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_GetById", _useStoredProcedure);
			// The key goes in as the only parameter. Paging values only limit which of the
			// returned rows are kept.
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, _id);
			
			IDataReader reader = null;

			TList<CacheAuditDocumentPropertyValue> rows = new TList<CacheAuditDocumentPropertyValue>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));

				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

                CacheAuditDocumentPropertyValueProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
                if (reader.NextResult()) 
				{
					if (reader.Read())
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
			
			// More than one row for a primary key is treated as an error rather than returning the
			// first row. No row returns null.
			if (rows.Count == 1)
				return rows[0];
				
			if (rows.Count == 0)
				return null;
			
			// This is reached only for two or more rows.
			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion
			
		#region BulkInsert
		
		/// <summary>
		/// Bulk inserts a TList&lt;CacheAuditDocumentPropertyValue> into the database.
		/// </summary>
		/// <remarks>This method is capable of BulkInserting records using the SQLBulkCopy class.</remarks>
		/// <param name="transactionManager">A <see cref="MeltaRex.NetTiers.Data.TransactionManager"/> object.</param>
		/// <param name="entities">A TList&lt;CacheAuditDocumentPropertyValue> instance containing the data you wish to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<CacheAuditDocumentPropertyValue> entities)
		{
			SqlBulkCopy copy = null;
		
			// The transaction's connection and transaction are reused only while it is open.
			// Otherwise the copy opens its own connection outside any transaction, even when a
			// closed manager is passed.
			if ((transactionManager != null) && transactionManager.IsOpen)
			{
				SqlConnection storeConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTrxn = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce check and foreign key constraints
				// during the copy, which it skips by default.
				copy = new SqlBulkCopy(storeConnection, SqlBulkCopyOptions.CheckConstraints, sqlTrxn);
			}
			else
			{
				// Without a transaction, the copy uses the stored connection string and manages
				// its own connection.
				copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, so 360 allows six minutes for the whole copy.
			copy.BulkCopyTimeout = 360;
			
			copy.DestinationTableName = "[Operation].[Cache_Audit_Document_Property_Value]";
				
			DataTable dt = new DataTable();
			DataColumn dc;
			DataRow dr;

			// The DataTable column names and types must match the mappings below and the
			// destination table, or WriteToServer fails.
			dc = dt.Columns.Add("Id", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("PropertyTypeId", typeof(System.Int16));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ValueId", typeof(System.Int32));
			dc.AllowDBNull = true;
			dc = dt.Columns.Add("Operation", typeof(System.String));
			dc.AllowDBNull = true;

			// Mappings are by name, so column order in the DataTable does not need to match the
			// table.
			copy.ColumnMappings.Add("Id", "Id");			
			copy.ColumnMappings.Add("PropertyTypeId", "PropertyTypeId");			
			copy.ColumnMappings.Add("ValueId", "ValueId");			
			copy.ColumnMappings.Add("Operation", "Operation");			

			foreach (CacheAuditDocumentPropertyValue entity in entities)
			{
				// Only entities in the Added state are copied. Changed, deleted and unchanged
				// entities in the list are ignored.
				if(entity.EntityState == EntityState.Added)
				{
					dr = dt.NewRow();			
					dr["Id"] = entity.Id;		
					dr["PropertyTypeId"] = entity.PropertyTypeId;		
					// A null ValueId must be stored as DBNull, because a DataRow cannot hold a
					// null nullable value directly.
					dr["ValueId"] = entity.ValueId == null ? (object)DBNull.Value : (object)(entity.ValueId);		
					dr["Operation"] = entity.Operation;
					dt.Rows.Add(dr);
				}
			}

			// All added rows go in one copy. If it throws, no entity is marked accepted and all
			// stay Added.
			try
			{
				copy.WriteToServer(dt);
			}
			finally
			{
				copy.Close();
			}

			// States are accepted only after the copy succeeds. Any Id assigned by the server is
			// not read back into the entities.
			foreach (CacheAuditDocumentPropertyValue entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion
		#region DeepSave Methods

		#endregion
	
		#region Insert Methods
		
		/// <summary>
		/// Inserts a CacheAuditDocumentPropertyValue record. 
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue"/></param>
		/// <returns>Returns <c>true</c> if operation is successful, otherwise <c>false</c>.</returns>
		public override bool Insert(TransactionManager transactionManager, CacheAuditDocumentPropertyValue entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Insert", _useStoredProcedure);
			
			// @Id is output only, so any Id already set on the entity is ignored on insert. 4 is
			// the byte size of an Int32.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, entity.PropertyTypeId);
			// A null ValueId is sent as DBNull so the column stores NULL.
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, entity.ValueId != null ? (object)entity.ValueId : DBNull.Value);
			database.AddInParameter(commandWrapper, "@Operation", DbType.AnsiString, entity.Operation);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if (transactionManager != null)
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery( database, commandWrapper);

			object _newId = database.GetParameterValue(commandWrapper, "@Id");
			// The cast throws if the command does not set @Id, because a DBNull output value
			// cannot be unboxed to int. In that case the entity is not accepted and
			// OnDataRequested is not raised.
			entity.Id = (int)_newId;
			
			// The entity is marked unchanged even when no row was affected. The return value is
			// the only sign of that.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any non-zero affected-row count gives true, and zero gives false.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing record.
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.CacheAuditDocumentPropertyValue"/></param>
		/// <returns>
		/// Returns true if operation is successful, otherwise false.
		/// </returns>
		public override bool Update(TransactionManager transactionManager, CacheAuditDocumentPropertyValue entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Cache_Audit_Document_Property_Value_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@PropertyTypeId", DbType.Int16, entity.PropertyTypeId);
			// Every column is sent, so the row is overwritten with all current entity values, not
			// only changed ones.
			database.AddInParameter(commandWrapper, "@ValueId", DbType.Int32, entity.ValueId != null ? (object)entity.ValueId : DBNull.Value);
			database.AddInParameter(commandWrapper, "@Operation", DbType.AnsiString, entity.Operation);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if (transactionManager != null)
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery( database, commandWrapper);
			
			
			// The tracked copy is dropped after the update, so the next fetch reloads it from the
			// database rather than reusing a cached instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The entity is accepted even when zero rows were updated. Check the return value to
			// detect a missing row.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
            return Convert.ToBoolean(results);
		}
		
		#endregion

        #region Custom Methods

		///<summary>
		///	Gets a cache index value list object.
		///</summary>
		public override DataSet GetCacheIndexValueListByTypeIdAndLastId(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId, System.Nullable<System.Int64> lastId)
		{			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// true forces a stored procedure call here whatever UseStoredProcedure says. The
			// procedure lives in the DataAccess schema, not Operation.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Cache_Audit_Document_Property_Value_GetCacheIndexValueListByTypeIdAndLastId", true);
			// A null typeId or lastId is passed through as the parameter value. It is not replaced
			// with a default.
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, typeId);
			database.AddInParameter(commandWrapper, "@LastId", DbType.Int64, lastId);
			
			DataSet dataSet = null;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetCacheIndexValueListByTypeIdAndLastId", (IEntity)null));
			if (transactionManager != null)
				dataSet = Utility.ExecuteDataSet(transactionManager, commandWrapper);
			else
				dataSet = Utility.ExecuteDataSet(database, commandWrapper);
			// The event args carry no entity because the result is a raw DataSet. Handlers must
			// allow a null entity.
			OnDataRequested(new CommandEventArgs(commandWrapper, "GetCacheIndexValueListByTypeIdAndLastId", (IEntity)null));
			return dataSet;
		}

		///<summary>
		///	Gets the last id for a type.
		///</summary>
		public override DataSet GetLastIdByTypeId(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId)
		{			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This command always runs as a stored procedure, independent of UseStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Cache_Audit_Document_Property_Value_GetLastIdByTypeId", true);
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, typeId);
			
			DataSet dataSet = null;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetLastIdByTypeId", (IEntity)null));
			if (transactionManager != null)
				dataSet = Utility.ExecuteDataSet(transactionManager, commandWrapper);
			else
				dataSet = Utility.ExecuteDataSet(database, commandWrapper);
			OnDataRequested(new CommandEventArgs(commandWrapper, "GetLastIdByTypeId", (IEntity)null));
			return dataSet;
		}

		///<summary>
		///	Gets the ids added for a type after the given last id.
		///</summary>
		public override DataSet GetNewIdsByLastIdAndTypeId(TransactionManager transactionManager, int start, int pageLength, System.Nullable<System.Int32> typeId, System.Nullable<System.Int64> lastId)
		{			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This command always runs as a stored procedure. lastId is Int64, while row ids
			// elsewhere in this class are Int32.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "DataAccess.IO_Custom_Cache_Audit_Document_Property_Value_GetNewIdsByLastIdAndTypeId", true);
			database.AddInParameter(commandWrapper, "@TypeID", DbType.Int32, typeId);
			database.AddInParameter(commandWrapper, "@LastId", DbType.Int64, lastId);
			
			DataSet dataSet = null;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetNewIdsByLastIdAndTypeId", (IEntity)null));
			if (transactionManager != null)
				dataSet = Utility.ExecuteDataSet(transactionManager, commandWrapper);
			else
				dataSet = Utility.ExecuteDataSet(database, commandWrapper);
			OnDataRequested(new CommandEventArgs(commandWrapper, "GetNewIdsByLastIdAndTypeId", (IEntity)null));
			return dataSet;
		}

        #endregion
	} // end class
} // end namespace
