/*
 * Reads and writes rows of the Operation.WorkflowTriggerEnumXTriggerOptionEnum table for the
 * WorkflowTriggerEnumXtriggerOptionEnum entity, whose key is the pair of Int16 columns
 * TriggerEnumId and TriggerOptionEnumId. Every operation builds a fresh SqlDatabase from the
 * stored connection string and asks StoredProcedureProvider for a command named after the
 * operation. It then adds parameters, raises OnDataRequesting, and runs the command on the
 * TransactionManager when one is given or directly on the database otherwise, before raising
 * OnDataRequested. Read methods load rows through
 * WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill and take a total count from an
 * optional second result set. Write methods return whether a nonzero count came back and reset
 * entity state with AcceptChanges; Delete and Update also drop the entity from EntityManager
 * tracking when tracking is enabled.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="WorkflowTriggerEnumXtriggerOptionEnumProviderBase"/> implementation.
	/// It is a abstract class because data providers could soon be selected in a config file and instantiated through reflection. 
	/// Also you may have many tables in your database (Northwind, Pubs) and each one will have a corresponding ProviderCore and ProviderBase class
	/// or Hand made class (than inherit from WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore for base persistence methods). In those case it would make absolutly no sense to
	///	create a factory, we let the Data Access Layer class do the instantiation work for us.
	///	This class manage Entity <c>WorkflowTriggerEnumXtriggerOptionEnum</c> that persists in the database table <c>WorkflowTriggerEnumXTriggerOptionEnum</c>.
	///</summary>	
	public abstract class SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase : WorkflowTriggerEnumXtriggerOptionEnumProviderBase
	{
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase"/> class.
		/// </summary>
		public SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> uses stored procedures.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are only stored here and each data method reads the fields afresh, so
			// later changes made through the properties affect every subsequent call.
			this.connectionString = connectionString;
			this.useStoredProcedure = useStoredProcedure;
			this.providerInvariantName = providerInvariantName;
		}
		#endregion

		
		#region Properties
		/// <summary>
		/// Read by every data method to build a new SqlDatabase, and by BulkInsert to open its own
		/// SqlBulkCopy connection when no open transaction is supplied.
		/// </summary>
		private string connectionString;
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}
	
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper by every command except the dynamic
		/// Find, whose overload takes filters and paging instead of this flag.
		/// </summary>
		private bool useStoredProcedure;
		/// <summary>
		/// Gets or sets a value indicating whether gets or sets a value indicating whether to use stored procedures or SQL text commands.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure	{
			get {return useStoredProcedure;}
			set {useStoredProcedure = value;}
		}
		
		private string providerInvariantName;
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName	{
			get {return providerInvariantName;}
			set {providerInvariantName = value;}
		}
		#endregion 
	
		#region DataSet Methods
		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field of the WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <param name="_triggerOptionEnumId">Key field of the WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId)
		{		
			// Removes the row by both key columns; the result is true whenever
			// Utility.ExecuteNonQuery returns a nonzero value, so deleting a pair that is not
			// there returns false rather than throwing.
			SqlDatabase database = new SqlDatabase(this.connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"Operation.WorkflowTriggerEnumXTriggerOptionEnum_Delete", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, _triggerOptionEnumId);
			// Listeners see the command with both key parameters already set, before it runs.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			// With a TransactionManager the delete runs inside that transaction's work; without
			// one it runs on its own through the database object.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The tracking key is built from the entity type and both key values in key order, so
			// the tracked entity for this exact pair is released even when the delete affected no
			// row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string key = EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowTriggerEnumXtriggerOptionEnum), _triggerEnumId, _triggerOptionEnumId);
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(key);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion
		#region Find
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the WorkflowTriggerEnumXTriggerOptionEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">WHERE condition.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 unless the command returns a second result set with a row, which also
			// covers the early return below.
			count = -1;
			// Any semicolon in the where clause makes the method return an empty list without
			// touching the database; a null whereClause fails here with a NullReferenceException.
			if(whereClause.IndexOf(";") > -1) return new TList<WorkflowTriggerEnumXtriggerOptionEnum>();//Possible injection attack!
			SqlDatabase database = new SqlDatabase(this.connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_Find", this.useStoredProcedure);
			bool searchUsingOR = false;
			// A single upper-case OR anywhere switches the whole search to OR mode; the match must
			// start after index 0, so the clause needs at least one character before the operator.
			if(whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// All four column filters start as DBNull, so columns not named in the where clause
			// are sent as null.
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Required", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsAllowMultiple", DbType.Boolean, System.DBNull.Value);
			// Operators are replaced before lower-casing, so only upper-case AND and OR with a
			// space on each side split the clause; a mix of AND and OR parts is split the same
			// way, and only the single flag above records which was used.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing also changes the values themselves, so a value written as 'True'
			// arrives as 'true'.
			string[] whereParts = whereClause.ToLower().Split('|');
			char[] equalChar = {'='};
			char[] quotesChar = {'\''};			
			// Every part must name one of the four columns; any other part, including the single
			// empty part that an empty where clause produces, throws ArgumentException before the
			// command runs.
			foreach(string aWherePart in whereParts)
			{
				// Example: 'TriggerEnumId = 5' becomes 'triggerenumid = 5'; removing the
				// 13-character column name leaves ' = 5', and trimming spaces, the leading '=' and
				// single quotes leaves '5'. Requiring a space or '=' after the name keeps a longer
				// name that merely begins with these letters from matching.
				if (aWherePart.Trim().StartsWith("triggerenumid ") || aWherePart.Trim().StartsWith("triggerenumid="))
				{
				    database.SetParameterValue(commandWrapper, "@TriggerEnumId", aWherePart.Trim().Remove(0, 13).Trim().TrimStart(equalChar).Trim().Trim(quotesChar));
				}
				else if (aWherePart.Trim().StartsWith("triggeroptionenumid ") || aWherePart.Trim().StartsWith("triggeroptionenumid="))
				{
				    // Same steps with the 19-character name triggeroptionenumid; a column named
				    // twice overwrites the earlier value, so only the last one is sent.
				    database.SetParameterValue(commandWrapper, "@TriggerOptionEnumId", aWherePart.Trim().Remove(0, 19).Trim().TrimStart(equalChar).Trim().Trim(quotesChar));
				}
				else if (aWherePart.Trim().StartsWith("required ") || aWherePart.Trim().StartsWith("required="))
				{
				    // The 8-character name is removed the same way, and the remaining text, such
				    // as 'true' or '1', is handed to the Boolean parameter as a string.
				    database.SetParameterValue(commandWrapper, "@Required", aWherePart.Trim().Remove(0, 8).Trim().TrimStart(equalChar).Trim().Trim(quotesChar));
				}
				else if (aWherePart.Trim().StartsWith("isallowmultiple ") || aWherePart.Trim().StartsWith("isallowmultiple="))
				{
				    // The 15-character name isallowmultiple is stripped with the same trimming
				    // sequence.
				    database.SetParameterValue(commandWrapper, "@IsAllowMultiple", aWherePart.Trim().Remove(0, 15).Trim().TrimStart(equalChar).Trim().Trim(quotesChar));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + aWherePart);
			}
			System.Data.IDataReader reader = null;
		
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				// Listeners receive the still-empty result list here and the filled list after the
				// read.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength go to Fill, since this command receives no paging
				// parameters of its own.
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, start, pageLength);
				// A second result set, when present, carries the total row count in the first
				// column of its first row; without it count keeps -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", recordsFound));
			}
			finally
			{
				// The reader is closed even when execution or Fill throws, and the exception still
				// propagates to the caller.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return recordsFound;
		}
		#endregion
		
		#region Find - Dynamic
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the WorkflowTriggerEnumXTriggerOptionEnum table.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A Collection of <see cref="SqlFilterParameter"/> objects.</param>
		///<param name="orderBy">Property Name to Order By.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null parameters argument becomes an empty filter collection, so the command runs
			// without any filter values.
			SqlFilterParameterCollection filters = null;
			if (parameters == null)
				filters = new SqlFilterParameterCollection();
			else
				filters = parameters.GetParameters(); 
				
			SqlDatabase database = new SqlDatabase(this.connectionString);
			// This overload builds the command from the column enum type, the filters, orderBy and
			// the paging bounds, and takes no stored-procedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_Find_Dynamic", typeof(WorkflowTriggerEnumXtriggerOptionEnumColumn), filters, orderBy, start, pageLength);
			// Each filter is added in collection order under its own name, DbType and value.
			for(int i = 0; i < filters.Count; i++)
			{
				SqlFilterParameter filter = filters[i];
				database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			
			
			System.Data.IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging was already handed to the command builder, so Fill takes every returned
				// row by using start 0 and int.MaxValue.
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, 0, int.MaxValue);
				// count defaults to the rows read, for example 10 for a 10-row page, and is
				// replaced by the second result set's value when one is returned.
				count = recordsFound.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", recordsFound));
			}
			finally
			{
				if (reader != null) reader.Close();

				commandWrapper = null;
			}
			
			return recordsFound;
		}
		#endregion
		
		#region _Get_List
			
		/// <summary>
		/// Returns all rows from the WorkflowTriggerEnumXTriggerOptionEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(this.connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_Get_List", useStoredProcedure);
			System.Data.IDataReader reader = null;
			
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// No parameters are sent, so the list command returns the whole table and Fill
				// keeps the rows selected by start and pageLength; count is -1 unless a second
				// result set supplies a total.
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", recordsFound));
			}
			finally
			{
				if (reader != null) reader.Close();

				commandWrapper = null;

			}
						
			return recordsFound;
		}
		#endregion
		#region _GetPaged
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the WorkflowTriggerEnumXTriggerOptionEnum table. Paging is supported.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">WHERE condition.</param>
		/// <param name="orderBy">ORDER BY expressions to apply to the results.</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>A <see cref="TList&lt;WorkflowTriggerEnumXtriggerOptionEnum&gt;"/> class.</returns>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{//GetPaged start

			SqlDatabase database = new SqlDatabase(this.connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_GetPaged", this.useStoredProcedure);
			#region PROCEDURE
			// For text commands only, each occurrence of the SqlUtil.PAGE_INDEX token is extended
			// with the first 8 hex digits of a new GUID, giving it a distinct suffix on every
			// call; stored-procedure commands are left unchanged.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			#endregion
			// whereClause and orderBy go to the command unchanged as string parameters, while
			// start and pageLength go as @PageIndex and @PageSize.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The command selects the page, so Fill reads every row it returns; when no second
				// result set comes back, count falls back to the number of rows on the page.
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, 0, int.MaxValue);
				count = recordsFound.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", recordsFound));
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
						
			return recordsFound;	
		}//GetPaged end 
		#endregion
		
		#region GetByTriggerEnumId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumXTriggerOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field of the  WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>Returns a collection of <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			// Returns the rows for one TriggerEnumId, with Fill applying start and pageLength to
			// the returned rows; count is -1 unless a second result set gives a total.
			SqlDatabase database = new SqlDatabase(this.connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_GetByTriggerEnumId", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			System.Data.IDataReader reader = null;
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumId", recordsFound));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;

			}
			return recordsFound;
		}

		#endregion
		
		#region GetByTriggerOptionEnumId
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_WorkflowTriggerEnumXTriggerOptionEnum_1 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerOptionEnumId">Key field of the  WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>Returns a collection of <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public override TList<WorkflowTriggerEnumXtriggerOptionEnum> GetByTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			// Same flow as GetByTriggerEnumId, filtered on TriggerOptionEnumId instead.
			SqlDatabase database = new SqlDatabase(this.connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_GetByTriggerOptionEnumId", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, _triggerOptionEnumId);
			System.Data.IDataReader reader = null;
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerOptionEnumId", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerOptionEnumId", recordsFound));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;

			}
			return recordsFound;
		}
		#endregion
		
			
		#region GetByTriggerEnumIdTriggerOptionEnumId
		/// <summary>
		/// 	Gets a row from the WorkflowTriggerEnumXTriggerOptionEnum table using the PK_WorkflowTriggerEnumXTriggerOptionEnum index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_triggerEnumId">Key field of the  WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <param name="_triggerOptionEnumId">Key field of the WorkflowTriggerEnumXTriggerOptionEnum table.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">Gets or sets the count.</param>
		/// <returns>Returns an instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> class.</returns>
		public override WorkflowTriggerEnumXtriggerOptionEnum GetByTriggerEnumIdTriggerOptionEnumId(TransactionManager transactionManager, System.Int16 _triggerEnumId, System.Int16 _triggerOptionEnumId, int start, int pageLength, out int count)
		{
			// Reads by the full two-column key, then reduces the filled list to a single entity.
			SqlDatabase database = new SqlDatabase(this.connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_GetByTriggerEnumIdTriggerOptionEnumId", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, _triggerOptionEnumId);
			System.Data.IDataReader reader = null;
			TList<WorkflowTriggerEnumXtriggerOptionEnum> recordsFound = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdTriggerOptionEnumId", recordsFound));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				WorkflowTriggerEnumXtriggerOptionEnumProviderBaseCore.Fill(reader, recordsFound, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);;
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdTriggerOptionEnumId", recordsFound));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;

			}
			// Exactly one row returns that entity, no rows return null, and more than one row
			// throws DataException; count has already been set by this point in every case.
			if(recordsFound.Count == 1)
			{
				return recordsFound[0];
			}
			else if(recordsFound.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		
		#endregion
		
		#region DeepLoad Methods
		#region BulkInsert
		///<summary>
		/// Bulk inserts a <see cref="TList{WorkflowTriggerEnumXtriggerOptionEnum}"/> instance
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="WorkflowTriggerEnumXtriggerOptionEnum"/></param>
		public override void BulkInsert(TransactionManager transactionManager, MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum> entities)
		{
			// With an open transaction, the copy uses that transaction's connection and
			// transaction, so the rows commit or roll back with it; otherwise SqlBulkCopy opens
			// its own connection from the connection string.
			SqlBulkCopy bulkCopy  = null;
			
			if(transactionManager != null && transactionManager.IsOpen)
			{
				// Cast to types specific to this provider because SqlBulkCopy doesn't work with other types of connection objects
				var conn = transactionManager.TransactionObject.Connection as SqlConnection;
				var tran = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce the table's constraints while copying.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this.connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Increase time it takes to wait for entire batch to finish from 30 seconds to 6 minutes
			bulkCopy.BulkCopyTimeout = 360;
			// Specify table name
			bulkCopy.DestinationTableName = "[Operation].[WorkflowTriggerEnumXTriggerOptionEnum]";
			
			// The in-memory table mirrors the four destination columns, all non-null, and the
			// mappings below pair them by identical names.
			System.Data.DataTable dataTable = new System.Data.DataTable();
			
			DataColumn dataColumnTriggerEnumId  = dataTable.Columns.Add("TriggerEnumId", typeof(System.Int16));
			dataColumnTriggerEnumId.AllowDBNull =  false;
			DataColumn dataColumnTriggerOptionEnumId  = dataTable.Columns.Add("TriggerOptionEnumId", typeof(System.Int16));
			dataColumnTriggerOptionEnumId.AllowDBNull =  false;
			DataColumn dataColumnRequired  = dataTable.Columns.Add("Required", typeof(System.Boolean));
			dataColumnRequired.AllowDBNull =  false;
			DataColumn dataColumnIsAllowMultiple  = dataTable.Columns.Add("IsAllowMultiple", typeof(System.Boolean));
			dataColumnIsAllowMultiple.AllowDBNull =  false;
			// Create Column Mappings
			bulkCopy.ColumnMappings.Add("TriggerEnumId", "TriggerEnumId");
			bulkCopy.ColumnMappings.Add("TriggerOptionEnumId", "TriggerOptionEnumId");
			bulkCopy.ColumnMappings.Add("Required", "Required");
			bulkCopy.ColumnMappings.Add("IsAllowMultiple", "IsAllowMultiple");
			// Only entities in the Added state are copied; unchanged, modified or deleted entities
			// in the list are skipped, and a list with none sends an empty table.
			foreach(WorkflowTriggerEnumXtriggerOptionEnum entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					DataRow dr = dataTable.NewRow();
					dr["TriggerEnumId"] = entity.TriggerEnumId;
					dr["TriggerOptionEnumId"] = entity.TriggerOptionEnumId;
					dr["Required"] = entity.Required;
					dr["IsAllowMultiple"] = entity.IsAllowMultiple;
					dataTable.Rows.Add(dr);
				}
			}
			// The bulk copy object is closed whether or not the write succeeds.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Entities are accepted only after WriteToServer returns; if it throws, this loop is
			// not reached and the entities stay Added, so a repeated call would copy them again.
			foreach(WorkflowTriggerEnumXtriggerOptionEnum entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion
		#endregion
		
		#region Custom Method

		#region Insert

		/// <summary>
		/// Inserts a WorkflowTriggerEnumXtriggerOptionEnum record. 
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, WorkflowTriggerEnumXtriggerOptionEnum entity)
		{
			// Sends all four columns, then marks the entity as persisted regardless of the count
			// returned.
			SqlDatabase database = new SqlDatabase(this.connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_Insert", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, entity.TriggerOptionEnumId);
			database.AddInParameter(commandWrapper, "@Required", DbType.Boolean, entity.Required);
			database.AddInParameter(commandWrapper, "@IsAllowMultiple", DbType.Boolean, entity.IsAllowMultiple);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The Original key values are set to the current ones, which Update later sends as the
			// prior key, and AcceptChanges resets the entity state; these steps run even when
			// results is 0 and are skipped only if execution throws.
			entity.OriginalTriggerEnumId = entity.TriggerEnumId;
			entity.OriginalTriggerOptionEnumId = entity.TriggerOptionEnumId;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update
		/// <summary>
		/// Update an existing row in the WorkflowTriggerEnumXTriggerOptionEnum table.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, WorkflowTriggerEnumXtriggerOptionEnum entity)
		{
			// Each key column is sent twice, as its current value and as its Original value, so a
			// changed key travels alongside the key the row was loaded or last saved with.
			SqlDatabase database = new SqlDatabase(this.connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowTriggerEnumXTriggerOptionEnum_Update", this.useStoredProcedure);
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, entity.TriggerEnumId);
			database.AddInParameter(commandWrapper, "@OriginalTriggerEnumId", DbType.Int16, entity.OriginalTriggerEnumId);
			database.AddInParameter(commandWrapper, "@TriggerOptionEnumId", DbType.Int16, entity.TriggerOptionEnumId);
			database.AddInParameter(commandWrapper, "@OriginalTriggerOptionEnumId", DbType.Int16, entity.OriginalTriggerOptionEnumId);
			database.AddInParameter(commandWrapper, "@Required", DbType.Boolean, entity.Required);
			database.AddInParameter(commandWrapper, "@IsAllowMultiple", DbType.Boolean, entity.IsAllowMultiple);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity's existing tracking key is released before the Original values are reset
			// below.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				MeltaRex.NetTiers.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// Resetting the Originals to the current key makes the next Update send the new key as
			// the prior one, for example after changing TriggerEnumId from 3 to 4 both values
			// become 4.
			entity.OriginalTriggerEnumId = entity.TriggerEnumId;
			entity.OriginalTriggerOptionEnumId = entity.TriggerOptionEnumId;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#endregion
	}
}
