#region using directives

using System;

using System.Data;

using System.ComponentModel;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the implementation of the base service class for the <see cref="WorkflowActionOrdering"/>entity.
	///</summary>
	///<remarks>
	///You must not modify this file to customize the service. To do so, simply edit the <see cref="WorkflowActionOrderingService"/> class.
	///</remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class WorkflowActionOrderingServiceBase : ServiceBase<WorkflowActionOrdering, WorkflowActionOrderingKey>
	{
		#region Factory methods


		/// <summary>
		/// Creates a new <see cref="WorkflowActionOrdering"/> instance.
		/// </summary>
		public static WorkflowActionOrdering CreateWorkflowActionOrdering(Int16 _workflowActionId, Int16 _ordering)
		{
			// Sets only the key and the ordering value; nothing is written to the database until
			// Insert or Save is called.
			var entity = new WorkflowActionOrdering();
			entity.WorkflowActionId = _workflowActionId;
			entity.Ordering = _ordering;
			return entity;
		}
		#endregion Factory methods

		#region Security Context
		/// <summary>
		/// Exposes the service security context all the business methods.
		/// </summary>
		/// <remarks>Security context is not available on a per-method basis.</remarks>
		public static SecurityContext<WorkflowActionOrdering> SecurityContext {get { return securityContext; }}
		
		/// <summary>
		/// One security context is shared by every method and every instance of this service; there
		/// is no per-method context.
		/// </summary>
		static SecurityContext<WorkflowActionOrdering> securityContext = new SecurityContext<WorkflowActionOrdering>();
		
		#endregion Security Context

		/// <summary>
		/// Name of the exception handling policy every method passes to DomainUtil.HandleException;
		/// it must match a policy in the configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction in most methods so all calls share the same
		/// transaction setting.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		///		Retrieves an entity through its PK.
		/// </summary>
		/// <remarks>This method raises the <c>Call</c> and <c>Return</c> method hooks.</remarks>
		/// <param name="key"> The primary key of the entity to retrieve. </param>
		/// <returns> An entity instance. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override WorkflowActionOrdering Get(WorkflowActionOrderingKey key)
		{
			// Only WorkflowActionId from the key is used; it is the single key column of this
			// entity.
			return GetByWorkflowActionId(key.WorkflowActionId);
		}

		#region Custom GetByXXX functions
		
		/// <summary>
		///		Retrieves a row via the WorkflowActionOrdering_WorkflowAction_FK foreign key.
		/// </summary>
		/// <param name="_workflowActionId"> . </param>
		/// <returns> A WorkflowActionOrdering object. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOrdering GetByWorkflowActionId(Int16 _workflowActionId)
		{
			// The string passed here is the operation name checked by the security context; each
			// method uses its own name, so permissions are set per operation.
			SecurityContext.IsAuthorized("GetByWorkflowActionId");
			WorkflowActionOrdering _workflowActionOrdering = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				// Reads never call Commit here: they only take part in the scope's transaction,
				// and whoever opened it decides when it ends.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				_workflowActionOrdering = dataRepository.WorkflowActionOrderingProvider.GetByWorkflowActionId(tm, _workflowActionId);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				// Rollback runs before the policy handler so the scope's transaction is never left
				// open when the exception leaves this method or is swallowed.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// The exception is rethrown only when the configured policy asks for it; otherwise
				// it is swallowed and the method returns null, so callers must treat a null result
				// as either "no row" or "failed and handled".
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return _workflowActionOrdering;
		}
		
		#endregion
		
		#region Custom GetByXXX and paged functions
		
		/// <summary>
		///		Retrieves a row via the WorkflowActionOrdering_WorkflowAction_FK foreign key.
		/// </summary>
		/// <param name="_workflowActionId"> . </param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength"> Number of rows to return.</param>
		/// <param name="totalCount"> Number of rows in the DataSource, if known, otherwise -1.</param>
		/// <returns> A WorkflowActionOrdering object. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOrdering GetByWorkflowActionId(Int16 _workflowActionId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByWorkflowActionId");
			// totalCount is set to -1 before the provider call, so if the call fails and the
			// policy swallows the exception the caller receives -1 and not a stale or zero count.
			totalCount = -1;
			WorkflowActionOrdering _workflowActionOrdering = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				_workflowActionOrdering = dataRepository.WorkflowActionOrderingProvider.GetByWorkflowActionId(tm, _workflowActionId, start, pageLength, out totalCount);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return _workflowActionOrdering;
		}

		#endregion
		
		#region GetAll methods
		/// <summary>
		/// Retrieves a collection of entities.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c> and <c>Return</c> method hooks.</remarks>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public override TList<WorkflowActionOrdering> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.GetAll(tm);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return workflowActionOrderingCollection;
		}
		
		/// <summary>
		/// Retrieves a page of entities using start index and a page length as parameter.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c>, <c>Return</c> and <c>GetAll-Finally</c> method hooks.</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return workflowActionOrderingCollection;
		}
		#endregion GetAll methods

		#region GetPaged methods
		/// <summary>
		/// Retrieves a collection of entities.
		/// </summary>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> GetPaged(out int totalCount)
		{
			// A start of 0 with int.MaxValue as the page length reads every row as one page; null
			// where and order clauses mean no filter and the provider's default order.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		/// <summary>
		/// Retrieves a page of entities using start index and a page length as parameter.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out, number of rows in the DataSource.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		/// <summary>
		/// Retrieves a page of entities using a where clause and a page length as parameter.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause in the T-SQL query.</param>
		/// <param name="orderBy">Specify the ORDER BY clause in the T-SQL query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out, number of rows in the DataSource.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		/// <remarks>This method raises the <c>Intercept</c>, <c>Return</c> and <c>GetPaged-Finally</c> method hooks.</remarks>
		public override TList<WorkflowActionOrdering> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// -1 means the count is unknown, for example after a failure the policy handled
			// without rethrowing.
			totalCount = -1;
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return workflowActionOrderingCollection;
		}
		/// <summary>
		/// Returns the total item count after executing a paged query with provided where clause. 
		/// </summary>
		/// <param name="whereClause">A valid sql server whereclause.</param>
		/// <returns>totalCount of entities</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Runs a full paged query only to get the count. The rows are loaded and then
			// discarded, so cost grows with the number of matching rows.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// totalCount is returned both as the result and through the out parameter; -1 means
			// the query failed and the policy swallowed the error.
			return totalCount;
		}
		#endregion GetPaged methods

		#region Find

		/// <summary>
		/// Retrieves a collection using a where clause.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause in the T-SQL query.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.Find(tm, whereClause);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return workflowActionOrderingCollection;
		}

		/// <summary>
		/// Retrieves a collection using a where clause and paged.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause in the T-SQL query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out, number of rows in the DataSource.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public override TList<WorkflowActionOrdering> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return workflowActionOrderingCollection;
		}


		/// <summary>
		/// Retrieves a collection using a <see cref="IFilterParameterCollection"/> instance.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> containing the filter parameters.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(IFilterParameterCollection parameters)
		{
			// The string cast picks the overload that takes an ORDER BY string; a bare null would
			// be ambiguous between the two overloads.
			return Find(parameters, (string) null);
		}

		/// <summary>
		/// Retrieves a collection using a <see cref="IFilterParameterCollection"/> instance.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> containing the filter parameters.</param>
		/// <param name="sortColumns">Sort column.  see <see cref="WorkflowActionOrderingColumn"/> class.</param>	
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before any
			// transaction or policy handling, so a null here throws outside the exception policy.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Retrieves a collection using an SQL filter and sort expressions.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> containing the filter parameters.</param>
		/// <param name="orderBy">Specfify the ORDER BY clause in the T-SQL query.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return workflowActionOrderingCollection;
		}

		/// <summary>
		/// Retrieves a collection using an SQL filter and sort expressions.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> containing the filter parameters.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, a null sortColumns throws before authorization of the inner call and
			// outside the exception policy.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Retrieves a collection using an SQL filter and sort expressions.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> containing the filter parameters.</param>
		/// <param name="orderBy">Specfify the ORDER BY clause in the T-SQL query.</param>
		/// <param name="count">Out. number of rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A collection of <see cref="WorkflowActionOrdering"/> objects.</returns>
		public virtual TList<WorkflowActionOrdering> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count starts at -1 so a handled failure reports an unknown total.
			count = -1;
			TransactionManager tm = null;
			TList<WorkflowActionOrdering> workflowActionOrderingCollection = null;
			NetTiersProvider dataRepository = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				workflowActionOrderingCollection = dataRepository.WorkflowActionOrderingProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return workflowActionOrderingCollection;
		}
		#endregion Find methods

		#region Insert methods

		/// <summary>
		/// Inserts the specified entity in the database.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c> and <c>Return</c> method hooks.</remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(WorkflowActionOrdering entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs after the authorization check and before any transaction exists, so
			// an invalid entity never opens a connection scope or causes a rollback.
			if (!entity.IsValid)
			{
				// This exception is thrown outside the try block, so it never reaches the
				// exception policy and is always seen by the caller.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;

			try
			{
				// This must be read before ValidateOrCreateTransaction, because that call may
				// create a transaction and would then make HasTransaction true.
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				success = dataRepository.WorkflowActionOrderingProvider.Insert(tm, entity);

				// Commit only when this call opened the transaction. If a caller already had one,
				// committing here would end the caller's unit of work early, so the caller keeps
				// ownership.
				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				// On failure the whole transaction is rolled back, including work an outer caller
				// did before this call whenever that caller owns it.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// If the policy does not ask for a rethrow, the method returns false and the
				// caller cannot tell the failure from a plain unsuccessful insert.
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return success;
		}

		/// <summary>
		/// Inserts a collection of <see cref="WorkflowActionOrdering"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <c>WorkflowActionOrdering</c> instances that need to be inserted.</param>
		/// <returns>A collection of updated <c>WorkflowActionOrdering</c> instances if successful. Returns an empty collection otherwise.</returns> 
		/// <remarks>
		/// If an exception occurs during the Insert operation, all the changes are automatically 
		/// rollbacked and the method throws a <see cref="DataException{T}"/> typed exception.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowActionOrdering> Insert(TList<WorkflowActionOrdering> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// One invalid item rejects the whole collection before any row is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException( entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection) );
			}
			bool hadMain = false;
			TransactionManager tm = null;
			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Every item is inserted within the single transaction tm, so the batch is
				// committed or rolled back as a whole when this method owns tm.
				dataRepository.WorkflowActionOrderingProvider.Insert(tm, entityCollection);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			// The same collection instance that was passed in is returned, even after a failure
			// the policy swallowed, so it is not proof that the rows were written.
			return entityCollection;
		}
		#endregion Insert methods
		
		#region Update methods
		
		/// <summary>
		///	Updates an existing row in the datasource.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c> and <c>Return</c> method hooks.</remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(WorkflowActionOrdering entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException( entity, "Update", entity.Error );
			}
			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;

			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// success stays false when the policy swallows an exception, because the
				// assignment never completes.
				success = dataRepository.WorkflowActionOrderingProvider.Update(tm, entity);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}

			return success;
		}

		/// <summary>
		///	Updates a list of existing entites in the DataSource.
		///</summary>
		/// <param name="entityCollection">A collection of <c>WorkflowActionOrdering</c> instances that need to be updated.</param>
		/// <returns>A collection of updated <c>WorkflowActionOrdering</c> instances if successful. Returns an empty collection otherwise.</returns> 
		/// <remarks>
		/// If an exception occurs during the Update operation, all the changes are automatically 
		/// rollbacked and the method throws a <see cref="DataException{T}"/> typed exception.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOrdering> Update(TList<WorkflowActionOrdering> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException( entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection) );
			}

			bool hadMain = false;
			TransactionManager tm = null;
			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored; failure shows only as an exception.
				dataRepository.WorkflowActionOrderingProvider.Update(tm, entityCollection);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			// The input collection is returned even if the policy swallowed an update failure.
			return entityCollection;				
		}
				
		#endregion Update methods
		
		#region Save methods
		
		/// <summary>
		/// Saves the specified entity in the database.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c>, <c>Update</cand>, <c>Insert</c> and <c>Return</c> method hooks.</remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowActionOrdering Save(WorkflowActionOrdering entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException( entity, "Save", entity.Error );
			}
			bool hadMain = false;
			TransactionManager tm = null;

			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider's Save return value is ignored; the entity passed in is returned
				// whatever the outcome.
				dataRepository.WorkflowActionOrderingProvider.Save(tm, entity);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		/// <summary>
		/// Saves the list of specified entities in the database.
		/// <remarks>If an exception occurs during the batch process, all changes and all other persisted entites are rollbacked.</remarks>
		/// </summary>
		/// <returns>A collection of updated <c>WorkflowActionOrdering</c> instances if successful. Returns an empty collection otherwise.</returns> 
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowActionOrdering> Save(TList<WorkflowActionOrdering> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException( entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection) );				
			}
			
			bool hadMain = false;
			TransactionManager tm = null;
			NetTiersProvider dataRepository;

			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// Each item is inserted or updated, per the provider, inside the one transaction.
				dataRepository.WorkflowActionOrderingProvider.Save(tm, entityCollection);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			
			// The input collection is returned as is; a failure the policy swallowed still returns
			// it unchanged.
			return entityCollection;
		}
		#endregion Save methods

		#region Delete method

		/// <summary>
		/// Deletes an existing entity from the datasource.
		/// </summary>
		/// <remarks>This method raises the <c>Intercept</c> and <c>Return</c> method hooks.</remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(WorkflowActionOrdering entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// field values cannot be deleted through this overload; the key overload does not
			// check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;

			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// success is whatever the provider reports; it stays false if an exception was
				// handled without rethrow.
				success = dataRepository.WorkflowActionOrderingProvider.Delete(tm, entity);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			

			return success;
		}


		/// <summary>
		/// Deletes a list of <see cref="WorkflowActionOrdering"/> instances.
		/// <remarks>If an exception occurs during the batch process, all changes and all other persisted entites are rollbacked.</remarks>
		/// </summary>
		/// <returns>A collection of updated <c>WorkflowActionOrdering</c> instances if successful. Returns an empty collection otherwise.</returns> 
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowActionOrdering> Delete(TList<WorkflowActionOrdering> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// One invalid item stops the whole batch before any delete runs.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException( entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection) );
			}
			
			bool hadMain = false;
			TransactionManager tm = null;
			NetTiersProvider dataRepository;
			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// All deletes share one transaction and are undone together on failure.
				dataRepository.WorkflowActionOrderingProvider.Delete(tm, entityCollection);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			// The input collection is returned, not a list of the rows that were actually deleted.
			return entityCollection;
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>This method raises the <c>Intercept</c> and <c>Return</c> method hooks.</remarks>
		public bool Delete(WorkflowActionOrderingKey key)
		{
			// Delegates to the Int16 overload, so the authorization check and transaction handling
			// there apply.
			return Delete(key.WorkflowActionId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_workflowActionId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// Deletes will frequently fail due to Foreign Key constraints.
		/// Dependant entities must be deleted first or Cascade Delete must be set on FK.
		/// This method raises the <c>Intercept</c> and <c>Return</c> method hooks.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int16 _workflowActionId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;

			try
			{
				// Captured before the transaction is validated or created so that commit ownership
				// is decided correctly.
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Deletes by key only; rows that refer to this key must already be gone, or a
				// cascade must be set up, or the delete fails and is rolled back.
				success = dataRepository.WorkflowActionOrderingProvider.Delete(tm, _workflowActionId);

				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			return success;
		}
		#endregion Delete methods

		#region DeepLoad Methods

		/// <summary>
		///	Deep Loads by a foreign key 'WorkflowActionOrdering_WorkflowAction_FK'.
		/// </summary>
		/// <param name="_workflowActionId"></param>
		/// <param name="deep">If <c>true</c>, loads any nested child collections and entities.</param>
		/// <param name="deepLoadType">Type used to determine if we Include or Exclude filter the collection.</param>
		/// <param name="childTypes">For types to include/exclude.</param>
		/// <returns>A <see cref="WorkflowActionOrdering"/> instance.</returns>
		/// <remarks>This method is generated based on the foreign key <c>FK_WorkflowActionOrdering_WorkflowAction</c>.</remarks>
		/// <remarks>This method raises the <c>Call</c> and <c>Return</c> method hooks.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual WorkflowActionOrdering DeepLoadByWorkflowActionId(Int16 _workflowActionId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByWorkflowActionId");

			bool hidUsed = ConnectionScope.Current.HasTransaction;	
			// This call runs its own authorization check and transaction handling; DeepLoad then
			// runs a second check under the "DeepLoad" name, so a caller needs both permissions.
			WorkflowActionOrdering entity = GetByWorkflowActionId(_workflowActionId);
			
			// A missing row returns null without deep loading.
			if (entity != null)// We got results, let's deep load the object(s)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		
		/// <summary>
		///		Deep Loads using the key provided.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOrdering"/> instance.</param>
		/// <remarks>Shallow load only.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOrdering entity)
		{
			// deep is false, so only the entity itself is loaded; the empty type list filters
			// nothing.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads using the key provided.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOrdering"/> instance.</param>
		/// <param name="deep">If <c>true</c>, loads any nested child collections and entities; otherwise, loads just the main entity.</param>
		/// <remarks>If <c>deep</c> is <c>true</c>, then defaults to Recursive Deep Loading (the default deep load method).</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOrdering entity, bool deep)
		{
			// IncludeChildren with an empty type list places no type restriction on what is
			// loaded.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads using the key provided.
		/// </summary>
		/// <remarks>Deep load using a Type filter of some kind.</remarks>
		/// <param name="entity">The <see cref="WorkflowActionOrdering"/> instance.</param>
		/// <param name="deep">If <c>true</c>, loads any nested child collections and entities.</param>
		/// <param name="deepLoadType">Type used to determine if we Include or Exclude filter the collection.</param>
		/// <param name="childTypes">For types to include/exclude.</param>
		/// <remarks>This method raises the <c>Call</c> and <c>Return</c> method hooks.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOrdering entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager tm = null;
			NetTiersProvider dataRepository;
			
			try
			{
				// Deep loading is a read, so the transaction is joined or created but never
				// committed here.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// The entity passed in is filled in place; nothing is returned.
				dataRepository.WorkflowActionOrderingProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
		}
		/// <summary>
		///		Deep Loads the items in the collection.
		/// </summary>
		/// <param name="entityCollection">The collection of entites to load.</param>
		/// <remarks>Shallow load only.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOrdering> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the items in the collection.
		/// </summary>
		/// <param name="entityCollection">The collection of entites to load.</param>
		/// <param name="deep">If <c>true</c>, loads any nested child collections and entities; otherwise, loads just the main entity.</param>
		/// <remarks>If <c>deep</c> is <c>true</c>, then defaults to Recursive Deep Loading (the default deep load method).</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOrdering> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the items in the collection.
		/// </summary>
		/// <param name="entityCollection">The collection of entites to load.</param>
		/// <param name="deep">If <c>true</c>, loads any nested child collections and entities.</param>
		/// <param name="deepLoadType">Type used to determine if we Include or Exclude filter the collection.</param>
		/// <param name="childTypes">For types to include/exclude.</param>
		/// <remarks>This method raises the <c>Call</c> and <c>Return</c> method hooks.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionOrdering> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager tm = null;
			NetTiersProvider dataRepository;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// Each entity in the collection is filled in place within the same transaction.
				dataRepository.WorkflowActionOrderingProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
		}
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph with the specified WorkflowActionOrdering object (one-to-many relationships).
		/// </summary>
		/// <remarks>
		/// Includes all One-To-Many relationships.
		///	This method will Insert or Update the WorkflowActionOrdering object and will insert,
		/// update or delete any items found in the property collections.
		///	Will NOT insert or update 1-1 (one to one) associations. This method will not save many to many relationships.
		/// </remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		///	<param name="entity">The <see cref="WorkflowActionOrdering"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOrdering entity)
		{
			// IncludeChildren with no types saves the entity together with its one-to-many
			// children.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph with the specified WorkflowActionOrdering object (with allowance for defining a Type filter using an exluded Type array.).
		/// </summary>
		/// <remarks>
		/// Deep save using a Type filter of some kind. 
		/// This method will Insert or Update the WorkflowActionOrdering object and will insert,
		/// update or delete any items found in the property collections.
		///	Will NOT insert or update 1-1 (one to one) associations. This method will not save 'many to many' relationships.
		/// </remarks>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		/// <param name="entity">The <see cref="WorkflowActionOrdering"/> instance.</param>
		/// <param name="deepSaveType">Using the <see cref="DeepSaveType"/> enumeration, determine if we Include or Exclude filter the <c>childTypes</c>.</param>
		/// <param name="childTypes">For types to include/exclude.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(WorkflowActionOrdering entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Unlike Insert or Update, the error text is not passed to the exception, so the
			// caller must read entity.Error for the reason.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				// Read before the transaction is validated or created, so that only a transaction
				// opened here is committed here.
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
				// Parent and children are written in one transaction, so a failure in any child
				// rolls back the parent write as well when this method owns tm.
				success = dataRepository.WorkflowActionOrderingProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			
			return success;
		}

		/// <summary>
		/// Deep Saves the collection to the data store.
		/// </summary>
		/// <returns><c>True</c> if operation suceeded, <c>False</c> if not.</returns>
		/// <param name="entityCollection">The collection of entites to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<WorkflowActionOrdering> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deeps the save.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">The child types.</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<WorkflowActionOrdering> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the whole collection before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool success = false;
			bool hadMain = false;
			TransactionManager tm = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hadMain = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
				// The whole graph of every item is saved in one transaction; the return value is
				// the provider's overall result.
				success = dataRepository.WorkflowActionOrderingProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if (!hadMain && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exceptionPolicyRethrow)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exceptionPolicyRethrow, WorkflowActionOrderingServiceBase.layerExceptionPolicy)) throw;
			}
			// False can mean either that the provider reported failure or that an exception was
			// handled without rethrow.
			return success;
		}
		#endregion
	} // end class
} // end namespace
