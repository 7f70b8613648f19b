#region using directives

using System;
using System.Data;
using System.ComponentModel;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Principal;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base service class for WorkflowTriggerOption business logic.
	/// </summary>
	[DataObjectAttribute()]
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionServiceBase : ServiceBase<WorkflowTriggerOption, WorkflowTriggerOptionKey>
	{
		#region Custom Methods

		/// <summary>
		///	Creates a new <see cref="WorkflowTriggerOption"/> instance.
		/// </summary>
		public static WorkflowTriggerOption CreateWorkflowTriggerOption(short _workflowId, short _triggerOptionEnumId, string _value)
		{
			WorkflowTriggerOption _workflowTriggerOption = new WorkflowTriggerOption();
			_workflowTriggerOption.WorkflowId = _workflowId;
			_workflowTriggerOption.TriggerOptionEnumId = _triggerOptionEnumId;
			_workflowTriggerOption.Value = _value;
			return _workflowTriggerOption;
		}
		
		#endregion
		
		#region Private members

		/// <summary>
		/// One shared instance per closed generic type; every method of every service instance
		/// checks authorization through it.
		/// </summary>
		private static SecurityContext<WorkflowTriggerOption> securityContext = new SecurityContext<WorkflowTriggerOption>();
		
		/// <summary>
		///	The layer exception policy name.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods; the single-key Delete and both
		/// DeepSave overloads call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		#endregion
			
		/// <summary>
		///	Gets the security context.
		/// </summary>
		public static SecurityContext<WorkflowTriggerOption> SecurityContext
		{
			get { return securityContext; }
		}
		
		/// <summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerOptionServiceBase"/> class.
		/// </summary>
		public WorkflowTriggerOptionServiceBase()
		{
		}
	
		#region Get By Index Functions

		/// <summary>
		///	Gets instances from this Service by the index(es).
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.WorkflowId key"/> key.
		///	 FK_WorkflowTriggerOption_Workflow Description: 
		/// </remarks>
		/// <param name="_workflowId"></param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOption> GetByWorkflowId(Int16 _workflowId)
		{
			// The string names the operation checked; both overloads of a lookup share one name,
			// so one grant covers paged and unpaged calls.
			SecurityContext.IsAuthorized("GetByWorkflowId");
		
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Wraps the provider result in a new TList, so the returned list is a separate
				// collection from the one the provider built.
				_workflowTriggerOptionList = new TList<WorkflowTriggerOption>(_dataProvider.WorkflowTriggerOptionProvider.GetByWorkflowId(_transactionManager, _workflowId));
			}
			catch(Exception _ex)
			{
				// A read can fail after the scope has a transaction, which may be the caller's; it
				// is rolled back before the policy decides whether to rethrow.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// If the policy does not ask for a rethrow, the caller gets null rather than an
				// empty list.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}
		
		/// <summary>
		///	Gets instances from this Service by the index(es)
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.WorkflowId key"/> key.
		///	 FK_WorkflowTriggerOption_Workflow Description: 
		/// </remarks>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOption> GetByWorkflowId(Int16 _workflowId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByWorkflowId");
			// Set before the try so the out parameter holds -1 when the provider throws and the
			// policy swallows the exception; callers can tell "unknown" from a real count of 0.
			totalCount = -1;

			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = new TList<WorkflowTriggerOption>(_dataProvider.WorkflowTriggerOptionProvider.GetByWorkflowId(_transactionManager, _workflowId, start, pageLength, out totalCount));
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}
		
		/// <summary>
		///	Gets instances from this Service by the index(es).
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.TriggerOptionEnumId key"/> key.
		///	 FK_WorkflowTriggerOption_TriggerOptionEnum Description: 
		/// </remarks>
		/// <param name="_triggerOptionEnumId"></param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOption> GetByTriggerOptionEnumId(Int16 _triggerOptionEnumId)
		{
			SecurityContext.IsAuthorized("GetByTriggerOptionEnumId");
		
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = new TList<WorkflowTriggerOption>(_dataProvider.WorkflowTriggerOptionProvider.GetByTriggerOptionEnumId(_transactionManager, _triggerOptionEnumId));
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}
		
		/// <summary>
		///	Gets instances from this Service by the index(es)
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.TriggerOptionEnumId key"/> key.
		///	 FK_WorkflowTriggerOption_TriggerOptionEnum Description: 
		/// </remarks>
		/// <param name="_triggerOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowTriggerOption> GetByTriggerOptionEnumId(Int16 _triggerOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTriggerOptionEnumId");
			totalCount = -1;

			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = new TList<WorkflowTriggerOption>(_dataProvider.WorkflowTriggerOptionProvider.GetByTriggerOptionEnumId(_transactionManager, _triggerOptionEnumId, start, pageLength, out totalCount));
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key"><see cref="WorkflowTriggerOptionKey"/> instance with the primary key to fetch.</param>
		/// <returns>A <see cref="WorkflowTriggerOption"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowTriggerOption Get(WorkflowTriggerOptionKey key)
		{
			// Only TriggerOptionId from the key is used; a null key throws before any
			// authorization check, since GetByTriggerOptionId does the check.
			return GetByTriggerOptionId(key.TriggerOptionId);
		}

		/// <summary>
		///	Gets instances from this Service by the index(es).
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.TriggerOptionId key"/> key.
		/// </remarks>
		/// <param name="_triggerOptionId"></param>
		/// <returns><see cref="WorkflowTriggerOption"/> instance selected from the database.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOption GetByTriggerOptionId(Int16 _triggerOptionId)
		{
			SecurityContext.IsAuthorized("GetByTriggerOptionId");
		
			WorkflowTriggerOption _workflowTriggerOption = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOption = _dataProvider.WorkflowTriggerOptionProvider.GetByTriggerOptionId(_transactionManager, _triggerOptionId);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOption;
		}
		
		/// <summary>
		///	Gets instances from this Service by the index(es).
		/// </summary>
		/// <remarks>
		///	Gets instances using the <see cref="WorkflowTriggerOption.TriggerOptionId key"/> key.
		/// </remarks>
		/// <param name="_triggerOptionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instance selected from the database.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOption GetByTriggerOptionId(Int16 _triggerOptionId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTriggerOptionId");
			totalCount = -1;

			WorkflowTriggerOption _workflowTriggerOption = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Passes paging arguments to a lookup that returns a single entity.
				_workflowTriggerOption = _dataProvider.WorkflowTriggerOptionProvider.GetByTriggerOptionId(_transactionManager, _triggerOptionId, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOption;
		}
		
		#endregion

		#region GetAll Methods
		
		/// <summary>
		///	Gets All rows from the DataSouce.
		/// </summary>
		/// <remarks>
		///	For best performance, do not use this method if total row count is high; instead, use Find methods to filter results.
		/// </remarks>
		public override TList<WorkflowTriggerOption> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.GetAll(_transactionManager);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}
		
		/// <summary>
		///	Gets All rows from the DataSouce with paging.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList"/> instance of entities.</returns>
		/// <remarks>
		///	This method fetches data one page at a time from the underlying database.
		///	For best performance, do not use this method if total row count is high; rather, use Find methods with a filter (where clause).
		///	<br/><br/>
		/// </remarks>	
		public virtual TList<WorkflowTriggerOption> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;

			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.GetAll(_transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}

		#endregion
		
		#region Paged Methods
		
		/// <summary>
		///	Gets a page of entities using the underlying Provider. 
		/// </summary>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instance selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue rows asks for every row in one page, with no where or
			// order clause.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets a page of entities using the underlying Provider. 
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instance selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		
		/// <summary>
		///	Gets a page of entities using the underlying Provider.
		/// </summary>
		/// <param name="whereClause">SQL insert WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="orderBy">SQL ORDER BY clause.</param>
		/// <param name="count">Number of rows in query.</param>
		/// <returns><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public override TList<WorkflowTriggerOption> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.GetPaged(_transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return _workflowTriggerOptionList;
		}

		/// <summary>
		///	Gets the total items from this Service.
		/// </summary>
		/// <param name="whereClause">SQL insert WHERE clause.</param>
		/// <param name="count">Number of rows in query.</param>
		/// <returns>An int denoting the total items.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches all matching rows just to obtain the count, so cost grows with the number of
			// rows matched; the rows themselves are discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// Returns the same value written to totalCount, so -1 means the query failed and the
			// policy swallowed the error.
			return totalCount;
		} 

		#endregion
		
		#region Find Methods
		
		#region Find by where clause
		
		/// <summary>
		///	Finds rows in the DataSource that satisfy the where clause.
		/// </summary>
		/// <param name="whereClause">SQL select WHERE clause.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause is handed to the provider as SQL text.
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.Find(_transactionManager, whereClause);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}

			return _workflowTriggerOptionList;
		}

		/// <summary>
		///	Finds rows in the DataSource that satisfy the where clause.
		/// </summary>
		/// <param name="whereClause">SQL select WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList"/> instance of entities.</returns>
		/// <remarks>
		///	This method fetches data one page at a time from the underlying database.
		///	For best performance, do not use this method if total row count is high; rather, use the overload Find method with an Orderby and/or Filter parameter, or a stored procedure.
		///	<br/><br/>
		/// </remarks>	
		public override TList<WorkflowTriggerOption> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.Find(_transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}

			return _workflowTriggerOptionList;
		}
		
		#endregion

		#region Find by IFilterParameterCollection and optional SortColumnCollection
		
		/// <summary>
		///	Finds rows in the DataSource that satisfy the filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters used to construct a SQL where clause.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(IFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Finds rows in the DataSource that satisfy the filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters used to construct a SQL where clause.</param>
		/// <param name="sortColumns">Sort criteria used to construct a SQL Order By clause.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// A null sortColumns throws NullReferenceException here, before any authorization
			// check.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		///	Finds rows in the DataSource that satisfy the filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters used to construct a SQL where clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.Find(_transactionManager, parameters, orderBy);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}

			return _workflowTriggerOptionList;
		}

		/// <summary>
		///	Finds rows in the DataSource that satisfy the filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters used to construct a SQL where clause.</param>
		/// <param name="sortColumns">Sort criteria used to construct a SQL Order By clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, a null sortColumns throws before the authorization check.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///	Finds rows in the DataSource that satisfy the filter parameters.
		/// </summary>
		/// <param name="parameters">Filter Parameters used to construct a SQL where clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="WorkflowTriggerOption"/> instances selected from the database.</returns>
		public virtual TList<WorkflowTriggerOption> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// -1 stays in count if the provider fails and the exception is not rethrown.
			count = -1;
			
			TList<WorkflowTriggerOption> _workflowTriggerOptionList = null;
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_workflowTriggerOptionList = _dataProvider.WorkflowTriggerOptionProvider.Find(_transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}

			return _workflowTriggerOptionList;
		}
		#endregion
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		///	Inserts a <see cref="WorkflowTriggerOption"/> instance into the database.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOption"/> instance to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowTriggerOption entity)
		{
			// Authorization runs before validation, so an unauthorized caller gets no validation
			// details about the entity.
			SecurityContext.IsAuthorized("Insert");

			// Validation throws outside the try, so EntityNotValidException always reaches the
			// caller and never goes through the exception policy or a rollback.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool _retResult = false;
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				// Read before ValidateOrCreateTransaction, because after that call a transaction
				// may exist even when the caller had none; reading it later would make this method
				// never commit its own transaction.
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.Insert(_transactionManager, entity);
				
				// Commit only a transaction this call opened; one that was already open belongs to
				// the caller, who commits or rolls it back.
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				// Rolls back even a transaction the caller opened, so an outer unit of work is
				// lost when any inner call fails.
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				// When the policy returns false the exception is swallowed and the method returns
				// its default: false here, null from the readers, or the input unchanged from the
				// list methods.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _retResult;
		}
		
		/// <summary>
		///	Inserts a collection of <see cref="WorkflowTriggerOption"/> instances into the database and returns 
		///	the same collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances to save.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowTriggerOption> Insert(TList<WorkflowTriggerOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// IsValid on the list is checked as a whole; one invalid item rejects the entire batch
			// before any row is written.
			if (!entityCollection.IsValid) {
				// Collects each invalid item's errors into one message.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<WorkflowTriggerOption>(entityCollection));
			}
			
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_dataProvider.WorkflowTriggerOptionProvider.Insert(_transactionManager, entityCollection);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Returns the same list object that was passed in, whether the insert succeeded or the
			// failure was swallowed.
			return entityCollection;
		}
		#endregion

		#region Update Methods
		
		/// <summary>
		///	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOption"/> instance to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowTriggerOption entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool _retResult = false;
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.Update(_transactionManager, entity);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _retResult;
		}
		
		/// <summary>
		///	Updates rows in the DataSource and returns the updated collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowTriggerOption> Update(TList<WorkflowTriggerOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<WorkflowTriggerOption>(entityCollection));
			}
			
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_dataProvider.WorkflowTriggerOptionProvider.Update(_transactionManager, entityCollection);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		
		
		#endregion
		
		#region Save Methods
	
		/// <summary>
		///	Saves the changes made to the <see cref="WorkflowTriggerOption"/>.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOption"/> instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowTriggerOption Save(WorkflowTriggerOption entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_dataProvider.WorkflowTriggerOptionProvider.Save(_transactionManager, entity);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entity;
		}
		
		/// <summary>
		///	Save a collection of <see cref="WorkflowTriggerOption"/> instances.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowTriggerOption> Save(TList<WorkflowTriggerOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<WorkflowTriggerOption>(entityCollection));
			}
	
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_dataProvider.WorkflowTriggerOptionProvider.Save(_transactionManager, entityCollection);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowTriggerOption"/> instance to delete.</param>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowTriggerOption entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Validation also gates Delete, so a row whose entity currently fails validation
			// cannot be removed through this overload; the Int16 overload has no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool _retResult = false;
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.Delete(_transactionManager, entity);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _retResult;
		}

		/// <summary>
		///	Deletes a collection of rows from the DataSource.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList"/> of <see cref="WorkflowTriggerOption"/> instances to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowTriggerOption> Delete(TList<WorkflowTriggerOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid) {
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<WorkflowTriggerOption>(entityCollection));
			}
			
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_dataProvider.WorkflowTriggerOptionProvider.Delete(_transactionManager, entityCollection);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(WorkflowTriggerOptionKey key)
		{
			// A null key throws before the authorization check of the Int16 overload.
			return Delete(key.TriggerOptionId);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_triggerOptionId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int16 _triggerOptionId)
		{
			// This overload takes only the key and does no entity validation.
			SecurityContext.IsAuthorized("Delete");
			
			bool _retResult = false;
			bool _hasTransaction = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other write methods this calls the parameterless overload, so it does
				// not pass noTranByDefault.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// get the provider from the ConnectionScope (allows for chaining nettiers calls with different providers)
				NetTiers.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// call WorkflowTriggerOptionProvider that does the actual work
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.Delete(_transactionManager, _triggerOptionId);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _retResult;
		}
		
		#endregion
		#region DeepLoad Methods

		/// <summary>
		///	Deep Loads by Key
		/// </summary>
		/// <remarks>
		///	Deep Loads by Key 
		/// </remarks>
		/// <returns><see cref="WorkflowTriggerOption"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowTriggerOption DeepLoadByTriggerOptionId(Int16 _triggerOptionId, bool deep, NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTriggerOptionId");

			// Read but never used; this method does not commit or roll back itself, leaving that
			// to GetByTriggerOptionId and DeepLoad.
			bool _hasTransaction = ConnectionScope.Current.HasTransaction;
			// Two separate calls, each with its own authorization check, so a caller needs both
			// the "GetByTriggerOptionId" and "DeepLoad" rights.
			WorkflowTriggerOption _workflowTriggerOption = GetByTriggerOptionId(_triggerOptionId);

			// A missing row returns null without calling DeepLoad.
			if (_workflowTriggerOption != null)
			{
				DeepLoad(_workflowTriggerOption, deep, deepLoadType, childTypes);
			}
			return _workflowTriggerOption;
		}
		
		
		/// <summary>
		///	Virtual Deep Loads the specified IEntity by WorkflowTriggerOption.
		/// </summary>
		/// <remarks>
		///	<para>Automatically navigates to EntityId properties of the type and loads
		///	the referenced objects one level deep (only the immediate associations to the entity type are navigated).</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOption entity)
		{
			// deep false with no child types: only the immediate associations are loaded.
			DeepLoad(entity, false, NetTiers.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		

		/// <summary>
		///	Virtual Deep Loads the specified IEntity by WorkflowTriggerOption.
		/// </summary>
		/// <remarks>
		///	<para>Automatically navigates to EntityId properties of the type and loads
		///	the referenced objects one level deep (only the immediate associations to the entity type are navigated).</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOption entity, bool deep)
		{
			DeepLoad(entity, deep, NetTiers.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		

		/// <summary>
		///	Virtual Deep Loads the specified IEntity by WorkflowTriggerOption.
		/// </summary>
		/// <remarks>
		///	Automatically navigates to EntityId properties of the type and loads
		///	the referenced objects up to a specified number of levels deep.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowTriggerOption entity, bool deep, NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Loads into the given entity in place; nothing is returned.
				_dataProvider.WorkflowTriggerOptionProvider.DeepLoad(_transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		///	Virtual Deep Loads a collection of <see cref="WorkflowTriggerOption"/> instances.
		/// </summary>
		/// <remarks>
		///	Automatically navigates to EntityId properties of the collection of entities and loads the referenced objects one level deep.
		///	Although you can use this function to deep load a collection of nested objects, it is more suited to deep load a singleton.
		///	See the description of DeepLoad(TList, bool, DeepLoadType, childTypes) for details.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowTriggerOption> entityCollection)
		{
			// Same defaults as the single-entity overload.
			DeepLoad(entityCollection, false, NetTiers.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		///	Virtual Deep Loads a collection of <see cref="WorkflowTriggerOption"/> instances.
		/// </summary>
		/// <remarks>
		///	Automatically navigates to EntityId properties of the collection of entities and loads the referenced objects one level deep.
		///	Although you can use this function to deep load a collection of nested objects, it is more suited to deep load a singleton.
		///	See the description of DeepLoad(TList, bool, DeepLoadType, childTypes) for details.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowTriggerOption> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, NetTiers.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		///	Virtual Deep Loads a collection of <see cref="WorkflowTriggerOption"/> instances.
		/// </summary>
		/// <remarks>
		///	Automatically navigates to EntityId properties of the collection of entities.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowTriggerOption> entityCollection, bool deep, NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.WorkflowTriggerOptionProvider.DeepLoad(_transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		///	Deep Saves the <see cref="WorkflowTriggerOption"/> instance.
		///	All immediate children are deep saved as well.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerOption entity)
		{
			// IncludeChildren with an empty type list saves all immediate children.
			return DeepSave(entity, NetTiers.Data.DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		///	Deep Saves the <see cref="WorkflowTriggerOption"/> instance.
		///	Only children of Types contained in the 'childTypes' array are deep saved as well.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowTriggerOption entity, NetTiers.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Insert, Update, Save and Delete, no error text is passed to the
				// exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool _retResult = false;
			bool _hasTransaction = false;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				// Calls the parameterless overload rather than passing noTranByDefault, as the
				// single-key Delete does.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				// Returns the provider's result; stays false if the policy swallows a failure.
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.DeepSave(_transactionManager, entity, deepSaveType, childTypes);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return _retResult;
		}
		/// <summary>
		///	Deep Saves an array of <see cref="WorkflowTriggerOption"/> instance.
		/// All immediate children are deep saved as well.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowTriggerOption> entityCollection)
		{
			return DeepSave(entityCollection, NetTiers.Data.DeepSaveType.IncludeChildren, new Type[]{});
		}
		/// <summary>
		///	Deep Saves an array of the <see cref="WorkflowTriggerOption"/> instances.
		/// Only children of Types contained in the 'childTypes' array are deep saved as well.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowTriggerOption> entityCollection, NetTiers.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid) {
				// No error text is passed here either, so the exception does not carry each item's
				// errors.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool _retResult = false;
			bool _hasTransaction = false;
			
			TransactionManager _transactionManager = null;
			NetTiers.Data.Bases.NetTiersProvider _dataProvider = null;
			
			try
			{
				_hasTransaction = ConnectionScope.Current.HasTransaction;
				// Same parameterless overload as the single-entity DeepSave.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				_retResult = _dataProvider.WorkflowTriggerOptionProvider.DeepSave(_transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!_hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
					{
						_transactionManager.Commit();
					}
				}
			}
			catch(Exception _ex)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _retResult;
		}
		
		#endregion
	}
}
