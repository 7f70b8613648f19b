/*
 * Maps the Operation.WorkflowActionEnum table to WorkflowActionEnum entities on SQL Server by
 * overriding the data methods of WorkflowActionEnumProviderBase. Each method builds a new
 * SqlDatabase from the stored connection string and asks StoredProcedureProvider.GetCommandWrapper
 * for a command, either a stored procedure or inline SQL. It then binds parameters, raises
 * OnDataRequesting, runs the command through Utility on the caller's TransactionManager or
 * directly on the database, and raises OnDataRequested. Read methods pass the first result set to
 * WorkflowActionEnumProviderBaseCore.Fill and take an optional total row count from a second
 * result set. Write methods return whether a row count came back nonzero and reset the entity's
 * change state, while BulkInsert streams Added entities through SqlBulkCopy.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowActionEnumProviderBase"/> implementation that uses SqlClient / SqlDatabase to access the database. 
	/// </summary>
	public abstract class SqlWorkflowActionEnumProviderBase : WorkflowActionEnumProviderBase		
	{
		#region Private members
		/// <summary>
		/// Every data method builds a new SqlDatabase from this value, and BulkInsert uses it when
		/// no open transaction is supplied. It is null until set by the three-argument constructor
		/// or by ConnectionString.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper to choose between the named stored procedure and inline SQL.
		/// The Find overload that takes a parameter collection builds its command without it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Only stored here and exposed through ProviderInvariantName; no method in this class
		/// reads it.
		/// </summary>
		private string _providerInvariantName;
        #endregion
    
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowActionEnumProviderBase"/> class.
		/// </summary>
		public SqlWorkflowActionEnumProviderBase() : base()
		{
		}
        
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowActionEnumProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true then use stored procedures otherwise use inline dynamic sql.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlWorkflowActionEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, with no checks. The parameterless constructor leaves
			// them null and false until the properties are set.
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
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the value indicating whether to use stored procedures of inline dynamic sql.
		/// </summary>
		/// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets ther provider invariant name which is used by the EntityLibrary to distinguish in between providers.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}

		#endregion
		
			#region GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum

		/// <summary>
		///		Retreives a list of <see cref="WorkflowActionEnum"/> class instances via Index. 
		///		Operation is performed within the scope of a TransactionManager object.
		/// </summary>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_actionOptionEnumId">
		/// Value for _actionOptionEnumId in the WHERE clause of the SQL statement.
		/// </param>
		/// <returns>
		/// An <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the query result.
		/// </returns>
		public override TList<WorkflowActionEnum> GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum(TransactionManager transactionManager, System.Int16 _actionOptionEnumId, int start, int pageLength, out int count)
		{
			// A new SqlDatabase is made from _connectionString on every call. The class keeps no
			// database object between calls, so changing ConnectionString affects the next call at
			// once.
			Database database = new SqlDatabase(_connectionString);
			// The name is the stored procedure run when _useStoredProcedure is true. Otherwise the
			// command is built for inline SQL, as the constructor's parameter describes.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum", _useStoredProcedure);
			// Bound as Int16 to match the System.Int16 argument; this is the only filter the query
			// receives.
			database.AddInParameter(commandWrapper, "@ActionOptionEnumId", DbType.Int16, _actionOptionEnumId);
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> collection = new TList<WorkflowActionEnum>();
			try
			{
			 	// Listeners get the command before it runs, together with the still-empty
			 	// collection that Fill fills later.
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum", collection));

				// With a TransactionManager the reader runs inside its transaction, so the query
				// sees changes made earlier in that transaction. Without one it runs on a
				// connection of its own.
				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill reads the first result set into collection and is given start and
				// pageLength to pick the page; the command itself carries no paging values.
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, collection, start, pageLength);
				// count stays -1 when there is no second result set or that set has no row.
				// Callers must read -1 as an unknown total, not as zero rows.
				count = -1;
				// The second result set holds the total row count in its first column, read with
				// GetInt32. The cast to int adds nothing, and a column of another type makes
				// GetInt32 throw.
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				// Raised only on success. If execution, Fill or GetInt32 throws, the finally block
				// still closes the reader, but no OnDataRequested event fires.
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionOptionEnumIdFromWorkflowActionEnumXactionOptionEnum", collection));
			}
			finally
			{
				// The null check covers an exception thrown before ExecuteReader returned a
				// reader.
				if (dataReader!=null)
					dataReader.Close();
					
				commandWrapper = null;
			}
				
			return collection;
		}
		#endregion
		
		#region GetByTriggerEnumIdFromWorkflowTriggerXaction

		/// <summary>
		///		Retreives a list of <see cref="WorkflowActionEnum"/> class instances via Index. 
		///		Operation is performed within the scope of a TransactionManager object.
		/// </summary>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_triggerEnumId">
		/// Value for _triggerEnumId in the WHERE clause of the SQL statement.
		/// </param>
		/// <returns>
		/// An <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the query result.
		/// </returns>
		public override TList<WorkflowActionEnum> GetByTriggerEnumIdFromWorkflowTriggerXaction(TransactionManager transactionManager, System.Int16 _triggerEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetByTriggerEnumIdFromWorkflowTriggerXaction", _useStoredProcedure);
			// Same flow as the option-based lookup above; only the procedure name and the
			// @TriggerEnumId filter differ.
			database.AddInParameter(commandWrapper, "@TriggerEnumId", DbType.Int16, _triggerEnumId);
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> collection = new TList<WorkflowActionEnum>();
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdFromWorkflowTriggerXaction", collection));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, collection, start, pageLength);
				// As above, -1 is left when the command returns no count row.
				count = -1;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTriggerEnumIdFromWorkflowTriggerXaction", collection));
			}
			finally
			{
				if (dataReader!=null)
					dataReader.Close();
					
				commandWrapper = null;
			}
				
			return collection;
		}
		#endregion
		
		#region Delete
        /// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	Operation is performed within the scope of a TransactionManager object.
		/// </remarks>
		/// <returns>
		///		Returns true if operation was successful.
		/// </returns>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_actionEnumId"> Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override bool Delete(TransactionManager transactionManager, System.Int16 _actionEnumId)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Delete", _useStoredProcedure);
			// The primary key is the only value sent; the row to delete is chosen by it alone.
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);
			// Unlike the read methods, Delete has no try/finally. If ExecuteNonQuery throws,
			// neither entity tracking nor OnDataRequested is touched.
			OnDataRequesting(new CommandEventArgs(commandWrapper,"Delete"));

			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager,commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
				
			// With tracking on, the tracking entry keyed by the WorkflowActionEnum type and this
			// key value is removed. This happens whether or not a row was actually deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{	
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(WorkflowActionEnum), _actionEnumId);
				EntityManager.StopTracking(entityKey);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper,"Delete"));
			commandWrapper = null;
			// Convert.ToBoolean turns any nonzero count into true. One deleted row gives true and
			// zero rows gives false, but a negative count such as -1 also gives true.
			return (bool) Convert.ToBoolean(results);
		}			
		#endregion
		
		#region Find

		/// <summary>
		///		Gets <see cref="WorkflowActionEnum"/> objects from the datasource by multiple parameters. 
		///	</summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included
		///	</remarks>
		/// <param name="transactionManager">
		///		The <see cref="TransactionManager"/> object that specifies the wrapping transaction scope
		/// </param>
		/// <param name="whereClause">
		/// 	SQL WHERE clause used to select records to retrieve
		/// </param>
 		/// <param name="start">
		///		Row number at which to start reading.
		///		If start &lt;= 0, rows will be returned from the beginning.
		/// </param>
		/// <param name="pageLength">
		/// 	Number of rows to return.
		///     If pageLength &lt;= 0, all rows will be returned.
		/// </param>
		/// <param name="count">Gets the number of rows in the DataSource which would be returned by this method (for all pages).</param>
		/// <returns>
		///		A <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the results of the query.
		///		
		/// </returns>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override TList<WorkflowActionEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count is set first so that the early return below still assigns the out parameter.
			// It stays -1 unless a second result set supplies a total.
			count = -1;
			// Any semicolon, even one inside a quoted value, makes the method return an empty list
			// without contacting the database. A null whereClause throws NullReferenceException
			// here.
			if(whereClause.IndexOf(";") > -1) return new TList<WorkflowActionEnum>(); //quick and dirty way to prevent SQL Injection attacks
			
				Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Find", _useStoredProcedure);

			bool searchUsingOR = false; 
			
			// OR mode is set for the whole clause if an upper-case " OR " appears after position
			// 0, since lowercasing happens later. A clause that mixes AND and OR is sent with this
			// single flag.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
		
			// All four column parameters start as DBNull.Value. A column not named in the clause
			// stays DBNull; a column named twice keeps the later value.
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Hidden", DbType.Boolean, DBNull.Value);

			// Both separators become '|' before lowercasing, so only upper-case " AND " and " OR "
			// with single spaces split the clause. A lower-case "and" stays inside one operand.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// For example, "ActionEnumId = 5 AND Name = 'Run'" becomes "actionenumid = 5|name =
			// 'run'" and splits into two operands. Values are lowercased as well, so 'Run' is sent
			// as "run".
			string[] operands = whereClause.ToLower().Split('|');
			char[] splitter = {'='};
			char[] singleQuote = {'\''};
			
			foreach (string operandPair in operands)
			{
				// Each prefix must be followed by a space or '=', so a longer column name such as
				// "hiddenflag = 1" matches no branch and ends in the exception below.
				if(operandPair.Trim().StartsWith("actionenumid ") || operandPair.Trim().StartsWith("actionenumid="))
				{
					// Remove(0, 12) drops the 12-letter column name. For "actionenumid = 5" the
					// rest " = 5" is trimmed, stripped of its leading '=', trimmed again and
					// unquoted, leaving "5". That text is set as a string on the Int16 parameter.
					database.SetParameterValue(commandWrapper, "@ActionEnumId", operandPair.Trim().Remove(0, 12).Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				else if(operandPair.Trim().StartsWith("name ") || operandPair.Trim().StartsWith("name="))
				{
					// The same stripping is done with the 4-letter "name", so "name = 'run'"
					// yields "run". Leading and trailing single quotes are all removed; inner
					// quotes are kept.
					database.SetParameterValue(commandWrapper, "@Name", operandPair.Trim().Remove(0, 4).Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				else if(operandPair.Trim().StartsWith("actiontypeenumid ") || operandPair.Trim().StartsWith("actiontypeenumid="))
				{
					// 16 is the length of "actiontypeenumid"; the value reaches the Int16
					// parameter as text.
					database.SetParameterValue(commandWrapper, "@ActionTypeEnumId", operandPair.Trim().Remove(0, 16).Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				else if(operandPair.Trim().StartsWith("hidden ") || operandPair.Trim().StartsWith("hidden="))
				{
					// The remaining text, such as "1" or "true", is set as a string on the Boolean
					// parameter; no conversion happens here.
					database.SetParameterValue(commandWrapper, "@Hidden", operandPair.Trim().Remove(0, 6).Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				else
				{
					// Any other operand ends the method with ArgumentException before the command
					// runs. This includes the empty operand left by a trailing " AND " and the
					// single empty operand of an empty whereClause.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + operandPair);
				}
			}
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> rows = new TList<WorkflowActionEnum>();
			
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging for this overload comes only from start and pageLength given to Fill; the
				// parsed filter carries no paging values.
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, rows, start, pageLength);
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        // Only a returned second result set replaces the -1 set at the top of the
                        // method.
                        count = (int)dataReader.GetInt32(0);
                    }						      				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (dataReader!=null)
				{
					dataReader.Close();
				}
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion  
		
		#region Find (with Parameters)
		/// <summary>
		///		Gets <see cref="WorkflowActionEnum"/> objects from the datasource by multiple parameters. This overloaded method allows Boolean querying. 
		///	</summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included
		///	</remarks>
		/// <param name="transactionManager">
		///		The <see cref="TransactionManager"/> object that specifies the wrapping transaction scope
		/// </param>
		/// <param name="parameters">
		///    A collection of <see cref="SqlFilterParameter"/> objects to use to construct the WHERE clause.
		/// </param>
		/// <param name="orderBy"> 
		///		A  string value that holds the ORDER BY clause. Default value is String.Empty.
		/// </param>
 		/// <param name="start">
		///		Row number at which to start reading.
		///		If start &lt;= 0, rows will be returned from the beginning.
		/// </param>
		/// <param name="pageLength">
		/// 	Number of rows to return.
		///     If pageLength &lt;= 0, all rows will be returned.
		/// </param>
		/// <param name="count">Gets the number of rows in the DataSource which would be returned by this method (for all pages).</param>
		/// <returns>A <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the results of the query.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override TList<WorkflowActionEnum> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			// A null collection is replaced by an empty one, so the command is built with no
			// filter conditions.
			SqlFilterParameterCollection sqlParams = null;
			if(parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
				
			Database database = new SqlDatabase(_connectionString);
			// This GetCommandWrapper overload receives the column enum type, the filters, orderBy
			// and the page bounds, and does not take _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Find_Dynamic", typeof(WorkflowActionEnumColumn), sqlParams, orderBy, start, pageLength);
			// Each filter is bound under its own Name and DbType with the value from GetValue, in
			// collection order.
			for(int i = 0; i < sqlParams.Count; i++)
			{
			
				SqlFilterParameter parameterItem = sqlParams[i];
				database.AddInParameter(commandWrapper, parameterItem.Name, parameterItem.DbType, parameterItem.GetValue());
			}
			TList<WorkflowActionEnum> rows = new TList<WorkflowActionEnum>();
			IDataReader dataReader = null;
			
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength were already given to GetCommandWrapper, so Fill takes
				// everything the reader returns, from row 0 up to Int32.MaxValue rows.
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, rows, 0, Int32.MaxValue);
				// By default count is the number of rows read, for example 10 for a page of 10. A
				// second result set replaces it with the total across all pages.
				count = rows.Count;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (dataReader!=null)
				{
					dataReader.Close();
				}
				commandWrapper = null;
			}
			
			return rows;
		}

		#endregion

		#region GetAll

		/// <summary>
		///		Retrieves all rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included.
		///		Operation is performed within the scope of a TransactionManager object.
		/// </remarks>
		/// <returns>
		/// 	A <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the results of the query.
		/// </returns>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="start">
		///		Row number at which to start reading.
		///		If start &lt;= 0, rows will be returned from the beginning.
		/// </param>
		/// <param name="pageLength">
		/// 	Number of rows to return.
		///     If pageLength &lt;= 0, all rows will be returned.
		/// </param>
		/// <param name="count">Gets the number of rows in the DataSource which would be returned by this method (for all pages).</param>
		public override TList<WorkflowActionEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Get_List takes no parameters, so every row is returned and the page is chosen only
			// by Fill from start and pageLength.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Get_List", _useStoredProcedure);

			IDataReader dataReader = null;
			TList<WorkflowActionEnum> rows = new TList<WorkflowActionEnum>();
			
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, rows, start, pageLength);
				// Unlike GetPaged, the fallback here is -1, not the number of rows read.
				count = -1;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (dataReader!=null)
				{
					dataReader.Close();
				}
				commandWrapper = null;
			}

			return rows;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		///		Retrieves all rows from the DataSource for a [virtual] page denoted by <c>start</c> and <c>pageLength</c>.
		/// </summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included.
		///		Operation is performed within the scope of a TransactionManager object.
		/// </remarks>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="whereClause">
		/// A <see cref="System.String"/>  object that specifies WHERE clause e.g. WHERE CustomerId = 'ALFKI'.
		/// </param>
		/// <param name="orderBy">
		/// A <see cref="System.String"/>  object that specifies Order By e.g. Order by EmployeeId.
		/// </param> 
		/// <param name="start">
		///		Row number at which to start reading.
		///		If start &lt;= 0, rows will be returned from the beginning.
		/// </param>
		/// <param name="pageLength">
		/// 	Number of rows to return.
		///     If pageLength &lt;= 0, all rows will be returned (essentially GetAll).
		/// </param>
		/// <param name="count">Gets the number of rows in the DataSource which would be returned by this method (for all pages).</param>
		/// <returns>		
		///		A <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the results of the query.
		/// </returns>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override TList<WorkflowActionEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetPaged", _useStoredProcedure);
			// Only inline text commands are rewritten; a stored-procedure command is left as it
			// is.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				// Each occurrence of SqlUtil.PAGE_INDEX gets the first 8 hex digits of a new GUID
				// appended ("N" format has no hyphens). Each call's text therefore uses a
				// different name in place of that token.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			 		// whereClause and orderBy go through unparsed as Unicode strings. Unlike the
			 		// string Find, there is no semicolon test and no column parsing here.
			 		database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start goes into @PageIndex and pageLength into @PageSize. The command does the
			// paging, which is why Fill below takes every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader dataReader = null;
			TList<WorkflowActionEnum> rows = new TList<WorkflowActionEnum>();
			
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, rows, 0, int.MaxValue);
				// If no total comes back, count falls back to the number of rows read on this
				// page.
				count = rows.Count;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				// Rethrows the same exception with its stack unchanged; the finally block still
				// closes the reader.
				throw;
			}
			finally
			{
				if (dataReader!=null)
				{
					dataReader.Close();
				}
				commandWrapper = null;
			}

			return rows;
		}
		#endregion
		
		#region GetByActionTypeEnumId
		
		/// <summary>
		///		Retreives a <see cref="TList&lt;WorkflowActionEnum&gt;"/> class instances via Index. 
		///		Operation is performed within the scope of a TransactionManager object.
		/// </summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included
		/// </remarks>
		/// <returns>
		/// An <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the query result.
		/// </returns>
		/// /// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_actionTypeEnumId">
		/// Value for _actionTypeEnumId in the WHERE clause of the SQL statement.
		/// </param>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override TList<WorkflowActionEnum> GetByActionTypeEnumId(TransactionManager transactionManager, System.Int16 _actionTypeEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetByActionTypeEnumId", _useStoredProcedure);
			// Returns every matching row as a list, unlike the key and name lookups below, which
			// return a single entity.
			database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, _actionTypeEnumId);
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> collection = new TList<WorkflowActionEnum>();
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionTypeEnumId", collection));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, collection, start, pageLength);
				// -1 is kept when the command sends no count row.
				count = -1;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionTypeEnumId", collection));
			}
			finally
			{
				if (dataReader!=null)
					dataReader.Close();
					
				commandWrapper = null;
			}
				
			return collection;
		}
		#endregion
		
		#region GetByActionEnumId
		
		/// <summary>
		///		Retreives a <see cref="TList&lt;WorkflowActionEnum&gt;"/> class instances via Index. 
		///		Operation is performed within the scope of a TransactionManager object.
		/// </summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included
		/// </remarks>
		/// <returns>
		/// An <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the query result.
		/// </returns>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_actionEnumId">
		/// Value for _actionEnumId in the WHERE clause of the SQL statement.
		/// </param>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override WorkflowActionEnum GetByActionEnumId(TransactionManager transactionManager, System.Int16 _actionEnumId, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetByActionEnumId", _useStoredProcedure);
			// Same read flow as the list lookups, but the result is reduced to one entity after
			// the reader closes.
			database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, _actionEnumId);
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> collection = new TList<WorkflowActionEnum>();
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByActionEnumId", collection));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, collection, start, pageLength);
				count = -1;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByActionEnumId", collection));
			}
			finally
			{
				if (dataReader!=null)
					dataReader.Close();
					
				commandWrapper = null;
			}
				
			// Exactly one row returns that entity and no rows return null. Two or more rows throw
			// DataException, after the reader has already been closed.
			if ( collection.Count == 1 )
			{
				return collection[ 0 ];
			}
			else if( collection.Count == 0 )
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		
		#region GetByName
		
		/// <summary>
		///		Retreives a <see cref="TList&lt;WorkflowActionEnum&gt;"/> class instances via Index. 
		///		Operation is performed within the scope of a TransactionManager object.
		/// </summary>
		/// <remarks>
		/// 	If used with the serializable parameter set to TRUE then does not return complete WorkflowActionEnum objects hierarchy i.e. no related/child data included
		/// </remarks>
		/// <returns>
		/// An <see cref="TList&lt;WorkflowActionEnum&gt;"/> instance containing the query result.
		/// </returns>
		/// /// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="_name">
		/// Value for _name in the WHERE clause of the SQL statement.
		/// </param>
		/// <exception cref="System.Data.SqlClient.SqlException"><c>SqlException</c>. Not mapped.</exception>
		public override WorkflowActionEnum GetByName(TransactionManager transactionManager, System.String _name, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_GetByName", _useStoredProcedure);
			// AnsiString sends the name as a non-Unicode string parameter.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, _name);
			IDataReader dataReader = null;
			TList<WorkflowActionEnum> collection = new TList<WorkflowActionEnum>();
			try
			{
			 	OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName", collection));

				if (transactionManager != null)
				{				
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
				WorkflowActionEnumProviderBaseCore.Fill(dataReader, collection, start, pageLength);
				count = -1;
				if (dataReader.NextResult())//the first tableset belongs to DataBind :)	
				{
                    if (dataReader.Read())
                    {
                        count = (int)dataReader.GetInt32(0);
                    }
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByName", collection));
			}
			finally
			{
				if (dataReader!=null)
					dataReader.Close();
					
				commandWrapper = null;
			}
				
			// Same single-result rule as GetByActionEnumId, so a null return means no row has this
			// name.
			if ( collection.Count == 1 )
			{
				return collection[ 0 ];
			}
			else if( collection.Count == 0 )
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

		/// <summary>
		///		BulkInserts a list of <see cref="WorkflowActionEnum"/> instances, 
		/// </summary>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="entities">
		/// A list of <see cref="WorkflowActionEnum"/> instances to bulk insert.
		///</param>
		/// <remarks>This method formats a <see cref="DataTable" /> and performs 
		/// a BulkInsert using the SqlClient.SqlBulkCopy class.
		/// <para>
		/// It's hard-coded for MS SQL. If you want to use this for other databases you'll need to 
		/// inherit this class and re-implement the method.
		/// </para>
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<WorkflowActionEnum> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// An open TransactionManager lends its connection and transaction, so the copy commits
			// or rolls back with it. A TransactionManager that is not open is ignored, and the
			// copy opens its own connection from _connectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check the table's constraints while rows are
				// copied.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);			
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}	
		
			// The timeout is in seconds, so one WriteToServer call may run for up to six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "[Operation].[WorkflowActionEnum]";
			
			//el primero siempre es el id
			DataTable dataTable =  new DataTable();  
				// Each column's type and AllowDBNull follow the entity's properties; only Name may
				// hold null.
				DataColumn colActionEnumId = dataTable.Columns.Add("ActionEnumId", typeof(System.Int16));
			colActionEnumId.AllowDBNull = false;
				DataColumn colName = dataTable.Columns.Add("Name", typeof(System.String));
			colName.AllowDBNull = true;
				DataColumn colActionTypeEnumId = dataTable.Columns.Add("ActionTypeEnumId", typeof(System.Int16));
			colActionTypeEnumId.AllowDBNull = false;
				DataColumn colHidden = dataTable.Columns.Add("Hidden", typeof(System.Boolean));
			colHidden.AllowDBNull = false;
			
			// The mappings bind source to destination by name, so the DataTable's column order
			// need not match the table's.
			bulkCopy.ColumnMappings.Add("ActionEnumId", "ActionEnumId");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("ActionTypeEnumId", "ActionTypeEnumId");
			bulkCopy.ColumnMappings.Add("Hidden", "Hidden");
			
			foreach (WorkflowActionEnum entity in entities)
			{
				// Only entities in the Added state are copied. All other entries in the list are
				// skipped here and left untouched afterwards.
				if (entity.EntityState != EntityState.Added)
					continue;
				
				DataRow row = dataTable.NewRow();
				
					row["ActionEnumId"] = entity.ActionEnumId;
					row["Name"] = entity.Name;
					row["ActionTypeEnumId"] = entity.ActionTypeEnumId;
					row["Hidden"] = entity.Hidden;
				
				dataTable.Rows.Add(row);
			}
				
			try
			{
				// If WriteToServer throws, the finally block closes the copy and the loop below
				// never runs, so every entity keeps its Added state.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// AcceptChanges runs only after a successful write, and only on the entities that were
			// copied. No identity or default values are read back from the server.
			foreach (WorkflowActionEnum entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert methods

		/// <summary>
		///		Inserts a <see cref="WorkflowActionEnum"/> instance into the database using the stored procedure.
		/// </summary>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="entity">The <see cref="WorkflowActionEnumBase"/> instance to insert.</param>
		/// <remarks>After inserting into the datasource, the <see cref="WorkflowActionEnumBase"/> instance will have its values updated from database side, i.e. identity,timestamp, default values.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, WorkflowActionEnum entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Insert", _useStoredProcedure);
					// All four columns, including the ActionEnumId key, come from the caller's
					// entity; nothing is read back after the insert.
					database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, entity.ActionTypeEnumId);
			database.AddInParameter(commandWrapper, "@Hidden", DbType.Boolean, entity.Hidden);
			int results = 0;
			
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
	
			// No try/finally here: an exception from ExecuteNonQuery leaves the entity's key and
			// state unchanged.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Recording the inserted key as OriginalActionEnumId means a later Update sends it as
			// @OriginalActionEnumId, even after ActionEnumId has been changed.
			entity.OriginalActionEnumId = entity.ActionEnumId;
	
			// AcceptChanges runs even when results is 0, so the entity is marked saved whatever
			// count came back.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// As in Delete, any nonzero count, including a negative one, gives true.
			return (bool)Convert.ToBoolean(results);		
		}

		#endregion
		
		#region Update methods
   
		/// <summary>
		///		Updates an existing row in the DataSource with the primary key in the <see cref="WorkflowActionEnum"/> instance.
		/// </summary>
		/// <remarks>
		///		Operation is performed within the scope of a TransactionManager object.
		/// </remarks>		
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager">
		/// <see cref="TransactionManager"/> object that specifies the wrapping transaction scope.
		/// </param>
		/// <param name="entity">The <see cref="WorkflowActionEnumBase"/> instance to update.</param>
		public override bool Update(TransactionManager transactionManager, WorkflowActionEnum entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.WorkflowActionEnum_Update", _useStoredProcedure);
					// @ActionEnumId carries the current and possibly changed key, and
					// @OriginalActionEnumId the key from the last load or save. Changing 3 to 4
					// therefore sends 4 and 3 together.
					database.AddInParameter(commandWrapper, "@ActionEnumId", DbType.Int16, entity.ActionEnumId);
			database.AddInParameter(commandWrapper, "@OriginalActionEnumId", DbType.Int16, entity.OriginalActionEnumId);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@ActionTypeEnumId", DbType.Int16, entity.ActionTypeEnumId);
			database.AddInParameter(commandWrapper, "@Hidden", DbType.Boolean, entity.Hidden);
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

			// The tracking entry is removed by the entity's own EntityTrackingKey before
			// OriginalActionEnumId is reset below.
			if (DataRepository.Provider.EnableEntityTracking)
			{	
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
				// The current key now becomes the original one, so a second Update of the same
				// instance sends the new key as @OriginalActionEnumId.
				entity.OriginalActionEnumId = entity.ActionEnumId;

			// As in Insert, this runs even when no row was updated, so the entity no longer shows
			// pending changes either way.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));	
			
			return (bool)Convert.ToBoolean(results);
		}
		#endregion
	}
}
