#region using directives

using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Security.Principal;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Services;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The <see cref="WorkflowActionOptionServiceBase"/> class provides business service functions for 
	/// the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> entity. By implementing Transaction Script pattern, 
	/// additional rules can easily be introduced to any method. It exposes methods 
	/// that allows you to retrieve (Select), add (Insert), edit (Update), and remove (Delete) 
	/// <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> entity objects. 
	/// </summary>
	/// <remarks>
	/// Typically, developers will use this class instead of directly using the entity or dataprovider class 
	/// when developing the presentation layer. This class can be directly bound to ASP.NET data source controls. 
	/// You can also use this class outside the context of the ASP.NET page framework.
	/// <br/><br/>You can access the data service methods via the concrete class called <see cref="WorkflowActionOptionService"/>.
	/// </remarks>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowActionOptionKey"/>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class WorkflowActionOptionServiceBase : ServiceBase<WorkflowActionOption, WorkflowActionOptionKey>
	{
		#region Static helper methods

		/// <summary> 
		/// Creates a new <see cref="WorkflowActionOption"/> instance.
		/// </summary>
		public static WorkflowActionOption CreateWorkflowActionOption(System.Int16 _actionOptionEnumId, System.String _value, System.Int16 _actionId)
		{
			// This builds the entity in memory only. Nothing is validated or saved until Insert or
			// Save is called. The primary key is not set here.
			WorkflowActionOption entity = new WorkflowActionOption();
			entity.ActionOptionEnumId = _actionOptionEnumId;
			entity.Value = _value;
			entity.ActionId = _actionId;
			return entity;
		}

		#endregion

		#region SecurityContext properties

		/// <summary>
		/// Gets the security context for role based permissions.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<WorkflowActionOption> SecurityContext
		{
			get
			{
				// The context is static and created once per closed generic type. All service
				// instances therefore share the same role checks.
				return securityContext;
			}
		}

		/// <summary>
		/// Provides access to the role based permissions.
		/// </summary> 
		private static SecurityContext<WorkflowActionOption> securityContext = new SecurityContext<WorkflowActionOption>();

		#endregion

		#region Error logging property
		/// <summary>
		/// The named exception policy applied to exceptions thrown in the service layer.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion

		#region NoTransactionByDefault() method.
		/// <summary>
		/// Controls if a transaction is automatically instantiated or not.
		/// With the value false, all transactions are instantiated by default
		/// (unless there is a Scope or another Transaction).
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion

		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	<br/><br/> 
		/// 	Note that the methods from the services only create, delete, update, or retrieve root objects. This is because
		/// 	objects use different approches to load deep properties and as objects can deal with users and security, only
		/// 	developers should use methods of the DataRepository class when it is necessary.
		/// </summary>
		/// <param name="key"> Primary Key.</param>
		/// <returns>Returns an instance of WorkflowActionOption class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override WorkflowActionOption Get(WorkflowActionOptionKey key)
		{
			// The composite key is reduced to its ActionOptionId. Any other state on the key
			// object is ignored.
			return GetByActionOptionId(key.ActionOptionId);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionId index.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <returns>Returns a collection of WorkflowActionOption objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOption> GetByActionId(System.Int16 _actionId)
		{
			// The permission check runs before the try. An authorization failure therefore skips
			// the exception policy and any rollback, and goes straight to the caller.
			SecurityContext.IsAuthorized("GetByActionId");
			TList<WorkflowActionOption> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				// Reads never commit. A transaction opened here is left on the ConnectionScope for
				// the caller or scope to finish.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<WorkflowActionOption>(_dataProvider.WorkflowActionOptionProvider.GetByActionId(transactionManager, _actionId));
			}
			catch(Exception _ex)
			{
				// Rollback runs even when the transaction came from an enclosing scope. A failed
				// read therefore also discards the caller's uncommitted work in that shared
				// transaction.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// When the configured policy says not to rethrow, the exception is swallowed. The
				// method then returns the null it started with, so callers must treat a null list
				// as "failed and handled", not as "no rows".
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionId index.
		/// </summary>
		/// <param name="_actionId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a collection of WorkflowActionOption objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOption> GetByActionId(System.Int16 _actionId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionId");
			// The count is set to -1 before the try. A swallowed exception then leaves a visible
			// "unknown" count rather than an unassigned out value.
			totalCount = -1;
			TList<WorkflowActionOption> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills totalCount with the number of all matching rows, not the page
				// size. For example, 45 matches with start 20 and pageLength 10 give a list of 10
				// and a totalCount of 45.
				entityList = new TList<WorkflowActionOption>(_dataProvider.WorkflowActionOptionProvider.GetByActionId(transactionManager, _actionId, start, pageLength, out totalCount));
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionOptionEnumId index.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <returns>Returns a collection of WorkflowActionOption objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOption> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId)
		{
			// The check name differs per method. Roles are granted by these exact strings, so
			// renaming one changes who may call the method.
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			TList<WorkflowActionOption> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<WorkflowActionOption>(_dataProvider.WorkflowActionOptionProvider.GetByActionOptionEnumId(transactionManager, _actionOptionEnumId));
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ActionOptionEnumId index.
		/// </summary>
		/// <param name="_actionOptionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a collection of WorkflowActionOption objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOption> GetByActionOptionEnumId(System.Int16 _actionOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			totalCount = -1;
			TList<WorkflowActionOption> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<WorkflowActionOption>(_dataProvider.WorkflowActionOptionProvider.GetByActionOptionEnumId(transactionManager, _actionOptionEnumId, start, pageLength, out totalCount));
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	<br/><br/> 
		/// 	Note that the methods from the services only create, delete, update, or retrieve root objects. This is because
		/// 	objects use different approches to load deep properties and as objects can deal with users and security, only
		/// 	developers should use methods of the DataRepository class when it is necessary.
		/// </summary>
		/// <param name="_actionOptionId"> Primary Key.</param>
		/// <returns>Returns an instance of WorkflowActionOption class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOption GetByActionOptionId(System.Int16 _actionOptionId)
		{
			// This is also checked when reached through Get(key) and DeepLoadByActionOptionId.
			SecurityContext.IsAuthorized("GetByActionOptionId");
			WorkflowActionOption entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entity = _dataProvider.WorkflowActionOptionProvider.GetByActionOptionId(transactionManager, _actionOptionId);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	<br/><br/> 
		/// 	Note that the methods from the services only create, delete, update, or retrieve root objects. This is because
		/// 	objects use different approches to load deep properties and as objects can deal with users and security, only
		/// 	developers should use methods of the DataRepository class when it is necessary.
		/// </summary>
		/// <param name="_actionOptionId"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>Returns an instance of WorkflowActionOption class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOption GetByActionOptionId(System.Int16 _actionOptionId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionOptionId");
			totalCount = -1;
			WorkflowActionOption entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// This overload passes paging values for a single-row lookup. totalCount stays -1
				// if the call fails and the failure is swallowed.
				entity = _dataProvider.WorkflowActionOptionProvider.GetByActionOptionId(transactionManager, _actionOptionId, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		#endregion Get By Index Functions
		
		#region GetAll Methods

		/// <summary>
		///     Gets All WorkflowActionOption objects.
		/// </summary>
		/// <returns>A list of WorkflowActionOption objects.</returns>
		public override TList<WorkflowActionOption> GetAll()
		{		
			// GetAll shares its permission name with the paged overload, so granting one grants
			// both.
			SecurityContext.IsAuthorized("GetAll");
			
			// Declare a return objects collection.
			TList<WorkflowActionOption> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entityList = _dataProvider.WorkflowActionOptionProvider.GetAll(transactionManager);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		///     Gets a page of WorkflowActionOption objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <returns>A list of WorkflowActionOption objects.</returns>
		public virtual TList<WorkflowActionOption> GetAll(int start, int pageLength, out int totalCount)
		{  
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			
			// Declare a return objects collection.
			TList<WorkflowActionOption> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				entityList = _dataProvider.WorkflowActionOptionProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetPaged Methods

		/// <summary>
		///     Gets paged WorkflowActionOption objects.
		/// </summary>
		public virtual TList<WorkflowActionOption> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row in one page while
			// still returning the total count.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///     Gets paged WorkflowActionOption objects.
		/// </summary>
		public virtual TList<WorkflowActionOption> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///     Gets paged WorkflowActionOption objects.
		/// </summary>
		public override TList<WorkflowActionOption> GetPaged(String whereClause, String orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged overloads and GetTotalItems end here, so they share the "GetPaged"
			// permission.
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			
			// Declare a return objects collection
			TList<WorkflowActionOption> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// A null whereClause and orderBy mean no filter and no ordering. Both strings are
				// passed through to the provider as they are, so callers must not build them from
				// untrusted input.
				entityList = _dataProvider.WorkflowActionOptionProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
	   }
	
		/// <summary>
		///   Count entities with where statement.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a full GetPaged call. Every matching row is fetched and the
			// list is thrown away, so the cost grows with the size of the result. The count is
			// returned both as the result and through totalCount. A swallowed exception leaves it
			// at -1.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		///     Find entities by Where clause.
		/// </summary>
		/// <param name="whereClause">Where clause. E.g: "Value LIKE 'abc%'"</param>
		public virtual TList<WorkflowActionOption> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Declare a return objects collection.
			TList<WorkflowActionOption> rtnList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The whereClause is handed to the provider as raw text, for example "Value LIKE
				// 'abc%'". The shape and quoting of the text are the caller's responsibility.
				rtnList = _dataProvider.WorkflowActionOptionProvider.Find(transactionManager, whereClause);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return rtnList;
		}

		/// <summary>
		///     Find entities by Where clause.
		/// </summary>
		/// <param name="whereClause">Where clause. E.g: "Value LIKE 'abc%'"</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		public override TList<WorkflowActionOption> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Every Find overload checks the same "Find" name.
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			
			// Declare a return objects collection.
			TList<WorkflowActionOption> rtnList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				rtnList = _dataProvider.WorkflowActionOptionProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return rtnList;
		}
		
		
		/// <summary>
		///     Find all WorkflowActionOption objects matching the criteria.
		/// </summary>
		/// <returns>TList{WorkflowActionOption}</returns>
		public virtual TList<WorkflowActionOption> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, which passes a null orderBy meaning
			// no sort. Without the cast the call would be ambiguous with the ISortColumnCollection
			// overload.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///     Find all WorkflowActionOption objects matching the criteria.
		/// </summary>
		/// <returns>TList{WorkflowActionOption}</returns>
		public virtual TList<WorkflowActionOption> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before the permission
			// check in the called overload.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		///     Find all WorkflowActionOption objects matching the criteria.
		/// </summary>
		/// <returns>TList{WorkflowActionOption}</returns>
		public virtual TList<WorkflowActionOption> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<WorkflowActionOption> rtnList = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				rtnList = _dataProvider.WorkflowActionOptionProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return rtnList;
		}
		
		/// <summary>
		///     Find all WorkflowActionOption objects matching the criteria.
		/// </summary>
		/// <returns>TList{WorkflowActionOption}</returns>
		public virtual TList<WorkflowActionOption> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As with the unpaged overload, a null sortColumns throws here before any permission
			// check or transaction work.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		///     Find all WorkflowActionOption objects matching the criteria.
		/// </summary>
		/// <returns>TList{WorkflowActionOption}</returns>
		public virtual TList<WorkflowActionOption> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// The count starts at -1 so that a swallowed failure can be told apart from an empty
			// result.
			count = -1;
			
			TransactionManager transactionManager = null;
			TList<WorkflowActionOption> rtnList = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				rtnList = _dataProvider.WorkflowActionOptionProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return rtnList;
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="WorkflowActionOption"/> instance into the datasource using the 
		/// <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> instance.
		/// <br/><br/> 
		/// Please be aware that this method does not save entities during the insert process. If you want to also
		/// save nested objects in the structure, you should use the DeepSave() methods. 
		/// <br/><br/> 
		/// Note that the methods from the services only create, delete, update, or retrieve root objects. This is because
		/// objects use different approches to load deep properties and as objects can deal with users and security, only
		/// developers should use methods of the DataRepository class when it is necessary.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.WorkflowActionOption"/> instance to be inserted in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowActionOption entity)
		{
			// Bulk inserts use the same "Insert" permission as single inserts.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException, carrying the entity's Error text, and the exception policy
			// is never applied. Nothing reaches the database.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction. Afterwards a
				// transaction always appears to exist, and this method could no longer tell
				// whether it owns the commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				retval = _dataProvider.WorkflowActionOptionProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. If a caller's scope already
				// had one before entry, that caller owns the commit, so several service calls can
				// share one unit of work.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// The result stays false if the policy swallows a failure, so false covers both "not
			// inserted" and "failed and handled".
			return retval;		
		}
		
		/// <summary>
		/// Inserts a <see cref="WorkflowActionOption"/> collection into the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="WorkflowActionOption"/> collection to be inserted in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<WorkflowActionOption> Insert(TList<WorkflowActionOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
  
			// One invalid entity rejects the whole collection. The message joins the errors of
			// every entity in the list, and nothing is inserted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored. The same collection instance is returned, and
				// the provider may have updated its entities in place, such as keys generated on
				// insert.
				_dataProvider.WorkflowActionOptionProvider.Insert(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The input collection is returned even when a swallowed exception rolled the insert
			// back. A returned list is therefore not proof that the rows were written.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the datasource with the values from the <see cref="WorkflowActionOption"/> instance.
		/// <br/><br/> 
		/// Please be aware that this method does not save entities during the update process. If you want to also
		/// save nested objects in the structure, you should use the DeepSave() methods. 
		/// <br/><br/> 
		/// Note that the methods from the services only create, delete, update, or retrieve root objects. This is because
		/// objects use different approches to load deep properties and as objects can deal with users and security, only
		/// developers should use methods of the DataRepository class when it is necessary.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOption"/> instance to update in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(WorkflowActionOption entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Update uses the same rule as Insert: an invalid entity throws before any database
			// work and bypasses the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's boolean result is returned to the caller unchanged on success.
				retval = _dataProvider.WorkflowActionOptionProvider.Update(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;  
		}
		
		/// <summary>
		/// Updates a <see cref="WorkflowActionOption"/> collection in the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="WorkflowActionOption"/> collection to be updated in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOption> Update(TList<WorkflowActionOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Any invalid entity stops the whole batch before a transaction is opened.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.WorkflowActionOptionProvider.Update(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The same instance is returned whether the update committed or was rolled back by a
			// swallowed exception.
			return entityCollection;
		}
		
		/// <summary>
		/// Saves a <see cref="WorkflowActionOption"/> instance into the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOption"/> instance to be saved in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override WorkflowActionOption Save(WorkflowActionOption entity)
		{
			SecurityContext.IsAuthorized("Save");
					
			// Save validates like Insert and Update. The provider decides per entity whether to
			// insert, update or delete.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is not used. The caller's entity is returned, with
				// any changes the provider made to it.
				_dataProvider.WorkflowActionOptionProvider.Save(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// The same entity is returned even if a swallowed exception rolled the save back.
			return entity;
		}
		
		/// <summary>
		/// Saves a <see cref="WorkflowActionOption"/> collection into the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="WorkflowActionOption"/> collection to be saved in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOption> Save(TList<WorkflowActionOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
					
			// The whole collection must be valid before any row is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.WorkflowActionOptionProvider.Save(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="WorkflowActionOption"/> instance from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOption"/> instance to be deleted in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowActionOption entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// An entity must pass validation even to be deleted. An invalid entity cannot be
			// removed through this overload, but it can be removed by its key.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is returned. It stays false if a failure is swallowed by
				// the policy.
				retval = _dataProvider.WorkflowActionOptionProvider.Delete(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}
		
		/// <summary>
		/// Deletes a <see cref="WorkflowActionOption"/> collection from the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="WorkflowActionOption"/> collection to be deleted in the datasource.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<WorkflowActionOption> Delete(TList<WorkflowActionOption> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Deleting a collection also requires every entity to be valid.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.WorkflowActionOptionProvider.Delete(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// The input collection is returned whatever the outcome of the delete.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a <see cref="WorkflowActionOption"/> instance from the datasource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public bool Delete(WorkflowActionOptionKey key)
		{
			// This overload is not virtual. It only forwards the key's ActionOptionId, so any
			// override of Delete by id also applies here.
			return Delete(key.ActionOptionId);
		}
		
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_actionOptionId">. Primary Key.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _actionOptionId)
		{
			// No entity validation happens here. Only the id is needed, so this is the way to
			// delete a row whose entity would fail IsValid.
			SecurityContext.IsAuthorized("Delete");
			
			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction rather than passing
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// This returns the provider's result, or false after a swallowed failure.
				retval = _dataProvider.WorkflowActionOptionProvider.Delete(transactionManager, _actionOptionId);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}
		#endregion Delete Methods
		
		#region Custom Methods
		
		#region - Single deep loading methods

		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with SubType and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="_actionOptionId">. Primary Key.</param>
		/// <param name="deep">A flag that determines if we loads all types (by default only the main ones).</param>
		/// <param name="deepLoadType">Type of deep load method we wish to use.</param>
		/// <param name="childTypes">Types of property collections to deep load. <b>(Pass DeepLoadAll by default)</b></param>
		/// <returns>WorkflowActionOption</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOption DeepLoadByActionOptionId(System.Int16 _actionOptionId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByActionOptionId");
			// This flag is read but not used in this method. The nested GetByActionOptionId and
			// DeepLoad calls each join or open the scope's transaction on their own.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup does its own "GetByActionOptionId" permission check. A caller needs that
			// right as well as "DeepLoadByActionOptionId" and "DeepLoad".
			WorkflowActionOption entity = GetByActionOptionId(_actionOptionId);
			
			// A missing row returns null without calling DeepLoad, so a null entity never reaches
			// the provider.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
	
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with SubType and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOption"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOption entity)
		{
			// The defaults are a shallow load, children only, and no type filter (an empty type
			// array).
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with SubType and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOption"/> instance</param>
		/// <param name="deep">A flag that determines if we loads all types (by default only the main ones).</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOption entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		/// <summary>
		/// Deep Loads <see cref="WorkflowActionOption"/> based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowActionOption"/> instance</param>
		/// <param name="deep">Whether we should deep load the child property collections inside the Collections property or not.</param>
		/// <param name="deepLoadType">Type of deep load method we wish to use.</param>
		/// <param name="childTypes">Types of property collections to deep load. <b>(Pass DeepLoadAll by default)</b></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOption entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The entity is not validated before loading. A null entity is passed to the provider
			// as it is.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place. A swallowed failure leaves it partly loaded, with
				// no return value to report this.
				_dataProvider.WorkflowActionOptionProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region - Collection deep loading methods
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with SubType and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionOption"/> collection</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOption> entityCollection)
		{
			// These are the same defaults as the single-entity DeepLoad: not deep,
			// IncludeChildren, and no type filter.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowActionOption"/> collection</param>
		/// <param name="deep">A flag that determines if we loads all types (by default only the main ones).</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOption> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowActionOption"/> collection</param>
		/// <param name="deep">A flag that determines if we loads all types (by default only the main ones).</param>
		/// <param name="deepLoadType">Type of deep load method we wish to use.</param>
		/// <param name="childTypes">Types of property collections to deep load. <b>(Pass DeepLoadAll by default)</b></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionOption> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// One check covers the whole collection, not each entity.
			SecurityContext.IsAuthorized("DeepLoad");
						
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Every entity in the collection is loaded in place within the one transaction. A
				// failure rolls back that transaction, but entities already filled in memory keep
				// their data.
				_dataProvider.WorkflowActionOptionProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}		
		#endregion
			
		#endregion
		
		#region DeepSave Custom Methods
		
		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to circular object graph problems and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOption"/> instance</param>
		/// <returns>Success</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOption entity)
		{
			// These are the defaults: IncludeChildren and an empty type array, so no type filter
			// overrides the save type.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionOption"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to circular object graph problems and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entity"><see cref="WorkflowActionOption"/> instance</param>
		/// <param name="deepSaveType">Enumeration value that determines which 1:M async loaded property collections to Saves.</param>
		/// <param name="childTypes">Optional: Types of Property Collections to load. Passing this value will override the DeepSaveType property. Mainly used internally.</param>
		/// <returns>Success</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOption entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Deep saves need "DeepSave". The "Insert", "Update" or "Save" permissions are not
			// checked on this path.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert and Update, this exception carries no error text. The caller has to
			// read entity.Error for the reason.
			if (!entity.IsValid)
			{
				// validation error
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				// HasTransaction is read first so that a deep save inside a caller's transaction
				// is left for that caller to commit. The whole graph then succeeds or fails with
				// the rest of the caller's work.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Child objects are saved in the same transaction as the root. A failure anywhere
				// in the graph rolls back every row written so far in it.
				retval = _dataProvider.WorkflowActionOptionProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// False means either the provider reported no success or a failure was swallowed by
			// the policy.
			return retval;
		}

		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionOption"/> collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to circular object graph problems and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionOption"/> instance</param>
		/// <returns>Success</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowActionOption> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="WorkflowActionOption"/> collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to circular object graph problems and can cause performance degradation depending on relationship complexity.
		/// </remarks>
		/// <param name="entityCollection"><see cref="WorkflowActionOption"/> instance</param>
		/// <param name="deepSaveType">Enumerable value that determines which 1:M async loaded property collections to Postbacks.</param>
		/// <param name="childTypes">Optional: Types of Property Collections to load. Passing this value will override the DeepSaveType property. Mainly used internally.</param>
		/// <returns>Success</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowActionOption> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The whole collection must be valid. As in the single-entity DeepSave, the exception
			// carries no error text.
			if (!entityCollection.IsValid)
			{
				// validation error
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retval = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				// All graphs in the collection share one transaction, so one failing child rolls
				// back the saves of every entity in the list.
				retval = _dataProvider.WorkflowActionOptionProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception _ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if(DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// The result stays false after a swallowed failure, so callers cannot tell it apart
			// from an unsuccessful save.
			return retval;
		}
		#endregion

	} // end class
} // end namespace
