using System; 
using System.Data;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

	
namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// The base implementation for the <see cref="SecurityRuleService"/> class.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SecurityRuleServiceBase : MeltaRex.NetTiers.Services.ServiceBase<SecurityRule, SecurityRuleKey>
	{
		/// <summary>
		/// One context is shared by every instance of this service, so authorization covers all
		/// callers of the class alike.
		/// </summary>
		private static SecurityContext<SecurityRule> securityContext = new SecurityContext<SecurityRule>();
		/// <summary>
		/// This policy name is passed to DomainUtil.HandleException in every catch block, so all
		/// operations of this service report errors through the same configured policy.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods; Delete by id and both DeepSave
		/// overloads call it without this argument instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;

	#region Query Methods
	
		/// <summary>
		/// 	Creates a new <see cref="SecurityRule"/> instance.
		/// </summary>
		/// <returns>A new <see cref="SecurityRule"/> instance.</returns>
		public static SecurityRule CreateSecurityRule(
		System.Nullable<System.Int32> _bitAccessMask, 		System.Byte _entityType, 		System.Nullable<System.Boolean> _hasAccess, 		System.Nullable<System.Byte> _priorityOrder, 		System.Nullable<System.Byte> _objectType, 		System.Nullable<System.Boolean> _active		)
		{
			// Only builds the object in memory; nothing is written until it is passed to Insert or
			// Save. EntityType is the only argument that cannot be null.
			SecurityRule entity = new SecurityRule();
						entity.BitAccessMask = _bitAccessMask;
			entity.EntityType = _entityType;
			entity.HasAccess = _hasAccess;
			entity.PriorityOrder = _priorityOrder;
			entity.ObjectType = _objectType;
			entity.Active = _active;
			return entity;
		}

		/// <summary>
        /// Gets the security context used to authorize the operations of this service.
        /// </summary>
		public static SecurityContext<SecurityRule> SecurityContext
		{
		    get
		    {
			    // Returns the shared static context, not a per-call copy.
			    return securityContext;
			}
		}
			
		/// <summary>
		///	Gets SecurityRule from  key.
		/// </summary>
		/// <param name="key">The unique identifier of the SecurityRule.</param>
		/// <returns>Returns the SecurityRule.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override SecurityRule Get(SecurityRuleKey key)
		{
			// The key must not be null, since its Id is read directly.
			return GetById(key.Id);
		}
			
		/// <summary>
		///	Returns SecurityRule from the datasource using the key if it is found.
		/// </summary>
		/// <returns>Returns a SecurityRule if found. Otherwise null.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual SecurityRule GetById(System.Int64 _id)
		{
			// Authorization is checked before any transaction or connection is touched.
			SecurityContext.IsAuthorized("GetById");

			SecurityRule entity = null;					
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
				
			try
			{
				// Joins the transaction already open on the current connection scope, or creates
				// one as the flag directs. Read methods only roll back and never commit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
						
				// Returns null when no row has this id.
				entity = currentProvider.SecurityRuleProvider.GetById(transactionManager, _id);
											
			
 				return entity;				
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					// Rollback runs before the exception policy, so nothing written in the shared
					// transaction survives, even if the policy swallows the error.
					transactionManager.Rollback();
				}
				
				// A true result means the policy wants the exception rethrown; otherwise it is
				// swallowed and the method falls through to return null.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}			
			
			// Reached only when the exception policy swallowed an error, so callers cannot tell a
			// failure from a missing row.
			return null;
		}
		
		/// <summary>
		///	Returns SecurityRule from the datasource using the key if it is found.
		/// </summary>
		/// <returns>Returns a SecurityRule if found. Otherwise null.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual SecurityRule GetById(System.Int64 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");

			// An out parameter must be assigned on every path; -1 is left when the provider throws
			// and the policy swallows the error.
			totalCount = -1;
			SecurityRule entity = null;					
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
						
				entity = currentProvider.SecurityRuleProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
											
			
 				return entity;				
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}			
			
			return null;
		}
		
		/// <summary>
		///	Gets data from the datasource.
		/// </summary>
		/// <returns>Returns a TList&lt;SecurityRule&gt;</returns>
		public override TList<SecurityRule> GetAll()
		{             
		    // The same "GetAll" operation name guards both the full and the paged overload.
		    SecurityContext.IsAuthorized("GetAll");
		    TList<SecurityRule> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
						
				entityList = currentProvider.SecurityRuleProvider.GetAll(transactionManager);
				
				return entityList;
					
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}			
			
			return null;
		}
		
		/// <summary>
		///	Gets data from the datasource.
		/// </summary>
		/// <returns>Returns a TList&lt;SecurityRule&gt;</returns>
		public virtual TList<SecurityRule> GetAll(int start, int pageLength, out int totalCount)
		{             
		    SecurityContext.IsAuthorized("GetAll");
		    
			// Stays -1 if the provider call fails and the error is swallowed, which tells it apart
			// from a real count of 0.
			totalCount = -1;
			TList<SecurityRule> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
						
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
						
				entityList = currentProvider.SecurityRuleProvider.GetAll(transactionManager, start, pageLength, out totalCount);
												
				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}

		
		/// <summary>
		/// 	Gets a page of rows from the DataSource as a <see cref="TList&lt;SecurityRule&gt;"/>.
		/// </summary>
		/// <param name="totalCount">Total number of rows in the DataSource.</param>
		/// <returns>Returns a <see cref="TList&lt;SecurityRule&gt;"/> instance.</returns>		
		public virtual TList<SecurityRule> GetPaged(out int totalCount)
		{
			// A start of 0 with int.MaxValue rows reads the whole table as a single page, with no
			// filter and no ordering.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource as a <see cref="TList&lt;SecurityRule&gt;"/>.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows in the DataSource.</param>
		/// <returns>Returns a <see cref="TList&lt;SecurityRule&gt;"/> instance.</returns>		
		public virtual TList<SecurityRule> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order-by clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource as a <see cref="TList&lt;SecurityRule&gt;"/>.
		/// </summary>
		/// <param name="whereClause">Creates the where clause to do the query.</param>
		/// <returns>Returns a <see cref="TList&lt;SecurityRule&gt;"/> instance.</returns>
		public override TList<SecurityRule> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			// Left as -1 when the query fails and the policy swallows the exception.
			totalCount = -1;
			TList<SecurityRule> entityList = null;			
	
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
					
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				// get the paged data
				entityList = currentProvider.SecurityRuleProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}
		
		/// <summary>
		/// 	Gets total row count.
		/// </summary>
		/// <param name="whereClause">Creates the where clause to do the query.</param>
		/// <returns>Returns the int.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches the matching rows only to get the count; the list itself is discarded. For
			// example, a filter matching 500 rows loads all 500 to return 500.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// Returns the same value that the out parameter receives.
			return totalCount;
		}

		/// <summary>
		///	Finds a list of SecurityRule objects using a WHERE clause.
		/// </summary>
		/// <remarks>Use FilterParameters instead of this.</remarks>
		/// <param name="whereClause">The WHERE clause that is used to select data.</param>
		/// <returns>Returns a TList of SecurityRule objects.</returns>
		public virtual TList<SecurityRule> Find(string whereClause)
		{
			// The where clause is passed to the provider as given, with no checking here.
			SecurityContext.IsAuthorized("Find");
			TList<SecurityRule> entityList = null;			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
				
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				entityList = currentProvider.SecurityRuleProvider.Find(transactionManager, whereClause);
				
				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}
		
		/// <summary>
		///	Finds a list of SecurityRule objects using a WHERE clause.
		/// </summary>
		/// <remarks>Use FilterParameters instead of this.</remarks>
		/// <param name="whereClause">The WHERE clause that is used to select data.</param>
		/// <returns>Returns a TList of SecurityRule objects.</returns>
		public override TList<SecurityRule> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Left as -1 if the search fails and the error is swallowed.
			totalCount = -1;
			TList<SecurityRule> entityList = null;			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
					
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				entityList = currentProvider.SecurityRuleProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}
		
		/// <summary>
		/// Finds a list of SecurityRule objects using Search Filter parameters.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> objects.</param>
		/// <returns>Returns a TList of SecurityRule objects.</returns>
		public virtual TList<SecurityRule> Find(IFilterParameterCollection parameters)
		{
            // The cast picks the string overload, so a null order means the provider's default
            // order.
            return Find(parameters, (string) null);
		}

		public virtual TList<SecurityRule> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null; ToString is called before the authorization check
			// runs.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Finds a list of SecurityRule objects using Search Filter parameters.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> objects.</param> 
		/// <param name="orderBy">A command-separated list of column names to sort by.</param>
		/// <returns>Returns a TList of SecurityRule objects.</returns>
		public virtual TList<SecurityRule> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;	
	
			TList<SecurityRule> entityList = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				// Filter parameters go to the provider as a collection rather than a raw where
				// clause.
				entityList = currentProvider.SecurityRuleProvider.Find(transactionManager, parameters, orderBy);
																
				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}
		
		public virtual TList<SecurityRule> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; it is turned into an order-by string before anything
			// else runs.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Finds a list of SecurityRule objects using Search Filter parameters.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> objects.</param> 
		/// <param name="orderBy">A command-separated list of column names to sort by.</param>
		/// <returns>Returns a TList of SecurityRule objects.</returns>
		public virtual TList<SecurityRule> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Left as -1 when the search fails and the policy swallows the exception.
			count = -1;
			TransactionManager transactionManager = null;	
	
			TList<SecurityRule> entityList = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				entityList = currentProvider.SecurityRuleProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
						
				return entityList;
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			return null;
		}
		
		#endregion Query Methods
		
		#region Insert Methods
		
		
		/// <summary>
		///	Inserts a SecurityRule object.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(SecurityRule entity)
		{
			// Authorization comes first, so an unauthorized caller gets no validation feedback
			// about the entity.
			SecurityContext.IsAuthorized("Insert");
			// Validation happens before a transaction is opened, so an invalid entity never
			// reaches the database.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
            
			bool returnValue = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				// Read before ValidateOrCreateTransaction so the method knows whether it started
				// the transaction. Only a transaction created here is committed here; an outer
				// transaction is left for its owner to commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = currentProvider.SecurityRuleProvider.Insert(transactionManager, entity);
						
			    // Skipped inside a caller's transaction, so the insert stays pending until that
			    // caller commits.
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			// False both when the provider reports failure and when an exception was swallowed by
			// the policy.
			return returnValue;
		}
		
		/// <summary>
		///	Inserts a SecurityRule object.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<SecurityRule> Insert(TList<SecurityRule> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// One invalid item rejects the whole batch, and the message combines the errors of
			// every item.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<SecurityRule>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// Every item shares one transaction, so a failure rolls back the items already
				// inserted here.
				currentProvider.SecurityRuleProvider.Insert(transactionManager, entityCollection);				
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned even when an exception was swallowed, so a returned
			// list does not prove the items were stored.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates a SecurityRule object.
		/// </summary>
		/// <returns>Returns true if operation suceeded otherwise, false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(SecurityRule entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Invalid entities are rejected before any transaction is opened.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
            
			bool returnValue = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				// Captured before the transaction is joined or created, so the commit below
				// happens only for a transaction this call started.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = currentProvider.SecurityRuleProvider.Update(transactionManager, entity);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			// False when the provider reports no update or when the policy swallowed an error.
			return returnValue;
		}
		
		/// <summary>
		///	Updates a collection of SecurityRule objects.
		/// </summary>
		/// <returns>Returns the updated collection.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<SecurityRule> Update(TList<SecurityRule> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// The whole batch is refused if any item is invalid.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<SecurityRule>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.SecurityRuleProvider.Update(transactionManager, entityCollection);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// Returned whether or not an exception was swallowed; the items' state is whatever the
			// provider left.
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods
		
		/// <summary>
		///	Saves a SecurityRule object.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override SecurityRule Save(SecurityRule entity)
		{
			// Save leaves to the provider whether the entity is inserted or updated.
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				// Taken before ValidateOrCreateTransaction so only a transaction started by this
				// call is committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.SecurityRuleProvider.Save(transactionManager, entity);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			// The same instance that was passed in is returned, as modified by the provider.
			return entity;
		}
		
		/// <summary>
		///	Saves a SecurityRule object.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<SecurityRule> Save(TList<SecurityRule> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// A single invalid item stops the entire save.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<SecurityRule>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.SecurityRuleProvider.Save(transactionManager, entityCollection);
				
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			} 
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			// Returned even after a swallowed failure, in which case the rollback has already
			// undone the shared transaction.
			return entityCollection;
		}
        #endregion

        #region Delete Methods
	
		#region DeleteBy Methods
		
		/// <summary>
		///	Deletes a SecurityRule object.
		/// </summary>
		/// <param name="entity">The <see cref="SecurityRule"/> object to delete.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(SecurityRule entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// An entity that fails validation cannot be deleted through this overload; delete by
			// id skips the check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
            
			bool returnValue = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				// Captured first so that a caller's outer transaction is not committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = currentProvider.SecurityRuleProvider.Delete(transactionManager, entity);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			// False when nothing was deleted or when the exception policy swallowed an error.
			return returnValue;
		}
		
		/// <summary>
		///	Deletes a SecurityRule object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="SecurityRule"/> objects to delete.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<SecurityRule> Delete(TList<SecurityRule> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// Any invalid item blocks deletion of the whole collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<SecurityRule>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.SecurityRuleProvider.Delete(transactionManager, entityCollection);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			// The input collection is returned regardless of outcome.
			return entityCollection;	
		}
		
		/// <summary>
		///	Deletes a SecurityRule object.
		/// </summary>
		public bool Delete(SecurityRuleKey key)
		{
			// The key must not be null.
			return Delete(key.Id);
		}
		
		/// <summary>
		///	Deletes records from the datasource by Id.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true or false depending on the success of the operation.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int64 _id)
		{
			// Deleting by id performs no entity validation, unlike Delete(entity).
			SecurityContext.IsAuthorized("Delete");
			bool returnValue = false;	
						
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
		
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				// Called without the noTranByDefault argument, unlike the reads and the entity
				// overloads.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				returnValue = currentProvider.SecurityRuleProvider.Delete(transactionManager, _id);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			// False when no row matched the id or when an error was swallowed.
			return returnValue;	
		}
		
		#endregion DeleteBy Methods

                
		#endregion

		#region DeepLoad Methods

        /// <summary>
        /// 	Deep Loads the <see cref="SecurityRule"/> object.
        /// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual SecurityRule DeepLoadById(System.Int64 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{			
			// GetById below runs its own "GetById" check as well, so the caller needs both
			// permissions.
			SecurityContext.IsAuthorized("DeepLoadById");
			
			// If it was called inside a transaction, it's OK!
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
			// First load the main SecurityRule object
			SecurityRule objSecurityRule = GetById(_id); 
			
			// Without braces only the DeepLoad call is guarded; a missing row returns null with no
			// child loading.
			if (objSecurityRule != null)
			// Load Child objects
			DeepLoad(objSecurityRule, deep, deepLoadType, childTypes);
			return objSecurityRule;
		}
	
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> object.
		/// </summary>        
		/// <param name="entity">The <see cref="SecurityRule"/> object to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityRule entity)
		{
			// Loads only first-level children of every type, since deep is false and the type list
			// is empty.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="SecurityRule"/> object to load.</param>
		/// <param name="deep">Whether to load the whole object graph or just the first-level child objects.</param>    
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityRule entity, bool deep)
		{
			// An empty type list together with IncludeChildren means children of every type are
			// loaded.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="SecurityRule"/> object to load.</param>
		/// <param name="deep">Whether to load the whole object graph or just the first-level child objects.</param>    
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityRule entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Loading has no commit step; a failure rolls back and then goes through the shared
			// policy.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
					
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				// The entity must already be loaded; the provider fills its child properties in
				// place.
				currentProvider.SecurityRuleProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
		}
		#endregion
		
		#region DeepLoad Property Collection Methods
	
	
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> objects.
		/// </summary>        
		/// <param name="entityCollection">The <see cref="SecurityRule"/> objects to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<SecurityRule> entityCollection)
		{
			// Defaults to first-level children of every type for each item.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}
	
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="SecurityRule"/> objects to load.</param>
		/// <param name="deep">Whether to load the whole object graph or just the first-level child objects.</param>    
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<SecurityRule> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityRule"/> objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="SecurityRule"/> objects to load.</param>
		/// <param name="deep">Whether to load the whole object graph or just the first-level child objects.</param>    
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SecurityRule> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// One authorization check covers the whole collection, not each item.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
					
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// get from connection scope
				currentProvider = ConnectionScope.Current.DataProvider;
				
				// Every item is loaded within the same transaction.
				currentProvider.SecurityRuleProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// 	Saves a <see cref="SecurityRule"/> instance and all of the object graph down the tree.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(SecurityRule entity)
		{
			// Saves children of every type, because the type list is empty.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Saves a <see cref="SecurityRule"/> instance and all of the object graph down the tree.
        ///     You can specify which lazy loaded properties to deep save.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(SecurityRule entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Authorization is checked before validation, as in the other write methods.
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
			{
				// Unlike Save and Update, no error text is attached to this exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				// Captured before the transaction is created so that only a transaction started
				// here is committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				// Uses the no-argument ValidateOrCreateTransaction, unlike Save and Update.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The entity and its children are written in one transaction, so a failure undoes
				// the whole graph.
				success = currentProvider.SecurityRuleProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
			
			// False when the provider reports failure or an error was swallowed.
			return success;
		}

		/// <summary>
		/// 	Saves a <see cref="SecurityRule"/> instance and all of the object graph down the tree.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<SecurityRule> entityCollection)
		{
			// Saves children of every type for each item.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Saves a <see cref="SecurityRule"/> instance and all of the object graph down the tree.
        ///     You can specify which lazy loaded properties to deep save.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<SecurityRule> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
			{
				// A single invalid item rejects the batch, and no per-item errors are attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
				
			try
			{
				// Read first so that a caller's transaction is neither committed nor ended here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// get from connection scope
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The whole collection with its child graphs is saved in one transaction.
				success = currentProvider.SecurityRuleProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
						
			    if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// rollback transaction
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;				
			}
	
			// False after a provider failure or a swallowed exception.
			return success;
		}

		#endregion
		
		#region Custom Methods
		
		#endregion Custom Methods
	}
}
