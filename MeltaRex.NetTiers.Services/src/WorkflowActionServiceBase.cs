#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowActionService"/> implementation.
	/// It exposes methods to manage the underlying data repository through <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/> objects.
	/// </summary>
	/// <remarks>
	/// You should write your entity business logic in derived class file : <see cref="WorkflowActionService"/>
	/// </remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class WorkflowActionServiceBase : ServiceBase<WorkflowAction, WorkflowActionKey>
	{
		#region Declarations

		/// <summary>
		/// Shared by every instance and every derived service, so one set of authorization rules
		/// covers all WorkflowAction operations.
		/// </summary>
		private static SecurityContext<WorkflowAction> securityContext = new SecurityContext<WorkflowAction>();
		/// <summary>
		/// Name of the exception policy that every catch block below passes to
		/// DomainUtil.HandleException.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction in most methods below.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion

		/// <summary>
		/// Create a new WorkflowAction object, set its default values and returns it.
		/// </summary>
		/// <remarks>
		/// The object is not saved in the repository.
		/// </remarks>
		public static WorkflowAction CreateWorkflowAction(short _workflowId, short _actionEnumId, Nullable<short> _parentActionId)
		{
			// Only sets the fields passed in; the object is not inserted, so call Insert or Save
			// to persist it.
			WorkflowAction newWorkflowAction = new WorkflowAction();
			newWorkflowAction.WorkflowId = _workflowId;
			newWorkflowAction.ActionEnumId = _actionEnumId;
			newWorkflowAction.ParentActionId = _parentActionId;
			return newWorkflowAction;
		}
		
		#region SecurityContext

		/// <summary>
		/// Gets the SecurityContext for this service.
		/// </summary>
		public static new SecurityContext<WorkflowAction> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		#region Get Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WF_FK_7B807D3A_769538C5 key.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowAction> GetByWorkflowId(System.Int16 _workflowId)
		{
			// The authorization check runs before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByWorkflowId");
			
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				// Joins the transaction already on the current connection scope, or creates one.
				// Read methods never commit here, so a transaction opened by the caller stays
				// under the caller's control.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = new TList<WorkflowAction>(WorkflowActionProvider.GetByWorkflowId(tm, _workflowId));
			}
			catch(Exception e)
			{
				// Rolls back whatever transaction is open on the scope, including one the caller
				// opened, so an outer unit of work is also undone on failure.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// Null when the exception policy swallowed an error, so callers must handle a null
			// list as well as an empty one.
			return tmp;
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the WF_FK_7B807D3A_769538C5 key.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </summary>
		/// <param name="_workflowId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowAction> GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByWorkflowId");
			
			// Assigned before the try so the out parameter is set even if the provider throws and
			// the policy swallows the error; -1 then means the count was never read.
			totalCount = -1;

			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				// The provider's paged result is copied into a new TList before it is returned.
				tmp = new TList<WorkflowAction>(WorkflowActionProvider.GetByWorkflowId(tm, _workflowId, start, pageLength, out totalCount));
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the WF_FK_7B807D3A_16DFF0B6 key.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowAction> GetByActionEnumId(System.Int16 _actionEnumId)
		{
			SecurityContext.IsAuthorized("GetByActionEnumId");
			
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = new TList<WorkflowAction>(WorkflowActionProvider.GetByActionEnumId(tm, _actionEnumId));
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the WF_FK_7B807D3A_16DFF0B6 key.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </summary>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<WorkflowAction> GetByActionEnumId(System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumId");
			
			// -1 stays in place when the query fails and the error is dropped by the policy.
			totalCount = -1;

			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = new TList<WorkflowAction>(WorkflowActionProvider.GetByActionEnumId(tm, _actionEnumId, start, pageLength, out totalCount));
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
			
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <returns>Returns a WorkflowAction object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowAction Get(WorkflowActionKey key)
		{
			// Routes through GetByActionId so the same authorization check and error handling
			// apply to key-based lookups.
			return GetByActionId(key.ActionId);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <returns>Returns a WorkflowAction object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowAction GetByActionId(System.Int16 _actionId)
		{
			SecurityContext.IsAuthorized("GetByActionId");
			WorkflowAction tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				// Null when no row has this key, or when an error was swallowed by the policy.
				tmp = WorkflowActionProvider.GetByActionId(tm, _actionId);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on its primary key.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a WorkflowAction object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowAction GetByActionId(System.Int16 _actionId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionId");
			// Left at -1 if the provider call fails and the policy drops the exception.
			totalCount = -1;
			WorkflowAction tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.GetByActionId(tm, _actionId, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </remarks>
		public override TList<WorkflowAction> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				// Returned as the provider gives it, unlike the foreign-key lookups, which wrap
				// the result in a new TList.
				tmp = WorkflowActionProvider.GetAll(tm);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Output parameter for total records.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </remarks>
		public virtual TList<WorkflowAction> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.GetAll(tm, start, pageLength,out totalCount);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// 	Gets paginated rows from the datasource.
		/// </summary>
		/// <param name="totalCount">Output parameter for total records.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public virtual TList<WorkflowAction> GetPaged(out int totalCount)
		{
			// Start 0 and length int.MaxValue ask for every row in a single page, with no filter
			// and no ordering.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets paginated rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter for total records.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public virtual TList<WorkflowAction> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///  	Gets a collection of WorkflowActionS rows from the datasource. Paged.
		/// </summary>
		/// <param name="whereClause">Filter statement.</param>
		/// <param name="orderBy">Order By Statement</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter for total records.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override TList<WorkflowAction> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Still -1 after return if the paged query failed and the error was swallowed.
			totalCount = -1;
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				// whereClause and orderBy are handed on to the provider unchanged; this layer
				// neither checks nor escapes them.
				tmp = WorkflowActionProvider.GetPaged(tm, whereClause, orderBy, start, pageLength,out totalCount);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// Gets the total number of WorkflowActionS.
		/// </summary>
		/// <param name="whereClause"></param>
		/// <param name="totalCount">Output parameter for total records.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reads every matching row to get the count, so the cost grows with the table size.
			// Example: 5,000 matching rows are all loaded just to return 5000.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// Returns the same value that is written to totalCount; both are -1 if the query
			// failed and the error was dropped.
			return totalCount;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="whereClause">Filter statement.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.Find(tm, whereClause);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </summary>
		/// <param name="whereClause">Filter statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		public override TList<WorkflowAction> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<WorkflowAction> tmp = null;
			TransactionManager tm = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on a search criteria.
		///     Take search parameters as IFilterParameters.
		/// </summary>
		/// <param name="parameters">Filter IFilterParameters.</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     The default operand is supposed to be used between each search parameters.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload rather than the ISortColumnCollection
			// one, which would otherwise be ambiguous with a null literal.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on a search criteria.
		///     Take search parameters as IFilterParameters.
		/// </summary>
		/// <param name="parameters">Filter IFilterParameters.</param>
		/// <param name="sortColumns">Sorting Parameters</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null; ToString is called on it before the authorization
			// check runs.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Gets a row from the datasource based on a search criteria.
		///     Take search parameters as IFilterParameters.
		/// </summary>
		/// <param name="parameters">Filter IFilterParameters.</param>
		/// <param name="orderBy">sort criteria for order by</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     The default operand is supposed to be used between each search parameters.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Shares the "Find" permission name with the where-clause overloads, so one rule
			// governs every kind of search.
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<WorkflowAction> tmp = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}
		/// <summary>
		/// 	Gets rows from the datasource based on a search criteria.
		///     Take search parameters as IFilterParameters.
		/// </summary>
		/// <param name="parameters">Filter IFilterParameters.</param>
		/// <param name="sortColumns">Columns used for sorting</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     The default operand is supposed to be used between each search parameters.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, because it is turned into an order-by string here.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on a search criteria.
		///     Take search parameters as IFilterParameters.
		/// </summary>
		/// <param name="search">Filter IFilterParameters.</param>
		/// <param name="orderBy">sort criteria for order by</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of WorkflowAction objects.</returns>
		/// <remarks>
		///     The default operand is supposed to be used between each search parameters.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		/// </remarks>
		public virtual TList<WorkflowAction> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// The out count stays at -1 when the search fails and the error is swallowed.
			count = -1;
			TransactionManager tm = null;
			TList<WorkflowAction> tmp = null;
			WorkflowActionProviderBase WorkflowActionProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				WorkflowActionProvider = ConnectionScope.Current.DataProvider.WorkflowActionProvider;
				tmp = WorkflowActionProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception e)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return tmp;
		}

		#endregion Get Methods

		#region Insert Methods

		/// <summary>
		/// 	Inserts a WorkflowAction object.
		/// </summary>
		/// <remarks>
		///     Insert methods are used to submit records back into the database's table.
		///     If you are using this generated data services as a web service, remote method or within a client: After calling an insert method, the corresponding value of the primary key property on the schema object will be modified to reflect the primary key that was inserted in the database table.
		/// </remarks>
		/// <param name="workflowAction"></param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowAction entity)
		{   
			// Authorization is checked before validation, so an unauthorized caller gets no
			// validation details about the entity.
			SecurityContext.IsAuthorized("Insert");
			// Validation happens before any transaction is opened, so an invalid entity never
			// reaches the database. The exception is thrown outside the try, so it bypasses the
			// exception policy and always reaches the caller.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			
			
			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterward a transaction always
				// exists, and this method could not tell its own transaction from the caller's.
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
           
				// Per the remarks above, a successful insert writes the database-generated key
				// back onto the entity.
				result = DataProvider.WorkflowActionProvider.Insert(localTransactionScope,entity);

				// Commits only a transaction this call created. When the caller opened the
				// transaction, the insert stays pending until the caller commits.
				if (!isTransactionOpened)
				{
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				// On failure the scope's transaction is rolled back even if the caller opened it.
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// False when the insert failed and the policy dropped the exception.
			return result;
		}

		/// <summary>
		/// 	Inserts a WorkflowAction object.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; entityCollection.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowAction> Insert(TList<WorkflowAction> entityCollection)
		{   
			SecurityContext.IsAuthorized("Insert");
			// One invalid entity rejects the whole collection before anything is written.
			if (!entityCollection.IsValid)
			{
				// The message collects the errors of every invalid entity in the list, not just
				// the first.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
        
				// All inserts share one transaction, so a failure partway through rolls back the
				// rows already inserted in this call.
				DataProvider.WorkflowActionProvider.Insert(localTransactionScope, entityCollection);

				if (!isTransactionOpened)
				{
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// Returns the same list that was passed in, whether or not the insert succeeded; when
			// an error is swallowed, nothing shows the failure.
			return entityCollection;		
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing row in the underlying database table.
		///     Returns true if operation was successfull.
		///     The primary keys and other columns will be updated with the supplied values.
		/// </summary>
		/// <remarks>
		///     Update methods are used to save modified schema objects back into the database's table.
		///     You could use Save() methods instead as it call Update or Insert as needed based on the PK properties.
		///     Only columns with supplied values will be modified.
		/// </remarks>
		/// <param name="workflowAction"></param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowAction entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				// Captured before the transaction is validated or created, so that only a
				// transaction begun here is committed below.
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
        
				result = DataProvider.WorkflowActionProvider.Update(localTransactionScope, entity);
				// A caller-owned transaction is left open, so the update is not durable until the
				// caller commits it.
				if (!isTransactionOpened)
				{
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// False both when the provider reports no update and when an error was swallowed.
			return result;
		}

		/// <summary>
		/// 	Updates a WorkflowAction object.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; entityCollection.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowAction> Update(TList<WorkflowAction> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update",DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
        		
				// Every row is updated in one transaction; an exception rolls back the whole
				// batch.
				DataProvider.WorkflowActionProvider.Update(localTransactionScope, entityCollection);
				if (!isTransactionOpened)
				{
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// Returns the list it was given, so the return value cannot be used to detect a
			// failure.
			return entityCollection;		
		}
		
		#endregion Update Methods

		#region Save Methods
		
		/// <summary>
		/// 	Saves a WorkflowAction object.
		/// </summary>
		/// <remarks>
		///     Save methods automaticaly choose between Inserting or Updating schema objects.
		///     This methods is calling the Insert or Update method based on the existence of the object in the database's table.
		///     If the object is not found in the database then Save() call Insert, otherwise Save() call Update.
		/// </remarks>
		/// <param name="workflowAction"></param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowAction Save(WorkflowAction entity)
		{
			// Save checks its own "Save" permission; it does not need the "Insert" or "Update"
			// permissions, even though it may insert or update.
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
        
         		// The provider decides whether to insert or update. The provider's return value is
         		// not used; the same entity object is returned instead.
         		DataProvider.WorkflowActionProvider.Save(localTransactionScope, entity);
				if (!isTransactionOpened)
				{
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
				}
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// Returned even when the save failed and the policy swallowed the error.
			return entity;
		}
		
		/// <summary>
		/// 	Saves a WorkflowAction object.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; entityCollection.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowAction> Save(TList<WorkflowAction> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save",DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
  
         		// Insert-or-update is decided per entity by the provider, and everything runs in
         		// the one transaction.
         		DataProvider.WorkflowActionProvider.Save(localTransactionScope, entityCollection);
				// The nested if without braces applies only to the commit; the logic is the same
				// as the braced form used in the other methods.
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return entityCollection;		
		}
		#endregion
  		
		#region Delete Methods
		/// <summary>
		/// <para>Deletes a row in the 'WorkflowAction' table.</para>
		/// </summary>
		/// <remarks>
		///     Delete methods are used to remove records from the database's table based on the schema object's primary key property.
		/// </remarks>
		/// <param name="entity"></param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowAction entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Validation also runs on delete, so an entity with invalid field values cannot be
			// deleted through this overload, even though only its key is used.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// False when no row was deleted or the error was swallowed.
				result = DataProvider.WorkflowActionProvider.Delete(localTransactionScope,entity);
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		/// 	Deletes a WorkflowAction object.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; entityCollection.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowAction> Delete(TList<WorkflowAction> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// A single invalid entity blocks deletion of the whole collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete",DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// Deletes share one transaction, so either all rows in this call are removed or
				// none are.
				DataProvider.WorkflowActionProvider.Delete(localTransactionScope, entityCollection);
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return entityCollection;		
		}

		/// <summary>
		/// 	Deletes a row in the 'WorkflowAction' table.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete. It is of type WorkflowActionKey.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(WorkflowActionKey key)
		{
			// Routes through the key overload so the "Delete" authorization and the transaction
			// handling are applied.
			return Delete(key.ActionId);
		}
		
		/// <summary>
		/// 	Deletes a row in the 'WF_WorkflowAction' table.
		/// </summary>
		/// <param name="_actionId">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _actionId)
		{
			// This overload takes only a key, so no entity validation runs before the delete.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				// Called without an argument, unlike most other methods, which pass
				// noTranByDefault.
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// False if no row matched _actionId or the error was dropped by the policy.
				result = DataProvider.WorkflowActionProvider.Delete(localTransactionScope, _actionId);
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		#endregion Delete Methods

		#region DeepLoad By Primary Key Methods

		/// <summary>
		/// 	Gets a row from the datasource based on its primary key and 
		///		fill child object properties (DeepLoad method)
		///     Will not recursively load children to all depth, but will recursively load parents to all depth.
		///     Select Methods are generally considered to have a 1:1 mapping with the SelectCommand
		///     property for a database table or view; based on the index supplied.
		///		You can control the depth level of the load using the deep and type arguments.
		/// </summary>
		/// <param name="_actionId">Input parameter.</param>
		/// <returns>Returns a WorkflowAction object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowAction DeepLoadByActionId(System.Int16 _actionId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Checks "DeepLoadByActionId" here, while the inner GetByActionId and DeepLoad calls
			// check their own permission names, so the caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByActionId");
			
			bool isTransactionOpened = ConnectionScope.Current.HasTransaction;
			
			// Get
			WorkflowAction entity = GetByActionId(_actionId);

			// Load of objects having a One-To-Many relationship
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			// Null when no row matched or the lookup error was swallowed; related records are
			// loaded only when an entity came back.
			return entity;
		}
		#endregion

		#region DeepLoad Methods

		///<summary>
		/// Deep Load the entity WorkflowAction object.   
		/// DeepLoads: all One To Many.
		///</summary>
		/// <param name="entity">WorkflowAction object for which the game objects will be loaded.</param>
		/// <remarks>
		/// Load all related one-to-many child objects.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowAction entity)
		{
			// Loads one level of children; deep is false, and the empty type list places no
			// restriction on the child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///<summary>
		/// Deep Load the entity WorkflowAction object.   
		/// DeepLoads: all One To Many.
		///</summary>
		/// <param name="deep">Optional boolean parameter. The default is false to prevent circular recursion.</param>
		/// <param name="entity">WorkflowAction object for which the game objects will be loaded.</param>
		/// <remarks>
		/// Load all related one-to-many child objects.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowAction entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///<summary>
		/// Deep Load the entity WorkflowAction object.   
		/// DeepLoads: all One To Many.
		///</summary>
		/// <param name="deep">Optional boolean parameter. The default is false to prevent circular recursion.</param>
		/// <param name="entity">WorkflowAction object for which the game objects will be loaded.</param>
		/// <remarks>
		/// Load all related one-to-many child objects.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowAction entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Fills the related records on the passed entity in place; nothing is returned.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager localTransactionScope = null;
			NetTiersProvider DataProvider = null;
			try
			{				
				// No commit follows, because a deep load only reads data.
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				DataProvider = ConnectionScope.Current.DataProvider;

				// With deep set to true the provider also follows the children's own relations, so
				// cyclic relations can make the load large.
				DataProvider.WorkflowActionProvider.DeepLoad(localTransactionScope, entity, deep, deepLoadType, childTypes);

			}
			catch(Exception e)
			{
				// A failed load rolls back the scope's transaction even if the caller opened it.
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Load the collection of WorkflowAction object with a TList&lt;T&gt;.
		/// DeepLoads: all One To Many.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; collection of objects to load related game objects for.</param>
		/// <remarks>
		/// Load all related one-to-many child objects
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowAction> entityCollection)
		{
			// deep is false, so only the first level of related records is loaded for each entity
			// in the list.
			DeepLoad(entityCollection,false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Load all related one-to-many child objects in the entityCollection.
		/// DeepLoads: all One To Many.
		/// </summary>
		/// <param name="deep">Optional boolean parameter. The default is false to prevent circular recursion.</param>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; collection of objects to load related game objects for.</param>
		/// <remarks>
		/// Load all related one-to-many child objects
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowAction> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load the collection of WorkflowAction objects with the given depth and child types.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; collection of objects to load related objects for.</param>
		[DataObjectMethod(DataObjectMethodType.Select,false)]
		public override void DeepLoad(TList<WorkflowAction> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager localTransactionScope = null;
			NetTiersProvider DataProvider = null;
			try
			{
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				DataProvider = ConnectionScope.Current.DataProvider;

				// Loads related records for every entity in one call, inside a single transaction.
				DataProvider.WorkflowActionProvider.DeepLoad(localTransactionScope, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
        	
        #region DeepSave Methods
        
		/// <summary>
		/// Deep Save the entire object graph of the WorkflowAction object with a TList&lt;T&gt;.
		/// </summary>
		/// <param name="entity">WorkflowAction object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowAction entity)
		{
			// Saves the entity and all its child relations, with no types excluded.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}		
		
		/// <summary>
		/// 	Deep Save the entire object graph of the WorkflowAction object with a TList&lt;T&gt;.
		/// 	This method allows you to specify DeepSaveType to exclude properties from saving.
		/// </summary>
		/// <param name="entity">WorkflowAction object to save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> (Includes or Excludes) to use when saving the object graph.</param>
		/// <param name="childTypes">An object array of <see cref="Type"/> used to create the include or exclude list.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowAction entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, this exception carries no error text, so callers must read the entity's
			// own errors to see why it failed.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			NetTiersProvider DataProvider = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				// Also called without noTranByDefault; the deep save of the whole graph happens
				// under this one transaction.
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction();
				DataProvider = ConnectionScope.Current.DataProvider;
				result = DataProvider.WorkflowActionProvider.DeepSave(
						localTransactionScope,
						entity,
						deepSaveType,
						childTypes);
				// Commits the whole graph at once only when this call created the transaction;
				// otherwise the caller decides.
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				// A failure anywhere in the graph rolls back every part saved so far in this
				// transaction.
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			// False when the deep save reported failure or an error was swallowed.
			return result;
		}

		/// <summary>
		/// Deep Save the collection of WorkflowAction within the TList&lt;T&gt; object with a TList&lt;WorkflowAction&gt;.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; collection of WorkflowAction to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowAction> entityCollection)
		{
			// Saves each entity together with all its children, with no types excluded.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}		

		/// <summary>
		/// 	Deep Save the entire object graph of the WorkflowAction object with a TList&lt;T&gt;.
		/// </summary>
		/// <param name="entityCollection">TList&lt;WorkflowAction&gt; collection of WorkflowAction to save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> (Includes or Excludes) to use when saving the object graph.</param>
		/// <param name="childTypes">An object array of <see cref="Type"/> used to create the include or exclude list.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowAction> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The whole collection must be valid; one bad entity stops the save before any row is
			// written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool result = false;
			bool isTransactionOpened = false;
			TransactionManager localTransactionScope = null;
			NetTiersProvider DataProvider = null;
			try
			{
				isTransactionOpened = ConnectionScope.Current.HasTransaction;
				localTransactionScope = ConnectionScope.ValidateOrCreateTransaction();
				DataProvider = ConnectionScope.Current.DataProvider;
				// The provider's boolean result for the whole collection is returned; the caller
				// does not get a per-entity status.
				result = DataProvider.WorkflowActionProvider.DeepSave(
					localTransactionScope, 
					entityCollection, 
					deepSaveType, 
					childTypes);
				// As in the single-entity overload, only a transaction opened by this call is
				// committed here.
				if (!isTransactionOpened)
					if (localTransactionScope != null && localTransactionScope.IsOpen)
						localTransactionScope.Commit();
			}
			catch(Exception e)
			{
				if (localTransactionScope != null && localTransactionScope.IsOpen)
					localTransactionScope.Rollback();
				// if true throws the exception else drops it.
				if (DomainUtil.HandleException(e, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		#endregion
	} // End Class

} // End namespace
