#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Provides base service methods for WorkflowTriggerOptionEnum
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumServiceBase : ServiceBase<WorkflowTriggerOptionEnum, WorkflowTriggerOptionEnumKey>
	{	
	    #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumServiceBase"/> class.
        /// </summary>
        public WorkflowTriggerOptionEnumServiceBase()
            : base()
        {
        }
	    #endregion Constructors
	    
	    
        #region Factory Methods

        /// <summary>
        /// Creates a new <see cref="WorkflowTriggerOptionEnum"/> instance.
        /// </summary>
        /// <param name="_triggerOptionEnumId"></param>
        /// <param name="_name"></param>
        /// <param name="_triggerEnumId"></param>
        /// <param name="_required"></param>
        /// <returns>A new <see cref="WorkflowTriggerOptionEnum"/> instance.</returns>
        public static WorkflowTriggerOptionEnum CreateWorkflowTriggerOptionEnum(Int16 _triggerOptionEnumId, System.String _name, Int16 _triggerEnumId, System.Boolean _required)
        {
            // Builds an unsaved entity and does no validation; IsValid is checked later, when
            // Insert or Save is called.
            WorkflowTriggerOptionEnum entity = new WorkflowTriggerOptionEnum();
			entity.TriggerOptionEnumId = _triggerOptionEnumId; 
			entity.Name = _name; 
			entity.TriggerEnumId = _triggerEnumId; 
			entity.Required = _required; 
            return entity;
        }
        #endregion Factory Methods
        
        #region SecurityContextProperty
        /// <summary>
        /// Shared by every instance and thread; each public method asks it by its own operation
        /// name before touching data.
        /// </summary>
        private static SecurityContext<WorkflowTriggerOptionEnum> securityContext = new SecurityContext<WorkflowTriggerOptionEnum>();
		/// <summary>
		/// The Enterprise Library exception policy name; it decides whether each caught exception
		/// is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction in most methods; a few calls use the no-argument
		/// overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// SecurityContext allows you to perfom security checks in your service layers. 
		/// <code>WorkflowTriggerOptionEnumService.SecurityContext.IsAuthorized("GetById");</code>
		/// </summary>
		public static SecurityContext<WorkflowTriggerOptionEnum> SecurityContext
		{
			get {return securityContext;}
		}
        #endregion SecurityContextProperty
		
		#region Strongly Typed Members
		/// <summary>
		/// Returns an Instance of WorkflowTriggerOptionEnum class, filtered by TriggerOptionEnumId
		/// </summary>
		/// <param name="key"><see cref="WorkflowTriggerOptionEnumKey"/> - Composite Primary Key - to filter the rows on</param>
		/// <returns>Returns an instance of WorkflowTriggerOptionEnum class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowTriggerOptionEnum Get(WorkflowTriggerOptionEnumKey key)
		{
			// Only TriggerOptionEnumId is read from the key.
			return GetByTriggerOptionEnumId(key.TriggerOptionEnumId);
		}
		
		/// <summary>
		/// Returns an Instance of WorkflowTriggerOptionEnum class, filtered by TriggerOptionEnumId
		/// </summary>
		/// <param name="_triggerOptionEnumId"></param>
		/// <returns>Returns an instance of WorkflowTriggerOptionEnum class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(Int16 _triggerOptionEnumId)
		{
		    // Runs before any transaction is opened, so a refused call leaves the connection scope
		    // untouched.
		    SecurityContext.IsAuthorized("GetByTriggerOptionEnumId");
		 
			WorkflowTriggerOptionEnum entity = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				// Joins the ambient transaction when one exists; with noTranByDefault false, a
				// read outside any scope may still open one.
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entity = _provider.WorkflowTriggerOptionEnumProvider.GetByTriggerOptionEnumId(_currentTransaction, _triggerOptionEnumId);
			}
			catch(Exception ex)
			{
			    // Read paths also roll back an open transaction on error, which ends any outer
			    // transaction the caller shared with this scope.
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				// If the policy swallows the error, the method returns null and a caller cannot
				// tell "no such row" from "lookup failed".
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entity;
		}


		/// <summary>
		/// Returns an Instance of WorkflowTriggerOptionEnum class, filtered by TriggerOptionEnumId
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="_triggerOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows</param>
		/// <returns>Returns an instance of WorkflowTriggerOptionEnum class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum GetByTriggerOptionEnumId(Int16 _triggerOptionEnumId, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetByTriggerOptionEnumId");
		
			// Stays -1 if the provider call fails and the policy swallows the error, so -1 means
			// "unknown", not an empty result.
			totalCount = -1;
			
			WorkflowTriggerOptionEnum entity = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entity = _provider.WorkflowTriggerOptionEnumProvider.GetByTriggerOptionEnumId(_currentTransaction, _triggerOptionEnumId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entity;
		}


		/// <summary>
		/// Returns a WorkflowTriggerOptionEnum object, filtered by UNIQUE KEY: WorkflowTriggerOptionEnum_UK
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of WorkflowTriggerOptionEnum class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum GetByName(System.String _name)
		{
		    SecurityContext.IsAuthorized("GetByName");
		 
			WorkflowTriggerOptionEnum entity = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entity = _provider.WorkflowTriggerOptionEnumProvider.GetByName(_currentTransaction, _name);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entity;
		}


		/// <summary>
		/// Returns a WorkflowTriggerOptionEnum object, filtered by UNIQUE KEY: WorkflowTriggerOptionEnum_UK
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="_name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows</param>
		/// <returns>Returns an instance of WorkflowTriggerOptionEnum class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetByName");
		
			// -1 means the count was never set because the query failed and the error was
			// swallowed.
			totalCount = -1;
			
			WorkflowTriggerOptionEnum entity = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entity = _provider.WorkflowTriggerOptionEnumProvider.GetByName(_currentTransaction, _name, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entity;
		}


		/// <summary>
		/// Returns all rows from the WorkflowTriggerOptionEnum table.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		// ONLY USE THE METHOD WHEN YOU KNOW THAT THE DATASET IS SMALL ENOUGH TO BE LOADED INTO MEMORY.
		public override TList<WorkflowTriggerOptionEnum> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.GetAll(_currentTransaction);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}


		/// <summary>
		/// Returns all rows from the WorkflowTriggerOptionEnum table.
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// Starts at -1 so a swallowed failure can be told apart from a real count of zero.
			totalCount = -1;
			
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.GetAll(_currentTransaction, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}
		
		/// <summary>
		/// <para>Gets all rows from the datasource.</para>
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> GetPaged(out int totalCount)
		{
			// Passing 0 and Int32.MaxValue as start and page length returns every row in one page,
			// with no WHERE or ORDER BY.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		/// <summary>
		/// <para>Gets all rows from the datasource.</para>
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="whereClause">Specifies the WHERE clause of the T-SQL query</param>
		/// <param name="orderBy">Specifies the ORDER BY clause of the T-SQL query</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public override TList<WorkflowTriggerOptionEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			// Left at -1 when the provider throws and the exception policy does not rethrow.
			totalCount = -1;
			
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				// whereClause and orderBy are passed on as SQL text, so callers must never build
				// them from user input.
				entities = _provider.WorkflowTriggerOptionEnumProvider.GetPaged(_currentTransaction, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			return entities;
		}

        /// <summary>
        /// Gets the total number of records in the datasource.
        /// </summary>
        /// <param name="whereClause"></param>
        /// <param name="totalCount"></param>
        /// <returns>the total number of records in the datasource.</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
            // Loads every matching row only to get the count; the row list is thrown away, so on a
            // large table this costs a full read.
            GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
            // Same value as the out parameter; it is -1 if the query failed and the error was
            // swallowed.
            return totalCount;
        }

		/// <summary>
		/// Gets rows from the datasource based on WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE clause of the T-SQL query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(string whereClause)
		{
		    SecurityContext.IsAuthorized("Find");
		
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				// The WHERE clause text goes straight to the provider; callers must not build it
				// from user input.
				entities = _provider.WorkflowTriggerOptionEnumProvider.Find(_currentTransaction, whereClause);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on WHERE clause.
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="whereClause">Specifies the WHERE clause of the T-SQL query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of totals rows in the datasource.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public override TList<WorkflowTriggerOptionEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("Find");
		    // -1 marks a count that was never filled in because the query failed.
		    totalCount = -1;
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.Find(_currentTransaction, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}
		
		
		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> - Wraps multiple IFilterParameter objects.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(IFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> - Wraps multiple IFilterParameter objects.</param>
		/// <param name="sortColumns"><see cref="ISortColumnCollection"/> - Wraps multiple ISortParameter objects.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{		
			// Throws NullReferenceException if sortColumns is null; use the orderBy overload to
			// skip sorting.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> - Wraps multiple IFilterParameter objects.</param>
		/// <param name="orderBy">Specifies the ORDER BY clause of the T-SQL query.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
		    SecurityContext.IsAuthorized("Find");
		
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.Find(_currentTransaction, parameters, orderBy);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> - Wraps multiple IFilterParameter objects.</param>
		/// <param name="sortColumns"><see cref="ISortColumnCollection"/> - Wraps multiple ISortParameter objects.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of totals rows in the datasource.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must be non-null here too, because ToString is called on it before the
			// provider is reached.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> - Wraps multiple IFilterParameter objects.</param>
		/// <param name="orderBy">Specifies the ORDER BY clause of the T-SQL query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of totals rows in the datasource.</param>
		/// <returns>Returns a typed collection of WorkflowTriggerOptionEnum objects.</returns>
		public virtual TList<WorkflowTriggerOptionEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    SecurityContext.IsAuthorized("Find");
		    // Same -1 marker as the other paged methods; callers should treat it as "count
		    // unavailable".
		    count = -1;
			TList<WorkflowTriggerOptionEnum> entities = null;
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion

			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.Find(_currentTransaction, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// Inserts a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="entity">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowTriggerOptionEnum entity)
		{			
			SecurityContext.IsAuthorized("Insert");
		
			// Validation runs before any transaction opens, so an invalid entity throws
			// EntityNotValidException straight to the caller; the exception policy never sees it
			// and nothing is rolled back.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool success = false;
			bool managedTransaction = false;

			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
								
			try
			{
				// Must be read before ValidateOrCreateTransaction, because afterwards the scope
				// always has a transaction and the check could no longer tell who owns it.
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				success = _provider.WorkflowTriggerOptionEnumProvider.Insert(currentTransaction, entity);				
				
				// Commits only when this call opened the transaction; if the caller already had
				// one, the caller decides when to commit.
				if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    // Rolls back whenever the transaction is still open, even one owned by an outer
			    // caller, so a failed insert undoes the outer caller's earlier work in that
			    // transaction.
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				// When the policy says not to rethrow, the error is swallowed and the caller just
				// gets false back, with nothing to show the insert failed.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			// False either when the provider reports no insert or when the error was swallowed by
			// the policy.
			return success;
		}


		/// <summary>
		/// Inserts a collection of WorkflowTriggerOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowTriggerOptionEnum> Insert(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// One invalid item rejects the whole collection before anything is written; the errors
			// from every item go into the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<WorkflowTriggerOptionEnum>(entityCollection));
			}
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.Insert(currentTransaction, entityCollection);
				                    
				if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			// The same collection instance is returned even when the insert failed and the error
			// was swallowed.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="entity">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowTriggerOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Update");
		
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool success = false;
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
				
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				success = _provider.WorkflowTriggerOptionEnumProvider.Update(currentTransaction, entity);
				
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
            }
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			return success;
		}


		/// <summary>
		/// Updates a collection of WorkflowTriggerOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowTriggerOptionEnum> Update(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
		
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<WorkflowTriggerOptionEnum>(entityCollection));
			}
			
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.Update(currentTransaction, entityCollection);
				
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
            }
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;	
			}
			return entityCollection;
		}
		#endregion
		
		#region Save Methods

		/// <summary>
		/// Saves a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="entity">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowTriggerOptionEnum Save(WorkflowTriggerOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.Save(currentTransaction, entity);
				        
				if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			// Returns the same instance passed in; any keys the provider set on it during the save
			// can be read from it.
			return entity;		
		}


		/// <summary>
		/// Saves a collection of WorkflowTriggerOptionEnum objects.
		/// </summary>
		/// <param name="entityCollection">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowTriggerOptionEnum> Save(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
		
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<WorkflowTriggerOptionEnum>(entityCollection));
			}
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.Save(currentTransaction, entityCollection);
				
				if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			return entityCollection;		
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="entity">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowTriggerOptionEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// Delete also requires a valid entity, so a record that fails its own validation rules
			// cannot be deleted through this overload; Delete by id has no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool success = false;
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				success = _provider.WorkflowTriggerOptionEnumProvider.Delete(currentTransaction, entity);
				
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			return success;
		}
		
		/// <summary>
		/// Deletes a WorkflowTriggerOptionEnum collection of objects.
		/// </summary>
		/// <param name="entityCollection">WorkflowTriggerOptionEnum instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowTriggerOptionEnum> Delete(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<WorkflowTriggerOptionEnum>(entityCollection));
			}
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.Delete(currentTransaction, entityCollection);
				
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			return entityCollection;
		}
		
	    /// <summary>
		/// Deletes a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="key"><see cref="WorkflowTriggerOptionEnumKey"/> - Composite Primary Key</param>
		public bool Delete(WorkflowTriggerOptionEnumKey key)
		{
		    // Only TriggerOptionEnumId is taken from the key, so the key's other members play no
		    // part in the delete.
		    return Delete(key.TriggerOptionEnumId);
		}

		/// <summary>
		/// Deletes a WorkflowTriggerOptionEnum object.
		/// </summary>
		/// <param name="_triggerOptionEnumId"></param> 
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int16 _triggerOptionEnumId)
		{
		    // Unlike the entity overloads, this has no validation step; only the id reaches the
		    // provider.
		    SecurityContext.IsAuthorized("Delete");
		
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			bool managedTransaction = false;
			
			bool success = default(bool);
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
                // This delete also uses the no-argument ValidateOrCreateTransaction, unlike the
                // entity and collection deletes that pass noTranByDefault.
                _currentTransaction = ConnectionScope.ValidateOrCreateTransaction();
				// get a configured DataProvider
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				success = _provider.WorkflowTriggerOptionEnumProvider.Delete(_currentTransaction, _triggerOptionEnumId);
				
                if (!managedTransaction && _currentTransaction != null && _currentTransaction.IsOpen)
				    _currentTransaction.Commit();
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			
			// Starts at default(bool), which is false, so a swallowed error shows up as a failed
			// delete.
			return success;
		}

		#endregion Delete Methods
		#region Custom Methods
		
		/// <summary>
		/// Returns an Instance of WorkflowTriggerOptionEnum class, filtered by TriggerEnumId
		/// </summary>
		/// <param name="_triggerEnumId"></param>
		/// <returns>Returns a TList&lt;WorkflowTriggerOptionEnum&gt; class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(Int16 _triggerEnumId)
		{
		    SecurityContext.IsAuthorized("GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum");
		 
			TList<WorkflowTriggerOptionEnum> entities = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(_currentTransaction, _triggerEnumId);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}


		/// <summary>
		/// Returns an Instance of WorkflowTriggerOptionEnum class, filtered by TriggerEnumId
		/// </summary>
		/// <remarks>This method contains an out parameter.</remarks>
		/// <param name="_triggerEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows</param>
		/// <returns>Returns a TList&lt;WorkflowTriggerOptionEnum&gt; class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOptionEnum> GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(Int16 _triggerEnumId, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum");
		
			// Left at -1 if the provider throws and the error is swallowed.
			totalCount = -1;
			
			TList<WorkflowTriggerOptionEnum> entities = null; 
			
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				entities = _provider.WorkflowTriggerOptionEnumProvider.GetByTriggerEnumIdFromWorkflowTriggerEnumXtriggerOptionEnum(_currentTransaction, _triggerEnumId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}

			return entities;
		}


		#endregion Custom Methods
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(WorkflowTriggerOptionEnum, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="_triggerOptionEnumId"></param> 
		/// <returns><see cref="WorkflowTriggerOptionEnum"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum DeepLoadByTriggerOptionEnumId(Int16 _triggerOptionEnumId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTriggerOptionEnumId");
		
			// managedTransaction is never used here; the loads below each handle their own
			// transaction.
			bool managedTransaction = ConnectionScope.Current.HasTransaction;
			// Uses the public lookup, so the GetByTriggerOptionEnumId permission is checked as
			// well as DeepLoadByTriggerOptionEnumId.
			WorkflowTriggerOptionEnum entity = GetByTriggerOptionEnumId(_triggerOptionEnumId);
		
			// A missing row, or a failed lookup whose error was swallowed, both give null, and
			// DeepLoad is skipped.
			if(entity != null)
			{		
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
						
			return entity;
			
		}


		/// <summary>
		/// Deep Loads the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(WorkflowTriggerOptionEnum, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="_name"></param> 
		/// <returns><see cref="WorkflowTriggerOptionEnum"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOptionEnum DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByName");
		
			// Unused; the lookup and deep load below handle their own transactions.
			bool managedTransaction = ConnectionScope.Current.HasTransaction;
			// Checks the GetByName permission in addition to DeepLoadByName.
			WorkflowTriggerOptionEnum entity = GetByName(_name);
		
			if(entity != null)
			{		
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
						
			return entity;
			
		}
		
		#region DeepLoad by EntityType


		/// <summary>
		/// Deep Loads the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/></param>
		/// <remarks>
		/// The difference between this method and DeepSave is that the load methods do not support hierarchical saves.
		/// DeepSave methods is more robust in that it supports hierarchical deep saves.
		/// </remarks>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOptionEnum entity)
		{
			// EmptyTypes means no child types are named; the meaning of an empty list is left to
			// the provider's DeepLoad.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/></param>
		/// <param name="deep">Hierarchical Deep Loading is not supported in this method.</param>
		/// <remarks>
		/// The difference between this method and DeepSave is that the load methods do not support hierarchical saves.
		/// DeepSave methods is more robust in that it supports hierarchical deep saves.
		/// </remarks>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOptionEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/></param>
		/// <param name="deep">Hierarchical Deep Loading is not supported in this method.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types</param>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOptionEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				// Fills the passed-in entity in place; nothing is returned, so callers read the
				// child objects from the entity itself.
				_provider.WorkflowTriggerOptionEnumProvider.DeepLoad(_currentTransaction, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
		}
		

		/// <summary>
		/// Deep Loads the <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/></param>
		/// <remarks>
		/// The difference between this method and DeepSave is that the load methods do not support hierarchical saves.
		/// DeepSave methods is more robust in that it supports hierarchical deep saves.
		/// </remarks>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual new void DeepLoad(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			// The new modifier hides the base class DeepLoad(TList) instead of overriding it, so a
			// call through a base-typed reference will not reach this method.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/></param>
		/// <param name="deep">Hierarchical Deep Loading is not supported in this method.</param>
		/// <remarks>
		/// The difference between this method and DeepSave is that the load methods do not support hierarchical saves.
		/// DeepSave methods is more robust in that it supports hierarchical deep saves.
		/// </remarks>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowTriggerOptionEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/> object and all of its embedded child objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/></param>
		/// <param name="deep">Hierarchical Deep Loading is not supported in this method.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types</param>
		/// <remarks>
		/// The difference between this method and DeepSave is that the load methods do not support hierarchical saves.
		/// DeepSave methods is more robust in that it supports hierarchical deep saves.
		/// </remarks>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowTriggerOptionEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager _currentTransaction = null;
			#endregion
			
			NetTiersProvider _provider = null;
			
			try
			{
				_currentTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get a configured DataProvider
				_provider = ConnectionScope.Current.DataProvider;
				
				_provider.WorkflowTriggerOptionEnumProvider.DeepLoad(_currentTransaction, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
			    if (_currentTransaction != null && _currentTransaction.IsOpen) _currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
		}
		#endregion
		#endregion DeepLoad Methods
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(WorkflowTriggerOptionEnum, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/></param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerOptionEnum entity)
		{
			// Saves the entity plus its children and commits only if this call opened the
			// transaction.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="IWorkflowTriggerOptionEnum"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(WorkflowTriggerOptionEnum, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(WorkflowTriggerOptionEnum, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOptionEnum"/></param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerOptionEnum entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
		
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, this exception carries no error text from the
				// entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool success = false;
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other writes, this calls ValidateOrCreateTransaction with no argument
				// instead of noTranByDefault, so which transaction it opens depends on that
				// overload's default.
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				success = _provider.WorkflowTriggerOptionEnumProvider.DeepSave(currentTransaction, entity, deepSaveType, childTypes);
				
                // Committing here covers the parent and every saved child together, so a failure
                // anywhere rolls back all of them.
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back even when the transaction came from an outer caller, so a failed deep
				// save undoes the outer caller's earlier work in that transaction too.
				if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}			

			return success;
		}

		/// <summary>
		/// Deep Save the <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(TList&lt;WorkflowTriggerOptionEnum&gt;, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(TList&lt;WorkflowTriggerOptionEnum&gt;, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerOptionEnum"/></param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowTriggerOptionEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="TList&lt;WorkflowTriggerOptionEnum&gt;"/> object and all of its embedded child objects.
		/// <seealso cref="DeepLoad(TList&lt;WorkflowTriggerOptionEnum&gt;, bool, DeepLoadType, System.Type[])"/>
		/// <seealso cref="DeepSave(TList&lt;WorkflowTriggerOptionEnum&gt;, DeepSaveType, System.Type[])"/>
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowTriggerOptionEnum"/></param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/> Array of Types</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowTriggerOptionEnum> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
		
			if (!entityCollection.IsValid)
			{
				// No item errors are attached here, unlike the collection Insert, Update and Save.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool success = false;
			bool managedTransaction = false;
			#region Custom: Exception Management
			MeltaRex.NetTiers.Data.TransactionManager currentTransaction = null;
			#endregion
			
			try
			{
				managedTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the no-argument ValidateOrCreateTransaction, as the single-entity deep save
				// does, rather than passing noTranByDefault.
				currentTransaction = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				success = _provider.WorkflowTriggerOptionEnumProvider.DeepSave(currentTransaction, entityCollection, deepSaveType, childTypes);
				
                // The whole collection and its children commit as a single unit, or none of it
                // does.
                if (!managedTransaction && currentTransaction != null && currentTransaction.IsOpen)
				    currentTransaction.Commit();
			}
			catch(Exception ex)
			{
				if (currentTransaction != null && currentTransaction.IsOpen) currentTransaction.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				    throw;
			}
			return success;
		}
		#endregion DeepSave Methods
	} // end class
} // end namespace
