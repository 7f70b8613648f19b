namespace MeltaRex.NetTiers.Services
{
	#region Using Directives
	using System;
	using System.ComponentModel;

	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data.Bases;
	#endregion "Using Directives"
	
	/// <summary>
	///		Provides ASP.NET Access to the 'Workflow' table.
	///		The configuration properties are specified in the Services.config file.
	/// </summary>
	/// <remarks>
	///		For greater security, use this Service class to access the <see cref="MeltaRex.NetTiers.Data.Bases.WorkflowProviderBaseCore" />.
	///	<para>
	///		You must set the 'Default Provider' attribute in the &lt;Workflow&gt;
	///		<c>ServiceConfigurationSection</c> in the shared "Services.config" file.
	///	</para>
	///	</remarks>
	///	<code>
	///		// Create new Instance
	///		MeltaRex.NetTiers.Entities.Workflow entity = new MeltaRex.NetTiers.Entities.Workflow();
	///		
	///		// Init Properties 
	///		entity.TriggerEnumId = null;
	///		entity.UserId = null;
	///		entity.Name = (System.String)"<see cref="System.String"/>";
	///		entity.Enabled = (System.Boolean)False;
	///		
	///		WorkflowService service = new WorkflowService();
	///		service.Insert(entity);
	///	</code>
	/// <seealso cref="MeltaRex.NetTiers.Entities.Workflow"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowKey"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.WorkflowCollection"/>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class WorkflowServiceBase : ServiceBase<Workflow, MeltaRex.NetTiers.Entities.WorkflowKey>
	{	
		#region Constructors
		public WorkflowServiceBase()
		{
		}

		#endregion Constructors
		
		#region Convenience Methods
		/// <summary>
		/// Creates a new <see cref="MeltaRex.NetTiers.Entities.Workflow"/> Instance.
		/// </summary>
		public static MeltaRex.NetTiers.Entities.Workflow CreateWorkflow(System.Nullable<System.Int16> _triggerEnumId, System.Nullable<System.Int16> _userId, System.String _name, System.Boolean _enabled)
		{
			// Only builds the object in memory. Nothing is written until Insert or Save is called.
			MeltaRex.NetTiers.Entities.Workflow entity = new MeltaRex.NetTiers.Entities.Workflow();
			entity.TriggerEnumId = _triggerEnumId;
			entity.UserId = _userId;
			entity.Name = _name;
			entity.Enabled = _enabled;
			return entity;
		}

		#endregion Convenience Methods

		#region Security Context
		/// <summary>		
		///		SecurityContext class to use for authorizing users.
		/// </summary>
		/// <code>
		///		WorkflowService service = new WorkflowService();
		///		// Get the security context
		///		SecurityContext context = service.SecurityContext;
		///		// Notice that AddRole using the PrincipalPermissionMode.UseWindowsGroups				
		///		context.AddRole("MyRole;MyDomain\\MyGroup");
		///		context.AddRole("MyRole1;MyDomain\\MyGroup1");	
		///		service.Authorize("GetById");		
		/// </code>
		public static SecurityContext<MeltaRex.NetTiers.Entities.Workflow> SecurityContext
		{
			// One static context shared by all instances, so authorization rules are per type, not
			// per service object.
			get { return securityContext; }
		}
		#endregion Security Context
		
		#region Find By Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_triggerEnumId">Table::TriggerEnumId Column::TriggerEnumId</param>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<Workflow> GetByTriggerEnumId(System.Nullable<System.Int16> _triggerEnumId)
		{
			
			// Same order in every method: authorize, open or join the thread's transaction through
			// ConnectionScope, then call the provider.
			SecurityContext.IsAuthorized("GetByTriggerEnumId");
				
			TList<Workflow> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Joins the transaction already on this thread, or creates one. Read methods never
				// commit it, and roll back only on failure.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<Workflow>(currentProvider.WorkflowProvider.GetByTriggerEnumId(tm, _triggerEnumId));   
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// When the policy swallows the exception, the method returns the null it started
				// with. A null result can mean a failed read as well as no rows.
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		#region GetByTriggerEnumId - PageCount
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="_triggerEnumId">Table::TriggerEnumId Column::TriggerEnumId</param>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>  
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<Workflow> GetByTriggerEnumId(System.Nullable<System.Int16> _triggerEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTriggerEnumId");
			// Set before the try so the out parameter is always assigned. A caller sees -1 when
			// the call failed and the exception was swallowed.
			totalCount = -1;
			TList<Workflow> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is wrapped in a new TList, so the caller gets a list
				// separate from the one the provider returned.
				entityList = new TList<Workflow>(currentProvider.WorkflowProvider.GetByTriggerEnumId(tm, _triggerEnumId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entityList;
		}
		#endregion
		#endregion

		#region Get By Index Methods

		#region Get By Index Functions
		/// <summary>
		///	Gets a MeltaRex.NetTiers.Entities.Workflow object from the DB based on a MeltaRex.NetTiers.Entities.WorkflowKey key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve. Of type <c>WorkflowKey</c></param>
		/// <returns>Returns an instance of the Entity class.</returns> 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override MeltaRex.NetTiers.Entities.Workflow Get(MeltaRex.NetTiers.Entities.WorkflowKey key)
		{
			// Only the WorkflowId field of the key is used. A null key throws before authorization
			// runs.
			return GetByWorkflowId(key.WorkflowId);
		}
		
		/// <summary>
		///	Gets a MeltaRex.NetTiers.Entities.Workflow object from the DB.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns> 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Workflow GetByWorkflowId(System.Int16 _workflowId)
		{
			SecurityContext.IsAuthorized("GetByWorkflowId");
			Workflow entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Returns null when no row matches, and also when a failure was swallowed by the
				// exception policy.
				entity = currentProvider.WorkflowProvider.GetByWorkflowId(tm, _workflowId);   
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;

			}
			return entity;
		}
		
		/// <summary>
		///	Gets a MeltaRex.NetTiers.Entities.Workflow object from the DB.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns> 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Workflow GetByWorkflowId(System.Int16 _workflowId, int start, int pageLength, out int totalCount)
		{

			SecurityContext.IsAuthorized("GetByWorkflowId");
			totalCount = -1;
			Workflow entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Returns one entity even though it takes paging arguments. totalCount is passed
				// through from the provider.
				entity = currentProvider.WorkflowProvider.GetByWorkflowId(tm, _workflowId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;

			}
			return entity;
		}
		#endregion Get By Index Functions
				
		#endregion Get By Index Methods
	
		#region GetAll Methods

		#region GetAll Functions


		#region GetAll - NoCount

		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns a collection of <c>Workflow</c> objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<Workflow> GetAll()
		{		
			SecurityContext.IsAuthorized("GetAll");
			TList<Workflow> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Unlike GetByTriggerEnumId, the provider's list is returned as is, without being
				// wrapped in a new TList.
				entityList = currentProvider.WorkflowProvider.GetAll(tm);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entityList;
		}
		#endregion

		#region GetAll - FullCount

		/// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns> 
		public virtual TList<Workflow> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<Workflow> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.WorkflowProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;

			}
			return entityList;
		}
		#endregion

		#endregion

		#endregion
	
		#region Paged Methods
		
		/// <summary>
		/// Gets a page worth of <c>Workflow</c> objects from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>  
		/// <remarks>
		/// This function will retrieve all records from table.
		/// </remarks>
		public virtual TList<Workflow> GetPaged(out int totalCount)
		{
			// Start 0 with int.MaxValue rows means a single page holding every row, with no filter
			// and no ordering.
			return this.GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets page worth of rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>  
		public virtual TList<Workflow> GetPaged(int start, int pageLength, out int totalCount)
		{
			 // Null where and order clauses mean every row in the provider's default order,
			 // limited only by start and pageLength.
			 return this.GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Do not include the WHERE keyword).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public override TList<Workflow> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			
			// whereClause and orderBy are passed on as text. They are not checked here, so callers
			// must build them from values they control.
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<Workflow> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.WorkflowProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			
			return entityList;

		}
		
		/// <summary>
		/// 	Gets the Total number of rows returned from the query.
		/// </summary>
		/// <returns>Returns the total number of records which satisfy the WHERE query.</returns> 
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reads every row that matches whereClause just to obtain the count. The rows are
			// thrown away, and the same number is returned and stored in totalCount.
			this.GetPaged(whereClause, null, 0, int.MaxValue, out totalCount); return totalCount;
		}
		
		#endregion
	
		#region Find
		
		/// <summary>
		/// 	Finds rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>  
		public virtual TList<Workflow> Find(string whereClause)
		{
			 
			// The local is named entity but holds a list of rows.
			SecurityContext.IsAuthorized("Find");
			
			TList<Workflow> entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// whereClause goes to the provider unchanged, so the same rules apply as for
				// GetPaged.
				entity = currentProvider.WorkflowProvider.Find(tm, whereClause);  
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entity;
		}
	
		/// <summary>
		/// 	Finds rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause determines the rows to return.</param>
		/// <returns>Returns a typed collection of <c>Workflow</c> objects.</returns>  
		public override TList<Workflow> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			 
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<Workflow> entity = null;
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = currentProvider.WorkflowProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entity;
		}
		#endregion	
		
		#region Advanced Search
		/// <summary> 
		/// 	Find by DynamicParameters ( Recommended for Advanced Users ).
		/// <para>
		/// This method is intended for advanced users of .netTiers only. 
		/// It allows you to create a Filter Clause to pass to the server.
		/// Use this method to to create your LIKE filters. Basically it
		/// allows you to create filters such as FirstName LIKE '%SomeName%'.
		/// Multiple parameters can be passed and will be joined together using AND.
		/// For example :
		/// </para>
		/// <code>
		///		Field		Filter
		///		FirstName	* Mike *
		///		LastName	* Jones *
		/// </code><para> 
		/// will produce the following filter...
		/// <c>where FirstName LIKE '%Mike%' AND LastName LIKE '%Jones%'</c>
		/// </para>
		/// </summary>
		/// <param name="parameters">
		/// 	A collection of <see cref="SqlFilterParameter"/> objects.
		/// </param>
		/// <returns>A strongly typed collection of <c>WorkflowCollection</c> objects.</returns>
		public virtual TList<Workflow> Find(IFilterParameterCollection parameters)
		{
			// The cast selects the string overload, so null means no ordering and avoids an
			// ambiguous call.
			return Find(parameters, (string)null);
		}
		
		/// <summary> 
		/// 	Find by DynamicParameters ( Recommended for Advanced Users ).
		/// <para>This method is intended for advanced users of .netTiers only.</para>
		/// <para>It allows you to create a Filter Clause to pass to the server.</para>
		/// <para>Use this method to to create your LIKE filters. Basically it
		/// allows you to create filters such as FirstName LIKE '%SomeName%'</para>
		/// <para>Multiple parameters can be passed and will be joined together using AND.</para>
		/// <example>
		///		<para>For example :</para>
		///		<code>
		///		Field		Filter
		///		FirstName	* Mike *
		///		LastName	* Jones *
		///		</code>
		///		<para>will produce the following filter...</para>
		///		<code>where FirstName LIKE '%Mike%' AND LastName LIKE '%Jones%'</code>
		/// </example>
		/// </summary>
		/// <param name="parameters">A collection of <c>SqlFilterParameter</c> objects.</param>
		/// <param name="sortColumns">Specifies the sort expression and direction for determining sort order. Example: LastName ASC, FirstName DESC</param>
		/// <returns>A strongly typed collection of <c>WorkflowCollection</c> objects.</returns>
		public virtual TList<Workflow> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null: ToString is called on it before authorization, so a
			// null throws NullReferenceException outside the error policy.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on a <c>WHERE</c> clause.
		/// <para>It allows you to create a Filter Clause to pass to the server.</para>
		/// <para>Basically it allows you to create filters such as FirstName LIKE '%SomeName%'</para>
		/// <para>Multiple parameters can be passed and will be joined together using AND.</para>
		/// <example>
		///		<para>For example :</para>
		///		<code>Field		Filter</code>
		///		<code>FirstName	* Mike *</code>
		///		<code>LastName	* Jones *</code>
		///		<para>will produce the following filter...</para>
		///		<code>where FirstName LIKE '%Mike%' AND LastName LIKE '%Jones%'</code>
		///	</example>
		/// </summary>
		/// <param name="parameters"> A <see cref="IFilterParameterCollection"/> object based on <see cref="WorkflowColumn"/> to filter Category.</param>
		/// <param name="orderBy">SQL appended to the WHERE.</param>
		/// <returns>Returns a strongly typed collection of <c>Workflow</c> objects.</returns>
		public virtual TList<Workflow> Find(IFilterParameterCollection parameters, string orderBy)
		{
			
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<Workflow> entityList = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The filter parameters are joined with AND, as the summary describes. orderBy is
				// text added after the filter.
				entityList = currentProvider.WorkflowProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on a WHERE clause.
		/// <para>It allows you to create a Filter Clause to pass to the server.</para>
		/// <para>Basically it allows you to create filters such as FirstName LIKE '%SomeName%'</para>
		/// <para>Multiple parameters can be passed and will be joined together using AND.</para>
		/// <example>
		///		<para>For example :</para>
		///		<code>
		///		Field		Filter
		///		FirstName	* Mike *
		///		LastName	* Jones *
		///		</code>
		///		<para>will produce the following filter...</para>
		///		<code>
		///		where FirstName LIKE '%Mike%' AND LastName LIKE '%Jones%'
		///		</code>
		///	</example>
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="sortColumns">Specifies the sort expression and direction for determining sort order. Example: LastName ASC, FirstName DESC</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a strongly typed collection of <c>Workflow</c> objects.</returns>
		public virtual TList<Workflow> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, for the same reason as the unpaged overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}


		/// <summary>
		/// 	Gets rows from the DataSource based on a WHERE clause.
		/// <para>It allows you to create a Filter Clause to pass to the server.</para>
		/// <para>Basically it allows you to create filters such as FirstName LIKE '%SomeName%'</para>
		/// <para>Multiple parameters can be passed and will be joined together using AND.</para>
		/// <example>
		///		<para>For example :</para>
		///		<code>Field		Filter</code>
		///		<code>FirstName	* Mike *</code>
		///		<code>LastName	* Jones *</code>
		///		<para>will produce the following filter...</para>
		///		<code>where FirstName LIKE '%Mike%' AND LastName LIKE '%Jones%'</code>
		///	</example>
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">SQL appended to the WHERE.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a strongly typed collection of <c>Workflow</c> objects.</returns>
		public virtual TList<Workflow> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			SecurityContext.IsAuthorized("Find");
			// count starts at -1 so a swallowed failure is still recognizable to the caller.
			count = -1;
			TransactionManager tm = null;
			TList<Workflow> entityList = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.WorkflowProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entityList;
		}
		#endregion
	
		#region Insert

		#region Insert - Insert, TransactionManager
		/// <summary>
		/// Inserts a MeltaRex.NetTiers.Entities.Workflow object using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(Workflow entity)
		{

			SecurityContext.IsAuthorized("Insert");
			
			// Authorization is checked first, then validation. An invalid entity throws before any
			// transaction is opened, so no rollback is needed on this path.
			if (!entity.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool returnResult = false;
			TransactionManager tm = null;
			// Commit ownership rule for every write below: the flag is read before
			// ValidateOrCreateTransaction runs, so it shows whether an outer caller already opened
			// a transaction on this thread. Only when it was false does this method commit;
			// otherwise the outer owner decides, and several service calls can join one unit of
			// work.
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction; // if a transaction has been opened, no_tran=false and automaticcommit=false, else true.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				returnResult = currentProvider.WorkflowProvider.Insert(tm, entity);
				// Commits only a transaction this call started. When nested, the insert stays
				// uncommitted until the outer owner commits, and a later rollback by that owner
				// undoes it.
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				// Rollback runs whether or not this call owns the transaction, so a failure here
				// also ends an outer caller's transaction.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				// HandleException applies the named policy. If it returns true the original
				// exception is rethrown with its stack intact. If false, the exception is
				// swallowed and the method returns false, so callers must check the result.
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}
		#endregion

		#region Insert - InsertDeep, TransactionManager
		/// <summary>
		/// Inserts a collection of MeltaRex.NetTiers.Entities.Workflow object using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<Workflow> Insert(TList<Workflow> entityCollection)
		{
			
			SecurityContext.IsAuthorized("Insert");

			// The whole collection must be valid. One invalid item rejects the batch before
			// anything is written, and the exception carries the errors of every item.
			if (!entityCollection.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction; // if a transaction has been opened, no_tran=false and automaticcommit=false, else true.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored. Success is signalled only by the absence
				// of an exception.
				currentProvider.WorkflowProvider.Insert(tm, entityCollection);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;	
			}
			
			// The same collection instance is returned, even when a failure was swallowed, so a
			// returned list does not prove the insert worked.
			return entityCollection;
		}
		#endregion
	
		#endregion
	
		#region Update
	
		#region Update - Update, TransactionManager
		/// <summary>
		/// Updates a MeltaRex.NetTiers.Entities.Workflow object using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(Workflow entity)
		{
		
			SecurityContext.IsAuthorized("Update");

			// Validation uses the same IsValid rule as Insert, so an entity that cannot be
			// inserted cannot be updated either.
			if (!entity.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool returnResult = false;
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction; // if a transaction has been opened, no_tran=false and automaticcommit=false, else true.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// returnResult stays false if the provider reports no change or a failure is
				// swallowed.
				returnResult = currentProvider.WorkflowProvider.Update(tm, entity);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}

		#endregion
	
		#region Update - UpdateDeep, TransactionManager
		/// <summary>
		/// Updates a collection of MeltaRex.NetTiers.Entities.Workflow object using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Workflow> Update(TList<Workflow> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				// One invalid item rejects the whole batch; nothing is sent to the provider.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction; // if a transaction has been opened, no_tran=false and automaticcommit=false, else true.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.WorkflowProvider.Update(tm, entityCollection);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			// The input collection is returned unchanged in identity whatever the outcome.
			return entityCollection;
		}
		#endregion
		
		#region Save, Generic

		#region Save - Save, TransactionManager
		/// <summary>
		/// Creates new MeltaRex.NetTiers.Entities.Workflow object or updates an existing MeltaRex.NetTiers.Entities.Workflow object
		/// using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns entity if successful. Otherwise, returns null.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override MeltaRex.NetTiers.Entities.Workflow Save(Workflow entity)
		{
			
			// Save checks its own "Save" permission. It does not reuse the Insert or Update
			// permission, even though it may do either.
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Save", entity.Error);
			}	
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider decides between insert and update. Its result is ignored here.
				currentProvider.WorkflowProvider.Save(tm, entity);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit(); // if conditions are met, tm is commited here
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			// The passed instance is returned even if the save failed and the exception was
			// swallowed, so a non-null result is not proof of success.
			return entity;
		}
		#endregion

		#region Save - SaveDeep, TransactionManager
		/// <summary>
		/// Creates new MeltaRex.NetTiers.Entities.Workflow object or updates an existing MeltaRex.NetTiers.Entities.Workflow object
		/// using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns entity if successful. Otherwise, returns null.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<Workflow> Save(TList<Workflow> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction; // if a transaction has been opened, no_tran=false and automaticcommit=false, else true.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider decides insert or update for each item. All items share one
				// transaction, so a failure rolls back the batch.
				currentProvider.WorkflowProvider.Save(tm, entityCollection);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			
			return entityCollection;
		}
		#endregion
	
		#endregion Save, Generic
		#endregion
		
		#region Delete
	
		#region Delete - Delete, TransactionManager
		/// <summary>
		/// Deletes a MeltaRex.NetTiers.Entities.Workflow object from the DB using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(Workflow entity)
		{
		
			SecurityContext.IsAuthorized("Delete");
			
			// An entity must pass validation even to be deleted, so an entity with invalid fields
			// cannot be removed through this overload.
			if (!entity.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool returnResult = false;
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// returnResult is false when the provider reports nothing deleted or a failure was
				// swallowed.
				returnResult = currentProvider.WorkflowProvider.Delete(tm, entity);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}

		/// <summary>
		/// Deletes a MeltaRex.NetTiers.Entities.Workflow object from the DB using a <c>TransactionManager</c> object.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<Workflow> Delete(TList<Workflow> entityCollection)
		{

			SecurityContext.IsAuthorized("Delete");
			
            if (!entityCollection.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// All deletions share one transaction. The provider's result is ignored and the
				// input collection is returned.
				currentProvider.WorkflowProvider.Delete(tm, entityCollection);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return entityCollection;
		}
		#endregion
	
		#region Delete By Methods
		
		/// <summary>
		/// 	Deletes rows from the datasource based on a <c>MeltaRex.NetTiers.Entities.WorkflowKey</c>.
		/// </summary>
		/// <param name="key">Key of type <c>MeltaRex.NetTiers.Entities.WorkflowKey</c></param>
		/// <returns>Returns true if operation is successful.</returns>  
		public bool Delete(MeltaRex.NetTiers.Entities.WorkflowKey key)
		{
			// Only the key's WorkflowId is used. A null key throws before authorization.
			return Delete(key.WorkflowId);
		}
		
		/// <summary>
		/// 	Deletes rows from the datasource.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>  
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _workflowId)
		{ 
			SecurityContext.IsAuthorized("Delete");
			bool returnResult = false;
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				// This overload calls ValidateOrCreateTransaction with no arguments, unlike the
				// entity overload, and needs no valid entity, only the id.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Deleting an id with no row gives false rather than an exception, if the provider
				// reports it that way.
				returnResult = currentProvider.WorkflowProvider.Delete(tm, _workflowId);
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}
		#endregion
	
		#endregion

		#region Custom Methods
		
		#region DeepLoad By Methods 
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the <c>MeltaRex.NetTiers.Entities.WorkflowKey</c> key.
		/// </summary>
		/// <returns>An instance of the Entity class.</returns>  
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.Workflow DeepLoadByWorkflowId(System.Int16 _workflowId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByWorkflowId");
			
			bool previousHasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByWorkflowId runs its own authorization and transaction handling, so the caller
			// needs both the DeepLoadByWorkflowId and the GetByWorkflowId permission.
			MeltaRex.NetTiers.Entities.Workflow entity = GetByWorkflowId(_workflowId);
			// Null is possible when no row matches or a read failure was swallowed. In that case
			// the deep load is skipped and null is returned.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
	
		#endregion
		
		#region DeepLoad Methods
				
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.Workflow"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Workflow entity)
		{
			// Defaults: deep false, IncludeChildren, and no child types given.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.Workflow"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Workflow entity, bool deep)
		{
			// Same defaults as the single-argument overload, but the caller chooses the deep flag.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.Workflow"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Workflow entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The entity is filled in place, so callers see the loaded children on the instance
			// they passed in.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// childTypes go to the provider as given. An empty array is what the shorter
				// overloads pass.
				currentProvider.WorkflowProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
			}			
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="TList"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Workflow> entityCollection)
		{
			// Same defaults as the single-entity DeepLoad, applied to every item in the
			// collection.
			DeepLoad(entityCollection,  false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="TList"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Workflow> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="TList"/> object to load.</param>
		/// <remarks>
		/// Use this method with caution as it (<see cref="DeepLoadType.IncludeChildren"/>) 
		/// is capable of consuming a large amount of resources if the object contains a lot of 
		/// children. This can cause cascading loads that could load your entire database into 
		/// memory possibly resulting in slow performance and/or Out of Memory exceptions.
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Workflow> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// One transaction covers the load of the whole collection. A failure rolls it back
				// and leaves already filled items partly loaded.
				currentProvider.WorkflowProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
			}			
		}
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save <see cref="TList{Category}"/> All level.
		/// </summary>
		/// <remarks>
		/// <para>	
		///	Using this method, will result in one of 2 scenarios occurring. 
		/// When attempting to Insert, all child objects in the hierarchy will be also be inserted.
		/// When attempting to Update, all child objects in the hierarchy will also be updated.
		/// </para>
		/// <para>
		/// Now, for each child collection if DeepSaveType.IncludeChildren is passed in - when you 
		/// update the parent object, all the children in the collection will be also inserted/updated 
		/// or deleted accordingly based on wether they have been marked for deletion (<see cref="EntityBase.MarkToDelete"/>), 
		/// produce a new instance (<see cref="EntityBase.IsNew"/>) or modified (<see cref="EntityBase.IsDirty"/>). If 
		/// you do not wish to delete the children, you may set <see cref="EntityBase.SuppressEntityEvents"/> to
		/// true before saving.
		/// </para>
		/// </remarks>
		/// <param name="entity">The <c>Workflow</c> instance to save.</param>
		/// <returns>Returns true if successful false, if not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.Workflow entity)
		{
			// IncludeChildren with no child types given. The provider's handling of an empty list
			// decides which children are saved.
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// Deep Saves the <c>MeltaRex.NetTiers.Entities.Workflow</c> object with criteria based on a <c>Types</c> N Level Deep.
		/// <para>Using this method, all child objects specified in types are saved as well.</para>
		/// <para>When attempting to Update, all child objects specified in the types
		/// are updated with the exception of those marked for deletion since they will
		/// be deleted instead.</para>
		/// <para>Now, for each child collection if <c>DeepSaveType.IncludeChildren</c> is passed in - when you update the
		/// parent object, all the children in the collection will be also inserted/updated
		/// or deleted accordingly based on wether they have been marked for deletion (<c>IEntity.MarkToDelete</c>),
		/// produce a new instance (<c>IEntity.IsNew</c>) or modified (<c>IEntity.IsDirty</c>). If you do
		/// not wish to delete the children, you may set <c>IEntity.SuppressEntityEvents</c> to
		/// true before saving.</para>
		/// </summary>
		/// <param name="entity">The <c>Workflow</c> instance to save.</param>
		/// <returns>Returns true if successful false, if not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.Workflow entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, the exception here carries no error text.
			if (!entity.IsValid)
			{
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnResult = false;
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				// A nested call still joins the outer transaction, and commit is again left to the
				// outer owner.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// Parent and children are written in one transaction, so a failure in any child
				// rolls back the parent as well, when this call owns the transaction.
				returnResult = currentProvider.WorkflowProvider.DeepSave( tm, entity, deepSaveType, childTypes );
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}
		
		/// <summary>
		/// Deep Save <see cref="TList{Category}"/> All level.
		/// </summary>
		/// <remarks>
		/// <para>	
		///	Using this method, will result in one of 2 scenarios occurring. 
		/// When attempting to Insert, all child objects in the hierarchy will be also be inserted.
		/// When attempting to Update, all child objects in the hierarchy will also be updated.
		/// </para>
		/// <para>
		/// Now, for each child collection if DeepSaveType.IncludeChildren is passed in - when you 
		/// update the parent object, all the children in the collection will be also inserted/updated 
		/// or deleted accordingly based on wether they have been marked for deletion (<see cref="EntityBase.MarkToDelete"/>), 
		/// produce a new instance (<see cref="EntityBase.IsNew"/>) or modified (<see cref="EntityBase.IsDirty"/>). If 
		/// you do not wish to delete the children, you may set <see cref="EntityBase.SuppressEntityEvents"/> to
		/// true before saving.
		/// </para>
		/// </remarks>
		/// <param name="entityCollection">The collection of <c>Workflow</c> instances to save.</param>
		/// <returns>Returns true if successful false, if not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Workflow> entityCollection)
		{
			// Defaults to IncludeChildren with no child types given, like the single-entity
			// overload.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// Deep Saves the <c>MeltaRex.NetTiers.Entities.Workflow</c> object with criteria based on a <c>Types</c> N Level Deep.
		/// <para>Using this method, all child objects specified in types are saved as well.</para>
		/// <para>When attempting to Update, all child objects specified in the types
		/// are updated with the exception of those marked for deletion since they will
		/// be deleted instead.</para>
		/// <para>Now, for each child collection if <c>DeepSaveType.IncludeChildren</c> is passed in - when you update the
		/// parent object, all the children in the collection will be also inserted/updated
		/// or deleted accordingly based on wether they have been marked for deletion (<c>IEntity.MarkToDelete</c>),
		/// produce a new instance (<c>IEntity.IsNew</c>) or modified (<c>IEntity.IsDirty</c>). If you do
		/// not wish to delete the children, you may set <c>IEntity.SuppressEntityEvents</c> to
		/// true before saving.</para>
		/// </summary>
		/// <param name="entityCollection">The collection of <c>Workflow</c> instances to save.</param>
		/// <returns>Returns true if successful false, if not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Workflow> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// One invalid item rejects the whole collection before anything is saved.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool returnResult = false;
			bool previousHasTransaction = false; // keeps track of whether the current thread already has a tm (in the case of a reentrant call).
			TransactionManager tm = null;
			NetTiersProvider currentProvider = null;
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// returnResult is the provider's single result for the whole collection. It stays
				// false if a failure is swallowed.
				returnResult = currentProvider.WorkflowProvider.DeepSave( tm, entityCollection, deepSaveType, childTypes );
				if (!previousHasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
					throw;
				
			}
			return returnResult;
		}
		#endregion
		#endregion

		#region Custom Fields
		/// <summary>
		/// Static, so the roles added through SecurityContext apply to every instance of this
		/// service in the process.
		/// </summary>
		static SecurityContext<Workflow> securityContext = new SecurityContext<Workflow>();

		/// <summary>
		/// Name of the Enterprise Library exception policy passed to HandleException. It must match
		/// a policy in configuration.
		/// </summary>
		static readonly string LayerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods. Because it is false, they work
		/// inside a transaction rather than without one.
		/// </summary>
		static readonly bool noTranByDefault = false;

		#endregion
	}
}
