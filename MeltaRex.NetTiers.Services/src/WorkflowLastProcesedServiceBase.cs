namespace MeltaRex.NetTiers.Services
{

	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using MeltaRex.NetTiers;
	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data.Bases;

	///<summary>
	/// Base Service layer implementation for the 'WorkflowLastProcesed' table.
	///</summary>
	///<remarks>
	///<para>The primary (.NET) data type for this database table and/or view is <c>WorkflowLastProcesed</c>.</para>
	/// Although it is possible to use the generated Service classes directly, it is recommended to
	/// provide a Business Logic class and/or interface that would wrap all of your services and
	/// use one of the many patterns to access your services from UI layers, like in example below :
	/// <code>
	/// using System;
	/// using System.ComponentModel;
	/// using MeltaRex.NetTiers.Data;
	/// using MeltaRex.NetTiers.Entities;
	/// using MeltaRex.NetTiers.Services;
	/// 
	/// namespace Acme.BusinessLogicLayer
	/// {
	/// 
	///		///<summary>
	///		/// An object representation of the 'WorkflowLastProcesed' table.
	///		///</summary>
	///		[CLSCompliant(true)]
	///		[DataObject]
	///		public class WorkflowLastProcesedLogic
	///		{
	///		
	///			///<summary>
	///			/// Initializes a new instance of the <see cref="WorkflowLastProcesedLogic"/> class.
	///			///</summary>
	///			public WorkflowLastProcesedLogic()
	///			{
	///			}
	///			
	///		}
	///	}
	///	</code>
	///</remarks>
	///<seealso cref="MeltaRex.NetTiers.Services.WorkflowLastProcesedService"/>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class WorkflowLastProcesedServiceBase : ServiceBase<WorkflowLastProcesed, WorkflowLastProcesedKey>
	{
	
		#region Fields

		/// <summary>
		/// Shared by every instance of this service, so authorization rules set through
		/// SecurityContext apply to all callers in the process.
		/// </summary>
		private static SecurityContext<WorkflowLastProcesed> securityContext = new SecurityContext<WorkflowLastProcesed>();
		/// <summary>
		/// Name of the exception policy passed to DomainUtil.HandleException in every catch block;
		/// it must match a policy that the exception handling configuration defines.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ConnectionScope.ValidateOrCreateTransaction by most methods. Delete by id and
		/// the two DeepSave overloads call it with no argument, so they take that method's default
		/// instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#endregion
	
		#region Service Utility methods

		///<summary>
		/// Creates a new <see cref="WorkflowLastProcesed"/> instance and assigns the Primary Key values if given.
		///</summary>
		/// <param name="_workflowId"></param>
		/// <param name="_lastProcessed"></param>
		/// <returns>A new <see cref="WorkflowLastProcesed"/> instance.</returns>
		/// <remarks>
		/// Only primary keys will be assigned. Others properties must be assigned separately.
		/// </remarks>
		public static WorkflowLastProcesed CreateWorkflowLastProcesed(short _workflowId, System.Nullable<DateTime> _lastProcessed)
		{
			// Sets only WorkflowId and LastProcessed; any other properties keep whatever the
			// entity's constructor gives them.
			WorkflowLastProcesed entity = new WorkflowLastProcesed();
			entity.WorkflowId = _workflowId;
			entity.LastProcessed = _lastProcessed;
			return entity;
		}

		/// <summary>
		/// Gets the Security Context for WorkflowLastProcesed.
		/// </summary>
		/// <remarks>
		/// Gets the Security Context for current service type.
		/// </remarks>
		public static SecurityContext<WorkflowLastProcesed> SecurityContext
			{
			// Returns the single static context, so changes made through it are seen by all
			// instances.
			get
			{
				return securityContext;
			}
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource by its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>An instance of the <see cref="WorkflowLastProcesed"/> class corresponding to the primary key provided, otherwise <c>null</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override MeltaRex.NetTiers.Entities.WorkflowLastProcesed Get(MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey key)
		{
			// The key carries only WorkflowId, so a lookup by key is the same as a lookup by id
			// and goes through the same authorization check.
			return GetByWorkflowId(key.WorkflowId);
		}
		
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <returns>An instance of the <see cref="WorkflowLastProcesed"/> class corresponding to the primary key provided, otherwise <c>null</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(short _workflowId)
		{
			// Runs before any connection or transaction is opened, so a call that fails
			// authorization touches no database state.
			SecurityContext.IsAuthorized("GetByWorkflowId");
			WorkflowLastProcesed entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;

			try
			{
				// Joins the transaction already held by the current ConnectionScope if there is
				// one; otherwise it obtains one according to noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
				// Returns null when no row has this WorkflowId.
				entity = _provider.WorkflowLastProcesedProvider.GetByWorkflowId(transactionManager, _workflowId);
			}
			catch(Exception _e)
			{
				// Rolls back on failure whether or not the transaction was created here, so an
				// error in a read also cancels an outer transaction that is still open.
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				// When the policy says to rethrow, the original exception is rethrown with its
				// stack trace. Otherwise it is swallowed and the method returns null as if no row
				// were found.
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Read methods never commit; a transaction opened here is left for the ConnectionScope
			// to close.
			return entity;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WorkflowId key, using paging.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="WorkflowLastProcesed"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.WorkflowLastProcesed GetByWorkflowId(short _workflowId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByWorkflowId");
			// Stays -1 if the provider call throws and the exception policy swallows the error, so
			// a caller can tell a failed count from a real zero.
			totalCount = -1;
			WorkflowLastProcesed entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
				// Passes the paging window through as given; this layer does not check start or
				// pageLength.
				entity = _provider.WorkflowLastProcesedProvider.GetByWorkflowId(transactionManager, _workflowId, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Can be null after a swallowed exception, and also when no row matches.
			return entity;
		}
		
		#endregion
	
		#region Get Paged Functions
	
		///<summary>
		/// Gets a Collection of <c>WorkflowLastProcesed</c> objects.
		///</summary>
		///<returns>A collection of <c>WorkflowLastProcesed</c> objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> GetAll()
		{
			// All read methods check authorization under their own operation name, so rules can be
			// set separately for GetAll, GetPaged and Find.
			SecurityContext.IsAuthorized("GetAll");
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// Loads every row with no paging; the list grows with the table.
				list = _provider.WorkflowLastProcesedProvider.GetAll(transactionManager);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Null, not an empty list, when an exception was swallowed.
			return list;
		}

		///<summary>
		/// Gets a paged collection of <c>WorkflowLastProcesed</c> objects.
		///</summary>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="totalCount">Total number of rows in query.</param>
		///<returns>A collection of <c>WorkflowLastProcesed</c> objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// Stays -1 if the query fails and the error is swallowed.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// totalCount is the number of rows in the whole table, not just this page. For
				// example, with 25 rows, start 20 and pageLength 10, the list holds 5 rows and
				// totalCount is 25.
				list = _provider.WorkflowLastProcesedProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return list;
		}
	
	
		/// <summary>
		/// Gets paged <c>WorkflowLastProcesed</c> objects matching filter parameters .
		/// </summary>
		/// <param name="totalCount">Output parameter telling how many items in total are matching the query (useful for paging).</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> GetPaged(out int totalCount)
		{
			// Passing start 0 and Int32.MaxValue as the page length returns every row through the
			// paged path while still filling totalCount.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets paged <c>WorkflowLastProcesed</c> objects matching filter parameters .
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter telling how many items in total are matching the query (useful for paging).</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null where clause and null order by mean no filter and the provider's default
			// order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets paged <c>WorkflowLastProcesed</c> objects matching filter parameters. 
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Without the WHERE keyword) (Required).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Without the ORDER BY keyword). Pass String.Empty if not used.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Output parameter telling how many items in total are matching the query (useful for paging).</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Stays -1 if the query fails and the error is swallowed.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// The where and order by text is passed to the provider as it stands; this layer
				// does not inspect or escape it.
				list = _provider.WorkflowLastProcesedProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Null after a swallowed exception; check totalCount for -1 to detect this.
			return list;
		}
		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Without the WHERE keyword) (Required).</param>
		/// <param name="totalCount">Output parameter telling how many items in total are matching the query</param>
		/// <returns>Returns the number of items in total which match the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads all matching rows only to obtain the count; the list itself is discarded.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			// Returns the same value that is written to the out parameter, or -1 if the query
			// failed and the error was swallowed.
			return totalCount;
		}

		#endregion
		
		#region Find Functions
		
		///<summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Without the WHERE keyword) (Required).</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		///<remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(string whereClause)
		{
			// The where clause is passed to the provider unchanged.
			SecurityContext.IsAuthorized("Find");
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// Returns all matching rows with no paging.
				list = _provider.WorkflowLastProcesedProvider.Find(transactionManager, whereClause);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return list;
		}

		///<summary>
		/// Gets a paged collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Without the WHERE keyword).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. Number of rows in query.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		/// <remarks>
		/// in SQL <c>Select [!SELECTLIST!] From WorkflowLastProcesed [!WHERECLAUSE!]</c>.
		///</remarks>
		public override MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 if the query fails and the error is swallowed.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// The count covers every row that matches the where clause, not only those in the
				// returned page.
				list = _provider.WorkflowLastProcesedProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects to use in the Filter.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		///<remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload; a null order by leaves the ordering to the
			// provider.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects to use in the Filter.</param>
		/// <param name="sortColumns">A collection of <see cref="SortParameter"/> objects to use in sorting.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		///<remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// Throws NullReferenceException if sortColumns is null. This happens outside any try
			// block, so the exception policy is not applied.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects to use in the Filter.</param>
		/// <param name="orderBy">An object having list fields to sort by, e.g. ID ASC, Age DESC.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		///<remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Filtering is done through the filter parameter collection instead of a raw where
			// string.
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// The provider builds the query from the filter parameters and the order by text.
				list = _provider.WorkflowLastProcesedProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Null after a swallowed exception.
			return list;
		}		
		
		/// <summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects to use in the Filter.</param>
		/// <param name="sortColumns">A collection of <see cref="SortParameter"/> objects to use in sorting.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows in query.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		/// <remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// Throws NullReferenceException if sortColumns is null, before authorization is
			// checked and outside the exception policy.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a collection of <c>WorkflowLastProcesed</c> objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="FilterParameter"/> objects to use in the Filter.</param>
		/// <param name="orderBy">An object having list fields to sort by, e.g. ID ASC, Age DESC.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows in query.</param>
		/// <returns>Returns a <see cref="TList&lt;WorkflowLastProcesed&gt;"/>.</returns>
		/// <remarks>in SQL <c>Select * From WorkflowLastProcesed [!WHERECLAUSE!]</c>.</remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 if the query fails and the error is swallowed.
			count = -1;
			TransactionManager transactionManager = null;
			MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> list = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// count covers every row that matches the filters, not only the returned page.
				list = _provider.WorkflowLastProcesedProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Null after a swallowed exception; check count for -1 to detect this.
			return list;
		}
		
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="WorkflowLastProcesed"/> object.
		/// </summary>
		/// <remarks>All mandatory (not nullable) properties should be set before calling this method.</remarks>
		/// <param name="entity">A <see cref="WorkflowLastProcesed"/>.</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override System.Boolean Insert(WorkflowLastProcesed entity)
		{
			// Authorization is checked before validation, so an unauthorized caller learns nothing
			// about whether the entity is valid.
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction exists, so an invalid entity throws
			// EntityNotValidException directly and bypasses the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			System.Boolean success = false;
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Must be read before ValidateOrCreateTransaction, which may create a transaction
				// and make HasTransaction true. Read afterwards, it would always look as if the
				// transaction belonged to an outer scope, and nothing would ever be committed
				// here.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				// The row is written in the current transaction and is not durable until that
				// transaction commits.
				success = _provider.WorkflowLastProcesedProvider.Insert(transactionManager, entity);
				// Commits only when this call created the transaction. A transaction begun by an
				// outer scope is left for that scope to commit.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					// The rollback also applies to a transaction begun by an outer scope, so a
					// failed insert cancels the caller's earlier work in that transaction.
					transactionManager.Rollback();
				}
				// If the error is swallowed, the method returns false.
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False both when the provider reports failure and when an exception was swallowed.
			return success;
		}
		
		/// <summary>
		/// Inserts multiple rows into the datasource. 
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="WorkflowLastProcesed"/>.</param>
		/// <remarks>
		/// The list is iterated and each individual row is inserted in a single transaction.
		/// </remarks>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<WorkflowLastProcesed> Insert(TList<WorkflowLastProcesed> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is validated first. One invalid entity stops the call before
			// anything is written, and the error text gathers the errors from every entity in the
			// list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<WorkflowLastProcesed>(entityCollection));
			}
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created, for the same reason as in the single
				// Insert.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// All rows go into one transaction, so when this call owns it, a failure on any
				// row rolls back the rows already written.
				_provider.WorkflowLastProcesedProvider.Insert(transactionManager, entityCollection);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Returns the same collection that was passed in, whether or not the insert succeeded.
			// Callers must rely on the exception, not on the return value, to detect failure.
			return entityCollection;
		}
		
		#endregion

		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="entity">A <c>WorkflowLastProcesed</c> object.</param>
		/// <returns>True if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override System.Boolean Update(WorkflowLastProcesed entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity throws before a connection is opened and bypasses the exception
			// policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			System.Boolean success = false;
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction may be created, so that ownership is recorded
				// correctly.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				// False from the provider means the update did not succeed; no exception is raised
				// for that case here.
				success = _provider.WorkflowLastProcesedProvider.Update(transactionManager, entity);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					// Also rolls back a transaction begun by an outer scope.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False both for a failed update and for a swallowed exception.
			return success;
		}
		
		/// <summary>
		/// Updates a collection of <see cref="WorkflowLastProcesed"/> objects in the datasource. 
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="WorkflowLastProcesed"/> objects.</param>
		/// <remarks>
		/// The collection is iterated and each individual row is updated in a single transaction.
		/// </remarks>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowLastProcesed> Update(TList<WorkflowLastProcesed> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid entity rejects the whole collection before any row is updated.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<WorkflowLastProcesed>(entityCollection));
			}
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// All updates share one transaction, so when this call owns it they succeed or
				// fail together.
				_provider.WorkflowLastProcesedProvider.Update(transactionManager, entityCollection);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Returns the input collection whatever the outcome.
			return entityCollection;
		}

		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// Saves a <see cref="WorkflowLastProcesed"/> object.
		/// </summary>
		/// <remarks>You should call this method when you're not sure your entity needs to be inserted or updated.
		/// This way the provider will determine which action to undertake.</remarks>
		/// <param name="entity">A <see cref="WorkflowLastProcesed"/> object.</param>
		/// <returns>The updated <see cref="WorkflowLastProcesed"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override WorkflowLastProcesed Save(WorkflowLastProcesed entity)
		{
			SecurityContext.IsAuthorized("Save");
			// An invalid entity throws before a connection is opened.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				// The provider decides between insert and update, so an entity that is not yet
				// stored is inserted.
				_provider.WorkflowLastProcesedProvider.Save(transactionManager, entity);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			

			// Returns the same instance that was passed in, including after a swallowed exception,
			// so a returned entity does not prove that the save took place.
			return entity;
		}

		/// <summary>
		/// Save a collection of <see cref="WorkflowLastProcesed"/> objects from the underlying datasource.
		/// </summary>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<WorkflowLastProcesed> Save(TList<WorkflowLastProcesed> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// One invalid entity rejects the whole collection before anything is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<WorkflowLastProcesed>(entityCollection));
			}
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// The provider chooses insert or update for each entity, all inside the same
				// transaction.
				_provider.WorkflowLastProcesedProvider.Save(transactionManager, entityCollection);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Returns the input collection whatever the outcome.
			return entityCollection;
		}

		#endregion
	
		#region Delete Methods
		
		/// <summary>
		/// Deletes a <see cref="WorkflowLastProcesed"/> object from the datasource.
		/// </summary>
		/// <param name="entity">A <see cref="WorkflowLastProcesed"/> object.</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override System.Boolean Delete(WorkflowLastProcesed entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity must pass validation even to be deleted; an invalid one throws and no row
			// is removed.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			System.Boolean success = false;
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
				// Deletes the row that matches the entity's key.
				success = _provider.WorkflowLastProcesedProvider.Delete(transactionManager, entity);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False both for a failed delete and for a swallowed exception.
			return success;
		}

		/// <summary>
		/// Deletes a collection of <see cref="WorkflowLastProcesed"/> objects from the datasource.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="WorkflowLastProcesed"/> objects to delete.</param>
		/// <remarks>
		/// The collection is iterated and each individual row is deleted in a single transaction.
		/// </remarks>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<WorkflowLastProcesed> Delete(TList<WorkflowLastProcesed> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// One invalid entity rejects the whole collection before any row is deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<WorkflowLastProcesed>(entityCollection));
			}
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				_provider = ConnectionScope.Current.DataProvider;
				
				// All deletes share one transaction, so when this call owns it they succeed or
				// fail together.
				_provider.WorkflowLastProcesedProvider.Delete(transactionManager, entityCollection);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// Returns the input collection whatever the outcome.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		public System.Boolean Delete(MeltaRex.NetTiers.Entities.WorkflowLastProcesedKey key)
		{
			// Only WorkflowId is read from the key, and the call goes through the delete by id,
			// which does no entity validation.
			return Delete(key.WorkflowId);
		}

		/// <summary>
		/// Deletes rows from the DataSource by its primary key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual System.Boolean Delete(System.Int16 _workflowId)
		{
			// There is no entity here, so no validation step comes before the delete.
			SecurityContext.IsAuthorized("Delete");
			System.Boolean result = false;
			bool __connectionScopeOwnsTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike most methods here, this one does not pass noTranByDefault, so whether a
				// transaction is created depends on that method's default.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// Deletes by id alone; true means the provider reported success.
				result = _provider.WorkflowLastProcesedProvider.Delete(transactionManager, _workflowId);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			// False both when the provider reports failure and when an exception was swallowed.
			return result;
		}
		#endregion

		#region Custom Methods
		
		/// <summary>
		///	This method wrap the '_WorkflowLastProcesed_GetLastProcessedAndUpdateToNewProcessedDateTime' stored procedure. 
		/// </summary>
		/// <param name="workflowId"> A <c>System.Nullable`1[System.Int16]</c> instance.</param>
		/// <param name="newProcessedTime"> A <c>System.Nullable`1[System.DateTime]</c> instance.</param>
		/// <returns> A <c>System.Data.DataSet</c> instance.</returns>
		public virtual DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime)
		{
			// This call both reads the last processed time and writes the new one, and commits
			// only when it created the transaction itself.
			SecurityContext.IsAuthorized("GetLastProcessedAndUpdateToNewProcessedDateTime");
			bool __connectionScopeOwnsTransaction = false;
			System.Data.DataSet result = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// Null arguments are passed through to the stored procedure as given; this layer
				// does not check them.
				result = _provider.WorkflowLastProcesedProvider.GetLastProcessedAndUpdateToNewProcessedDateTime(transactionManager, workflowId, newProcessedTime);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					// Rolls back on failure, which also undoes the write made in the same
					// transaction.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			// Null after a swallowed exception.
			return result;
			
		}
		
		/// <summary>
		///	This method wrap the '_WorkflowLastProcesed_GetLastProcessedAndUpdateToNewProcessedDateTime' stored procedure. 
		/// </summary>
		/// <param name="workflowId"> A <c>System.Nullable`1[System.Int16]</c> instance.</param>
		/// <param name="newProcessedTime"> A <c>System.Nullable`1[System.DateTime]</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns> A <c>System.Data.DataSet</c> instance.</returns>
		public virtual DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(System.Nullable<System.Int16> workflowId, System.Nullable<System.DateTime> newProcessedTime, int start, int pageLength)
		{
			// Same read-and-update stored procedure as the overload without paging, with start and
			// pageLength added. Like that overload, it commits only when it created the transaction.
			SecurityContext.IsAuthorized("GetLastProcessedAndUpdateToNewProcessedDateTime");
			bool __connectionScopeOwnsTransaction = false;
			System.Data.DataSet result = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The provider takes start and pageLength before the procedure arguments, which is
				// the reverse of this method's parameter order.
				result = _provider.WorkflowLastProcesedProvider.GetLastProcessedAndUpdateToNewProcessedDateTime(transactionManager, start, pageLength, workflowId, newProcessedTime);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			// Null after a swallowed exception.
			return result;
			
		}
		#endregion
		
		#region Source-based accessor methods

		///<summary>
		/// Returns the <see cref="WorkflowLastProcesed"/> object with the given <c>WorkflowId</c> along with its <c>child</c> objects.
		///</summary>
		/// <param name="_workflowId">The WorkflowId of the row to load.</param>
		/// <param name="deep">A boolean representing if we wish to load child properties as well.</param>
		/// <param name="deepLoadType">Determines how we're loading the Collection.</param>
		/// <param name="childTypes">ChildTypes this load window applies to.</param>
		///<returns><see cref="WorkflowLastProcesed"/> object which <c>WorkflowId</c> matches the criteria..</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.WorkflowLastProcesed DeepLoadByWorkflowId(System.Int16 _workflowId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// This check is made in addition to the ones in GetByWorkflowId and DeepLoad, so the
			// caller must be allowed all three operations.
			SecurityContext.IsAuthorized("DeepLoadByWorkflowId");
			// This value is never used in this method.
			bool __connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
			WorkflowLastProcesed entity = null;
			// get root object first
			entity = GetByWorkflowId(_workflowId);
			// load child objects
			if (entity != null)
			{
				// Child objects are loaded only when the root row exists; a missing row returns
				// null without a deep load.
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		#endregion
	
		
		#region DeepLoad methods

		///<summary>
		/// Deep Loads the <see cref="WorkflowLastProcesed"/> object with criteria based of foreign key matching properties of <see cref="WorkflowLastProcesed"/> object.
		///</summary>
		///<param name="entity"><see cref="WorkflowLastProcesed"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity)
		{
			// A shallow load with the default load type and no child type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		///<summary>
		/// Deep Loads the <see cref="WorkflowLastProcesed"/> object with criteria based of foreign key matching properties of <see cref="WorkflowLastProcesed"/> object.
		///</summary>
		///<param name="entity"><see cref="WorkflowLastProcesed"/> object to load.</param>
		///<param name="deep">A boolean representing if we wish to load child properties as well.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity, bool deep)
		{
			// With no child types given, the load is not limited to particular child types.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		///<summary>
		/// Deep Loads the <see cref="WorkflowLastProcesed"/> object with criteria based of foreign key matching properties of <see cref="WorkflowLastProcesed"/> object.
		///</summary>
		///<param name="entity"><see cref="WorkflowLastProcesed"/> object to load.</param>
		///<param name="deep">A boolean representing if we wish to load child properties as well.</param>
		///<param name="deepLoadType">Determines how we're loading the Collection.</param>
		///<param name="childTypes">ChildTypes this load window applies to.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The entity is filled in place; the method has no return value, so a swallowed
			// exception leaves the entity partly loaded without any signal.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Loads run in the current transaction or in one obtained here, and are never
				// committed.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// deep, deepLoadType and childTypes are passed to the provider unchanged.
				_provider.WorkflowLastProcesedProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		
		/// <summary>
		/// Deep load a collection of <see cref="WorkflowLastProcesed"/> object with criteria based of the foreign key
		/// values in that collection and the primary key of other objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowLastProcesed"/> collection to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> entityCollection)
		{
			// A shallow load of every entity in the collection.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}

		/// <summary>
		/// Deep load a collection of <see cref="WorkflowLastProcesed"/> object with criteria based of the foreign key
		/// values in that collection and the primary key of other objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowLastProcesed"/> collection to load.</param>
		/// <param name="deep">A boolean representing if we wish to load child properties as well.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> entityCollection, bool deep)
		{
			// With no child types given, the load is not limited to particular child types.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}

		/// <summary>
		/// Deep load a collection of <see cref="WorkflowLastProcesed"/> object with criteria based of the foreign key
		/// values in that collection and the primary key of other objects.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowLastProcesed"/> collection to load.</param>
		/// <param name="deep">A boolean representing if we wish to load child properties as well.</param>
		/// <param name="deepLoadType">Determines how we're loading the Collection.</param>
		/// <param name="childTypes">ChildTypes this load window applies to.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The entities are filled in place, and a swallowed exception is not reported to the
			// caller.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
				// Loads the whole collection in a single provider call that shares one
				// transaction.
				_provider.WorkflowLastProcesedProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
		}

		#endregion	
		
		#region DeepSave methods
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="WorkflowLastProcesed"/> object.
		/// </summary>
		///<param name="entity"><see cref="WorkflowLastProcesed"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity)
		{			
			// The default saves children as well, with no limit on child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Save the <see cref="WorkflowLastProcesed"/> object along all of its first-level children of the property listed in the "types" parameter.
		/// </summary>
		/// <param name="entity"><see cref="WorkflowLastProcesed"/> object to save.</param>
		/// <param name="deepSaveType">Options for deepsaving, possibilities include simple or recursive.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <returns>Returns true if save succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.WorkflowLastProcesed entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// This check passes no error text to EntityNotValidException, unlike Insert, Update
			// and Save.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool __connectionScopeOwnsTransaction = false;
			bool success = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				// Does not pass noTranByDefault, so whether a transaction is created depends on
				// that method's default.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				// The root and its children are written in one transaction, so when this call owns
				// it a failure on any child rolls back the whole graph.
				success = _provider.WorkflowLastProcesedProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					// Also rolls back a transaction begun by an outer scope.
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False after a swallowed exception.
			return success;
		}

		/// <summary>
		/// Deep Saves the entire object graph of the <see cref="WorkflowLastProcesed"/> objects in the given collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="WorkflowLastProcesed"/> objects to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> entityCollection)
		{			
			// Saves every entity together with its children.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the entire object graph of the <see cref="WorkflowLastProcesed"/> objects in the given collection.
		/// </summary>
		///<param name="entityCollection"><see cref="WorkflowLastProcesed"/> objects to save.</param>
		/// <param name="deepSaveType">Options for deepsaving, possibilities include simple or recursive.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <returns>Returns true if save succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<WorkflowLastProcesed> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// One invalid entity rejects the whole collection, with no error text attached.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool __connectionScopeOwnsTransaction = false;
			bool success = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			try
			{
				// Read before the transaction may be created.
				__connectionScopeOwnsTransaction = ConnectionScope.Current.HasTransaction;
				// Does not pass noTranByDefault, so whether a transaction is created depends on
				// that method's default.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				// Every graph in the collection is saved in the same transaction.
				success = _provider.WorkflowLastProcesedProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// Commits only when this call created the transaction.
				if (!__connectionScopeOwnsTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception _e)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
				{
					throw;
				}
			}
			// False after a swallowed exception.
			return success;
		}
		#endregion
		
} // end class
} // end namespace
