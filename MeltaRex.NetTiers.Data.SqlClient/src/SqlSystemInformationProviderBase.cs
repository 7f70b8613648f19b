using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{		
	///  <summary>
	///  This class is SqlSystemInformationProviderBase.
	///  Return a strongly typed collection of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects.
	///  </summary>
	public abstract class SqlSystemInformationProviderBase: SystemInformationProviderBase
	{
		#region Variable Declarations

		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
        #endregion        

		public SqlSystemInformationProviderBase()
		{
			
		}

		public SqlSystemInformationProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#region Properties Implementation
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
				#endregion
	
		/// <summary>
		///	This method wraps the 'System_Information_Delete' stored procedure.
		/// </summary>
		/// <param name="_informationKey"> A <see cref="System.String"/> instance.</param>
		/// <returns>Returns a <see cref="System.Boolean"/> instance.</returns>
		public override bool Delete(TransactionManager transactionManager, System.String _informationKey)
		{
			// Create instance of the database object to perform database operation through its methods.			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_Delete", _useStoredProcedure);
			
			// Add parameters that are to be passed to the database operation.
			database.AddInParameter(commandWrapper, "@InformationKey", DbType.String, _informationKey);
			
			// Fire data requesting event
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database) database, commandWrapper);
			}
			
			// Tracking is stopped whether or not a row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{     
				// The tracking key is built the same way as for a loaded entity, so the cached
				// copy is dropped even if it was never loaded in this call.
				string KeyToRemove = EntityLocator.ConstructKeyFromPkItems(typeof(MeltaRex.NetTiers.Entities.SystemInformation), new Object[]{ _informationKey });
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(KeyToRemove);
			}
			
			// Fire data requested event
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
				return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause"> A <see cref="System.String"/> instance that contains the WHERE search criteria.</param>
		/// <param name="start"> A <see cref="System.Int32"/> instance that contains the Starting Row index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> instance that contains the Count of rows to return.</param>
		/// <param name="count"> A <see cref="int"/> instance that contains the out parameter count.</param>
		/// <returns> Returns a typed collection of System.Data.List&lt;SystemInformation&gt; instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SystemInformation> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{		
			// Stays -1 when the where clause is rejected or the procedure returns no second result
			// set with a row count.
			count = -1;
			
			// A where clause holding a semicolon returns an empty list without touching the
			// database, so it can never carry a second statement. A null where clause throws here.
			if(whereClause.IndexOf(";") > -1)
				return new TList<SystemInformation>();

            
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database)database, "Operation.System_Information_Find", _useStoredProcedure);
			
			bool idFound = false;
			// A single " OR " anywhere switches the whole search to OR; there is no mixing of AND
			// and OR. The match is case-sensitive and needs spaces on both sides, and a clause
			// that starts with it gives index 0 and is not counted.
			if(whereClause.IndexOf(" OR ") > 0)
				idFound = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, idFound);
			
			// Both filter parameters start as DBNull, so a column left out of the where clause is
			// passed as null.
			database.AddInParameter(commandWrapper, "@InformationKey", System.Data.DbType.String, System.DBNull.Value);
				
			database.AddInParameter(commandWrapper, "@InformationValue", System.Data.DbType.String, System.DBNull.Value);
				
			// Both joiners become one separator before lowercasing, so " and " or " or " in lower
			// case are not split and end up inside a value.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Values are lowercased along with the column names, so a key search always sends a
			// lowercase value.
			string[] Columns=whereClause.ToLower().Split('|');
			char[] split={'='};
			char[] removeChar={'\''};
			
            
			foreach (string wc in Columns)
			{			
				
					// Remove(0, 15) drops the "information_key" prefix, then the '=' and the
					// quotes are trimmed. For "information_key = 'abc'" this gives abc. Only
					// equality is understood; any other operator stays in the value.
					if (wc.Trim().StartsWith("information_key ") || wc.Trim().StartsWith("information_key="))
						database.SetParameterValue(commandWrapper, "@InformationKey", wc.Trim().Remove(0, 15).Trim().TrimStart(split).Trim().Trim(removeChar) );
						
					else if (wc.Trim().StartsWith("information_value ") || wc.Trim().StartsWith("information_value="))
						database.SetParameterValue(commandWrapper, "@InformationValue", wc.Trim().Remove(0, 17).Trim().TrimStart(split).Trim().Trim(removeChar) );
						
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wc);
			}
			// Create Collection
			IDataReader reader = null;
			TList<SystemInformation> tmp = new TList<SystemInformation>();
			try
			{
				// Fire data requesting event
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader((Database) database, commandWrapper);
				}
				// Paging happens on the client: Fill skips rows before start and keeps up to
				// pageLength of them.
				SystemInformationProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// get row count
				if (reader.NextResult())
				if( reader.Read() )
					count = reader.GetInt32(0);
				
				// Fire data requested event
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
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		///	<param name="parameters"> A <see cref="IFilterParameterCollection"/> instance that contains the parameters to be inserted into the SQL statement which is built dynamically using a common subset of SQL (ANSI SQL 92, SQL Server 7, and Oracle 8i).</param>
		///	<param name="orderBy"> A <see cref="System.String"/> instance that contains the specifications for the sort order.</param>
		/// <param name="start"> A <see cref="System.Int32"/> instance that contains the Starting Row index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> instance that contains the Count of rows to return.</param>
		/// <param name="count"> A <see cref="int"/> instance that contains the out parameter count.</param>
		/// <returns> Returns a typed collection of System.Data.List&lt;SystemInformation&gt; instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SystemInformation> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// get parameters and build where clause
			SqlFilterParameterCollection sqlFilterParams = (parameters == null) ? new SqlFilterParameterCollection() : parameters.GetParameters();
			
			// Create instance of the database object to perform database operation through its methods.			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_Find_Dynamic", typeof(MeltaRex.NetTiers.Entities.SystemInformationColumn), sqlFilterParams, orderBy, start, pageLength);
			
			// Add parameters that are to be passed to the database operation.
			for (int i = 0; i < sqlFilterParams.Count; i++)
			{
				SqlFilterParameter sqlParam = sqlFilterParams[i];
				database.AddInParameter(commandWrapper, sqlParam.Name, sqlParam.DbType, sqlParam.GetValue());
			}
			
			// Create Collection
			TList<SystemInformation> tmp = new TList<SystemInformation>();
			IDataReader reader = null;
			try
			{
				// Fire data requesting event
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader((Database) database, commandWrapper);
				}
				// Every row is read here because paging and sorting were already put into the
				// dynamic command by GetCommandWrapper.
				SystemInformationProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);				
				//get row count
				count = tmp.Count;
				if (reader.NextResult())
				if( reader.Read() )
					count = reader.GetInt32(0);
				
				// Fire data requested event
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
		///	Returns all rows from the System_Information table.
		/// </summary>
		/// <param name="start"> A <see cref="System.Int32"/> instance that contains the Starting Row index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> instance that contains the Count of rows to return.</param>
		/// <param name="count"> A <see cref="int"/> instance that contains the out parameter count.</param>
		/// <returns> Returns a typed collection of System.Data.List&lt;SystemInformation&gt; instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SystemInformation> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
										
			// Create instance of the database object to perform database operation through its methods.			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_Get_List", _useStoredProcedure);
			
			// Create Collection
			IDataReader reader = null;
			TList<SystemInformation> tmp = new TList<SystemInformation>();
			try
			{
				// Fire data requesting event
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader((Database) database, commandWrapper);
				}
				SystemInformationProviderBaseCore.Fill(reader, tmp, start, pageLength);
				//get row count
				count = -1;
				if (reader.NextResult())
				if( reader.Read() )
					count = reader.GetInt32(0);
				
				// Fire data requested event
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		///	Returns a page of rows from the System_Information table as a mentioned in the SP.
		/// </summary>
		///	<param name="whereClause"> A <see cref="System.String"/> instance that contains the WHERE search criteria.</param>
		///	<param name="orderBy"> A <see cref="System.String"/> instance that contains the specifications for the sort order.</param>
		/// <param name="start"> A <see cref="System.Int32"/> instance that contains the Starting Row index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> instance that contains the Count of rows to return.</param>
		/// <param name="count"> A <see cref="int"/> instance that contains the out parameter count.</param>
		/// <returns> Returns a typed collection of System.Data.List&lt;SystemInformation&gt; instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<SystemInformation> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
										
			// Create instance of the database object to perform database operation through its methods.			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_GetPaged", _useStoredProcedure);
			// Only for inline SQL: the page index name gets a fresh 8-character suffix each call,
			// so the text does not reuse one fixed name.
			if(commandWrapper.CommandType == System.Data.CommandType.Text && commandWrapper.CommandText != null){
			    commandWrapper.CommandText = commandWrapper.CommandText.Replace( SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0,8));
			}
			
			// Add the Parameters to the collection to be passed in.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Passed through unchanged as the page index, not a row offset; how it is read is up
			// to the GetPaged procedure.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
							
			// Create Collection
			IDataReader reader = null;
			TList<SystemInformation> tmp = new TList<SystemInformation>();
			try
			{
				// Fire data requesting event
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader((Database) database, commandWrapper);
				}
				// The procedure already returns a single page, so no client paging is done here.
				SystemInformationProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);				
				//get row count
				count = tmp.Count;
				if (reader.NextResult())
				if( reader.Read() )
					count = reader.GetInt32(0);
				
				// Fire data requested event
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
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
			
		} // end GetPaged
		
		
		/// <summary>
		///	Returns a SystemInformation object from the System_Information table based on the used index defined in the SP.
		/// </summary>
		/// <param name="_informationKey"> A <see cref="System.String"/> instance.</param>
		/// <param name="start"> A <see cref="System.Int32"/> instance that contains the Starting Row index.</param>
		/// <param name="pageLength"> A <see cref="System.Int32"/> instance that contains the Count of rows to return.</param>
		/// <param name="count"> A <see cref="int"/> instance that contains the out parameter count.</param>
		/// <returns> Returns a <see cref="SystemInformation"/> instance.</returns>
		public override MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(TransactionManager transactionManager, System.String _informationKey, int start, int pageLength, out int count)
		{
										
			// Create instance of the database object to perform database operation through its methods.			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_GetByInformationKey", _useStoredProcedure);
			
			// Add parameters that are to be passed to the database operation.
			
			database.AddInParameter(commandWrapper, "@InformationKey", DbType.String, _informationKey);
			
			// Create Collection
			IDataReader reader = null;
			TList<SystemInformation> tmp = new TList<SystemInformation>();
			try
			{
				// Fire data requesting event
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByInformationKey", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader((Database) database, commandWrapper);
				}
				SystemInformationProviderBaseCore.Fill(reader, tmp, start, pageLength);
				//get row count
				count = -1;
				if (reader.NextResult())
				if( reader.Read() )
					count = reader.GetInt32(0);
				
				// Fire data requested event
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByInformationKey", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// The key should be unique. Zero rows gives null and more than one row throws, not an
			// arbitrary row.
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
		
		
		/// <summary>
		/// Bulk Inserts an <see cref="SystemInformation"/> object.
		/// </summary>
		/// <param name="entities">A collection of <see cref="SystemInformation"/> instances.</param>
		public override void BulkInsert(TransactionManager transactionManager , TList<SystemInformation> entities )
		{
			SqlBulkCopy bulkCopy = null;

			// A transaction manager that is given but not open is ignored. The copy then runs on
			// its own connection, outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server apply table check constraints to copied rows,
				// which bulk copy skips by default.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// This overload opens and closes its own connection.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Seconds; six minutes before the copy times out.
			bulkCopy.BulkCopyTimeout = 360;

			// The table name is in the Operation schema, like the names the other commands use.
			bulkCopy.DestinationTableName = "[Operation].[System_Information]";
			System.Data.DataRow row;
			
			//setup column mapping
			DataTable dataTable = new DataTable();
			DataColumn dc;
			
			dc = dataTable.Columns.Add("Information_Key", typeof(System.String));
			
			// Matches the key column being the primary key; a null key fails while the row is
			// added, before anything is sent.
			dc.AllowDBNull = false;
			dc = dataTable.Columns.Add("Information_Value", typeof(System.String));
			
			dc.AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("Information_Key", "Information_Key");
			bulkCopy.ColumnMappings.Add("Information_Value", "Information_Value");
			foreach (SystemInformation entity in entities)
			{
			    // Only entities in the Added state are copied. Changed or deleted entities in the
			    // list are left alone, not written.
			    if (entity.EntityState != EntityState.Added)
			        continue;
				row = dataTable.NewRow();
			row["Information_Key"] = entity.InformationKey;
			row["Information_Value"] = entity.InformationValue;
				dataTable.Rows.Add(row);
			}
			
			// If this throws, no entity has had AcceptChanges called, so all of them stay Added
			// and can be sent again.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			#region Post processing
			foreach (SystemInformation entity in entities)
        	{
			    // The same filter as above, so only the rows just copied are marked as unchanged.
			    if (entity.EntityState != EntityState.Added)
			        continue;
				entity.AcceptChanges();
        	}
			#endregion			
		}
		
		/// <summary>
		///	Inserts a SystemInformation object using a sql statement.
		/// </summary>
		/// <param name="entity"> A <see cref="SystemInformation"/> instance.</param>
		/// <returns>Since the insert sql statement doesn't support the returning of the new Primary Key, since it is not an identity field, a boolean true is only returned if the insert succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, SystemInformation entity)
		{
			// Create instance of the database object to perform database operation through its methods.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database)database, "Operation.System_Information_Insert", _useStoredProcedure);
			
			// Add parameters that are to be passed to the database operation.
			
			database.AddInParameter(commandWrapper, "@InformationKey", DbType.String, entity.InformationKey);
				
			database.AddInParameter(commandWrapper, "@InformationValue", DbType.String, entity.InformationValue);
			
			// Fire data requesting event
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database) database, commandWrapper);
			}
			
			// The key is not generated by the database, so the original key is simply the one just
			// inserted. Update later uses it to find the row.
			entity.OriginalInformationKey = entity.InformationKey;
			// Called even when no row was affected; the bool return is the only sign the insert
			// failed.
			entity.AcceptChanges();

			// Fire data requested event
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}

		

		/// <summary>
		///	Updates a SystemInformation object using a SQL statement
		/// </summary>
		/// <param name="entity"> A <see cref="SystemInformation"/> instance.</param>
		/// <returns> A <see cref="System.Boolean"/> instance.</returns>
		public override bool Update(TransactionManager transactionManager, SystemInformation entity)
		{
			// Create instance of the database object to perform database operation through its methods.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create command object with stored procedure name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper((Database) database, "Operation.System_Information_Update", _useStoredProcedure);
			
			// Add parameters that are to be passed to the database operation.
			
			database.AddInParameter(commandWrapper, "@InformationKey", DbType.String, entity.InformationKey);
				
			// The row is found by the key it had when loaded. This lets Update change the primary
			// key itself.
			database.AddInParameter(commandWrapper, "@OriginalInformationKey", DbType.String, entity.OriginalInformationKey);
				
			database.AddInParameter(commandWrapper, "@InformationValue", DbType.String, entity.InformationValue);
			
			// Fire data requesting event
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery((Database) database, commandWrapper);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{     
				// Drops the cached entity under its old tracking key, so a later lookup by the new
				// key does not return the stale one.
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// Only after the update has run does the original key move to the new value; moving it
			// before would send the new key twice and miss the row.
			entity.OriginalInformationKey = entity.InformationKey;
			entity.AcceptChanges();

			// Fire data requested event
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// True whenever at least one row was affected. It also shows any positive count the
			// procedure gives back.
			return Convert.ToBoolean(results);
		}
		
		#region Custom Data Access Methods
		#endregion
	}
} // end namespace
