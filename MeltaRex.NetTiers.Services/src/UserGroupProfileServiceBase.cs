using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	MeltaRex.NetTiers.Services.UserGroupProfileServiceBase class provides the base implementation of the <see cref="UserGroupProfileService"/> class.
	/// This implementation uses <see cref="MeltaRex.NetTiers.Entities.UserGroupProfile"/> as the primary DTO object you should work with.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class UserGroupProfileServiceBase : ServiceBase<UserGroupProfile, UserGroupProfileKey>
	{
		#region Constructors

		/// <summary>
		/// Creates a new service instance.
		/// </summary>		
		public UserGroupProfileServiceBase()
		: base()
		{
		}
		
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Creates a new <see cref="UserGroupProfile"/> instance and sets default values.
		/// </summary>
		/// <param name="_groupId">Group primary key.</param>
		/// <param name="_groupProfileXmlText">Xml text representing the admin module permissions.</param>
		/// <param name="_groupUiConfigFile">User Ui configuration file.</param>	
		/// <returns>A new <see cref="UserGroupProfile"/> instance.</returns>		
		public static UserGroupProfile CreateUserGroupProfile(Int16 _groupId, System.String _groupProfileXmlText, System.Byte[] _groupUiConfigFile)
		{
    		// This only builds an object in memory. Nothing is persisted and no authorization is
    		// checked until the entity is passed to Insert or Save.
    		UserGroupProfile entity = new UserGroupProfile();
    		entity.GroupId = _groupId;
    		entity.GroupProfileXmlText = _groupProfileXmlText;
    		entity.GroupUiConfigFile = _groupUiConfigFile;
    		return entity;
		}
		#endregion Methods
	
		#region Properties
	/// <summary>
	/// Gets a <see cref="MeltaRex.NetTiers.Services.SecurityContext&lt;MeltaRex.NetTiers.Entities.UserGroupProfile&gt;"/> instance that defines the current security context.
	/// </summary>
	public static SecurityContext<UserGroupProfile> SecurityContext
	{
		// The static field is returned as is, so every instance and every caller share this one
		// context.
		get { return securityContext; }
	}
	#endregion Properties

			///<summary>
    /// Creates a new <see cref="UserGroupProfile"/> instance.
    ///</summary>
    ///<param name="key">A <see cref="UserGroupProfileKey"/> key.</param>
    ///<returns>A <see cref="UserGroupProfile"/> instance object.</returns>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public override UserGroupProfile Get(UserGroupProfileKey key)
    {
        // key must be non-null, because GroupId is read from it before the call reaches the
        // authorization check in GetByGroupId.
        return GetByGroupId(key.GroupId);
    }

    		/// <summary>
		/// Gets a <see cref="UserGroupProfile"/> instance from the persistence by a 'GetBy' query
		/// specified by the _groupId parameter. 
		/// </summary>
		/// <param name="_groupId">Group primary key.</param>		
		/// <returns>An instance that matches the specified key if it is found.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual UserGroupProfile GetByGroupId(Int16 _groupId)		
		{
			SecurityContext.IsAuthorized("GetByGroupId");			
    		
			UserGroupProfile entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			// Reads use the same scope as writes, so a fetch made inside a caller's
    			// transaction sees that transaction's uncommitted changes.
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
								
				entity = dataRepository.UserGroupProfileProvider.GetByGroupId(transactionManager, _groupId);
                
				return entity;
			}
			catch(Exception ex)
			{
    			// Reads roll back too. A failed query inside a caller's transaction closes that
    			// transaction, and any earlier writes in it are undone.
    			if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
    		
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is reached only when the exception policy chose not to rethrow. A swallowed
			// failure then looks the same as a missing row: both return null.
			return null;
		}
		
		/// <summary>
		/// Gets a <see cref="UserGroupProfile"/> instance from the persistence by a 'GetBy' query
		/// specified by the _groupId parameter.  An out parameter that has the total number of rows of the query is also set.
		/// </summary>
		/// <param name="_groupId">Group primary key.</param>		
		/// <param name="start">The row number at which to start reading the 'resultset', numbering beginning at zero.</param>
		/// <param name="pageLength">Number of rows to return in the 'resultset'.</param>
		/// <param name="totalCount">(output) The total number of rows that matched the query.</param>
		/// <returns>An instance that matches the specified query and paging criterias.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual UserGroupProfile GetByGroupId(Int16 _groupId, int start, int pageLength, out int totalCount)		
		{
			SecurityContext.IsAuthorized("GetByGroupId");			
    		// totalCount is assigned before the try because an out parameter must be set on every
    		// path. If the exception policy swallows a failure, the caller gets null with -1,
    		// which no real row count can be.
    		totalCount = -1;
			UserGroupProfile entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
								
				entity = dataRepository.UserGroupProfileProvider.GetByGroupId(transactionManager, _groupId, start, pageLength, out totalCount);
                
				return entity;
			}
			catch(Exception ex)
			{
    			if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
    		
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return null;
		}
		

		#region Get By Index Methods


		#endregion
		
		#region Deep Load By Index Methods


		#endregion

		#region GetAll


        ///<summary>
        /// Gets a collection of all <see cref="UserGroupProfile"/> objects stored in the persistence.
        ///</summary>
        ///<returns>A collection of all <see cref="UserGroupProfile"/> objects.</returns>
		public override TList<UserGroupProfile> GetAll()
        {
            SecurityContext.IsAuthorized("GetAll");		
		
			TList<UserGroupProfile> values = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			
			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				values = dataRepository.UserGroupProfileProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		
			// values stays null if the policy swallowed an exception. An empty table, by contrast,
			// comes back as whatever list the provider returns.
			return values;
        }
    
    	/// <summary>
    	/// Gets a collection of <see cref="UserGroupProfile"/> objects stored in the persistence for the specified pagination parameters.
    	/// </summary>
    	/// <param name="start">The row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out. Number of total rows in the table.</param>
    	/// <returns>A collection of <see cref="UserGroupProfile"/> objects.</returns>
        public virtual TList<UserGroupProfile> GetAll(int start, int pageLength, out int totalCount)
		{
    		SecurityContext.IsAuthorized("GetAll");
    		// This is set to -1 before the try so the out value is defined even when a swallowed
    		// exception skips the provider call.
    		totalCount = -1;
			TList<UserGroupProfile> values = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				values = dataRepository.UserGroupProfileProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return values;						
		}
		
		#endregion GetAll

		#region GetPaged

		/// <summary>
		/// Gets a collection of <see cref="UserGroupProfile"/> objects stored in the persistence for the specified pagination parameters.
        /// </summary>
        /// <param name="totalCount">Out. Number of total rows in the table.</param>
		/// <returns>A collection of <see cref="UserGroupProfile"/> objects.</returns>
		public virtual TList<UserGroupProfile> GetPaged(out int totalCount)
		{		
			// int.MaxValue as the page length with start 0 asks for every row in one page. For
			// example, 40 rows come back as a single list and totalCount is 40.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

        /// <summary>
		/// Gets a collection of <see cref="UserGroupProfile"/> objects stored in the persistence for the specified pagination parameters.
    	/// </summary>
    	/// <param name="start">The row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out. Number of total rows in the table.</param>
		/// <returns>A collection of <see cref="UserGroupProfile"/> objects.</returns>
		public virtual TList<UserGroupProfile> GetPaged(int start, int pageLength, out int totalCount)
		{		
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of <see cref="UserGroupProfile"/> objects stored in the persistence for the specified pagination parameters.
		/// </summary>
		/// <param name="whereClause">Specifies the condition to apply.</param>
		/// <param name="orderBy">Specifies the ordering params to use.</param>
    	/// <param name="start">The row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out. Number of total rows in the table.</param>
		/// <returns>A collection of <see cref="UserGroupProfile"/> objects.</returns>
		public override TList<UserGroupProfile> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)		
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Assigned up front so a swallowed failure reports -1 rather than a stale or
			// uninitialised count.
			totalCount = -1;	
						
			TList<UserGroupProfile> values = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				values = dataRepository.UserGroupProfileProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return values;
		}
		
		/// <summary>
		/// Gets the total number of items in the persitance.
		/// </summary>
		/// <param name="whereClause">Specifies the condition to apply.</param>
        /// <param name="totalCount">Out. Number of total rows in the table.</param>
		/// <returns>The total number of matching rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
        {
    		// Only the out count matters here. The page itself is thrown away, yet with
    		// int.MaxValue as the page length every matching row is still fetched.
    		GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// If the exception policy swallowed a failure, this returns -1, the value GetPaged
			// assigns before its try.
			return totalCount;
		}

		#endregion GetPaged
		
		#region Find Methods

		/// <summary>
		/// Finds the <see cref="UserGroupProfile"/> instances from the persistence
		/// that matches the specified 'Find' query.
		/// </summary>
        /// <param name="whereClause">Specifies the condition to apply.</param>
		/// <returns>An <see cref = "TList&lt;UserGroupProfile&gt;"/> instance.</returns>
		public virtual TList<UserGroupProfile> Find(string whereClause)
		{		
			SecurityContext.IsAuthorized("Find");

            TList<UserGroupProfile> rows = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;

				rows = dataRepository.UserGroupProfileProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return rows;
		}

		/// <summary>
		/// Finds the one or more <see cref="UserGroupProfile"/> instances from the persistence that
		/// matches the specified 'Find' query.
		/// </summary>
        /// <param name="whereClause">Specifies the condition to apply.</param>
        /// <param name="start">The row number at which to start reading the 'resultset', numbering beginning at zero.</param>
		/// <param name="pageLength">Number of rows to return in the 'resultset'.</param>
        /// <param name="totalCount">(output) The total number of rows that matched the query.</param>
		/// <returns>An instance that matches the specified query.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override TList<UserGroupProfile> Find(string whereClause, int start, int pageLength, out int totalCount)		
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
            TList<UserGroupProfile> rows = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				rows = dataRepository.UserGroupProfileProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return rows;
		}


        /// <summary>
		/// Finds the <see cref="UserGroupProfile"/> instances from the persistence
		/// that matches the specified 'Find' query and parameter collection.
		/// </summary>
        /// <param name="parameters">specifies a collection of parameters.</param>
		/// <returns>An <see cref = "TList&lt;UserGroupProfile&gt;"/> instance.</returns>
		public virtual TList<UserGroupProfile> Find( IFilterParameterCollection parameters)
		{
            // The cast picks the string orderBy overload rather than the ISortColumnCollection
            // one. null then means no ordering is applied by this layer.
            return Find(parameters, (string)null);
		}

        /// <summary>
		/// Finds the <see cref="UserGroupProfile"/> instances from the persistence
		/// that matches the specified 'Find' query and parameter collection.
		/// </summary>
        /// <param name="parameters">specifies a collection of parameters.</param>
        /// <param name="sortColumns">a collection of columns to order the results by.</param>
		/// <returns>An <see cref = "TList&lt;UserGroupProfile&gt;"/> instance.</returns>
		public virtual TList<UserGroupProfile> Find( IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
            // sortColumns must be non-null. It is turned into an order-by string here, before
            // authorization and outside any try, so a null throws straight to the caller.
            return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds the <see cref="UserGroupProfile"/> instances from the persistence
		/// that matches the specified 'Find' query and parameter collection.
		/// </summary>
        /// <param name="parameters">specifies a collection of parameters.</param>
        /// <param name="orderBy">specifies the ordering options.</param>
		/// <returns>An <see cref = "TList&lt;UserGroupProfile&gt;"/> instance.</returns>
		public virtual TList<UserGroupProfile> Find( IFilterParameterCollection parameters, string orderBy)
		{		
			SecurityContext.IsAuthorized("Find");

            TList<UserGroupProfile> rows = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;

				rows = dataRepository.UserGroupProfileProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return rows;
		}

        /// <summary>
		/// Finds the one or more <see cref="UserGroupProfile"/> instances from the persistence that
		/// matches the specified 'Find' query and parameter collection.
		/// </summary>
        /// <param name="parameters">specifies a collection of parameters.</param>
        /// <param name="sortColumns">a collection of columns to order the results by.</param>
        /// <param name="start">The row number at which to start reading the 'resultset', numbering beginning at zero.</param>
		/// <param name="pageLength">Number of rows to return in the 'resultset'.</param>
        /// <param name="count">(output) The total number of rows that matched the query.</param>
		/// <returns>An instance that matches the specified query and parameter collection.</returns>
		public virtual TList<UserGroupProfile> Find( IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
            // sortColumns is converted before the delegated call, so a null collection fails here,
            // outside the exception policy.
            return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

        /// <summary>
		/// Finds the one or more <see cref="UserGroupProfile"/> instances from the persistence that
		/// matches the specified 'Find' query and parameter collection.
		/// </summary>
        /// <param name="parameters">specifies a collection of parameters.</param>
        /// <param name="orderBy">specifies the ordering elements to apply.</param>
        /// <param name="start">The row number at which to start reading the 'resultset', numbering beginning at zero.</param>
		/// <param name="pageLength">Number of rows to return in the 'resultset'.</param>
        /// <param name="count">(output) The total number of rows that matched the query.</param>
		/// <returns>An instance that matches the specified query and parameter collection.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<UserGroupProfile> Find( IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)		
		{
			SecurityContext.IsAuthorized("Find");
			// count is set to -1 before the try so it is defined even if the exception is
			// swallowed.
			count = -1;
            TList<UserGroupProfile> rows = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				rows = dataRepository.UserGroupProfileProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return rows;
		}

		#endregion Find Methods
		
		#region Insert Methods
	
		#region Insert 

		/// <summary>
        /// Inserts a <see cref="UserGroupProfile"/> object into the persistence.
		/// </summary>
        /// <param name="entity">The <see cref="UserGroupProfile"/> object to insert.</param>
		/// <returns>True if the insert succeeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(UserGroupProfile entity)
		{
			// Authorization comes first, so nothing is validated or touched in the data store
			// before the check runs.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened and sits outside the try. An
			// invalid entity throws EntityNotValidException directly, never goes through the
			// exception policy, and leaves the connection scope untouched.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{				
				// Read HasTransaction before ValidateOrCreateTransaction runs. If it were read
				// afterwards, the scope would already hold a transaction, the commit below would
				// be skipped, and a transaction opened here would never commit.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.UserGroupProfileProvider.Insert(transactionManager, entity);

				// Commit only when this call opened the transaction. When the caller already had
				// one, the caller owns it and commits or rolls back the whole unit itself.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
   					transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    // Roll back whatever transaction is open, even one the caller started. An outer
			    // unit of work sees its transaction closed after any failure in here.
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
    				
    			// If the policy says not to rethrow, the exception is swallowed and the method
    			// returns false, the value set before the try.
    			if ( DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
            return result;
		}
		
		/// <summary>
        /// Inserts the <see cref="UserGroupProfile"/> objects into the persistence.
		/// </summary>
        /// <param name="entityCollection">The <see cref="UserGroupProfile"/> objects to insert to the persistence.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<UserGroupProfile> Insert(TList<UserGroupProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked first. One invalid item rejects the batch before any
			// row is written, and the errors from every item are gathered into the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserGroupProfile>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				// Captured before ValidateOrCreateTransaction so that a transaction created by
				// this call can be told apart from the caller's.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.UserGroupProfileProvider.Insert(transactionManager, entityCollection);

				// The whole batch commits as one unit only when this call opened the transaction.
				// A failure part way through rolls back the rows already inserted in it.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance is returned, whatever the provider did to its items. On
			// a swallowed failure it is still returned, so the return value does not signal
			// success.
			return entityCollection;
		}
				
		#endregion

		#endregion Insert Methods

		#region Update Methods
		
		#region Update

		/// <summary>
        /// Updates an existing row in the persistence with the values of the supplied
        /// <see cref="UserGroupProfile"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> object to update.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(UserGroupProfile entity)
		{		
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
                        			
			try
			{
				// The order matters here: HasTransaction must be read before
				// ValidateOrCreateTransaction, or the commit below would never run for a
				// transaction created here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.UserGroupProfileProvider.Update(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
   					transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

		    // This stays false when the exception policy swallows a failure. Callers cannot tell
		    // that case from an update the provider reported as unsuccessful.
		    return result;
		}
		
		/// <summary>
        /// Updates an existing rows in the persistence with the values of the supplied <see cref="UserGroupProfile"/> objects.
		/// </summary>
		/// <param name="entityCollection">The <see cref="UserGroupProfile"/> objects to update.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<UserGroupProfile> Update(TList<UserGroupProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserGroupProfile>(entityCollection));
			}                  
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.UserGroupProfileProvider.Update(transactionManager, entityCollection);

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned as is, even after a swallowed failure.
			return entityCollection;
		}

		#endregion

		#region Save Methods

		/// <summary>
        /// Saves (Insert or Update) the specified <see cref="UserGroupProfile"/> instance
		/// and returns the saved object instance.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> instance to save.</param>
		/// <returns>The saved <see cref="UserGroupProfile"/> object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override UserGroupProfile Save(UserGroupProfile entity)
        {
			SecurityContext.IsAuthorized("Save");
			
			// The entity is validated before Save chooses between insert and update, so an invalid
			// entity is rejected either way.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
                        
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				dataRepository.UserGroupProfileProvider.Save(transactionManager, entity);

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
   					transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
    			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same instance passed in is returned. Any changes the provider made during the
			// save are visible on it, and it is returned even if a failure was swallowed.
			return entity;
        }
        
        /// <summary>
		/// Saves the <see cref="UserGroupProfile"/> objects into the persistence.
		/// </summary>
		/// <param name="entityCollection">The <see cref="UserGroupProfile"/> objects to save to the persistence.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<UserGroupProfile> Save(TList<UserGroupProfile> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// A single invalid item rejects the whole batch before any transaction is opened.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserGroupProfile>(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.UserGroupProfileProvider.Save(transactionManager, entityCollection);

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
    			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The caller's collection is returned unchanged as a reference. It is not a reloaded
			// copy.
			return entityCollection;
		}

		#endregion

		#endregion Update Methods

		#region Delete Methods

		#region Delete

        /// <summary>
        /// Deletes an existing row in the database with the supplied <see cref="UserGroupProfile"/> instance.
        /// </summary>
        /// <param name="entity">The <see cref="UserGroupProfile"/> instance to delete.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public override bool Delete(UserGroupProfile entity)
        {
			SecurityContext.IsAuthorized("Delete");
				
			// An entity must pass validation even to be deleted. An invalid one throws here
			// without reaching the data store.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			 			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				result = dataRepository.UserGroupProfileProvider.Delete(transactionManager, entity);

				// Commit only when this call opened the transaction. When a caller's transaction
				// was already in place, the delete stays pending until that caller commits.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
        }
        
        /// <summary>
        /// Deletes a collection of <see cref="UserGroupProfile"/> instances from the persistence.
		/// </summary>
		/// <param name="entityCollection">The <see cref="UserGroupProfile"/> objects to delete.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<UserGroupProfile> Delete(TList<UserGroupProfile> entityCollection)
        {
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item blocks the delete of the entire collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserGroupProfile>(entityCollection));
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.UserGroupProfileProvider.Delete(transactionManager, entityCollection);

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The collection passed in is returned whether or not the rows were removed.
			return entityCollection;
        }
        
        /// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes an existing row in the database table with the supplied UserGroupProfile instance.
		/// </remarks>	
		/// <param name="key">The <see cref="UserGroupProfileKey"/> to object to delete.</param>
		/// <returns>True if operation is sucessful else False.</returns>
        public bool Delete(UserGroupProfileKey key)
		{
			// key must be non-null. Only GroupId is used, so this takes the by-id path, which
			// skips the entity validation the entity overload does.
			return Delete(key.GroupId);
		}
		
		/// <summary>
		/// Deletes a row in the persistence by a 'Delete By' procedure or similar as specified by the _groupId parameter.
		/// </summary>
		/// <param name="_groupId">Group primary key.</param>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(Int16 _groupId)
		{
			// There is no validation here: only the id reaches the provider.
			SecurityContext.IsAuthorized("Delete");		
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			 
			try
			{
				// Read before the transaction is created, so the commit below runs only for a
				// transaction this call opened.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				result = dataRepository.UserGroupProfileProvider.Delete(transactionManager, _groupId);

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
    				transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false both when no row was deleted as reported by the provider and when a
			// failure was swallowed.
			return result;
		}		
			
		#endregion

		#endregion Delete Methods

		#region Custom Methods

		
		#region DeepLoad By Index Methods

		/// <summary>
		/// Gets a <see cref="UserGroupProfile"/> instance from the persistence by a 'GetBy' query
		/// specified by the _groupId parameter. Full list of navigable properties is loaded by this method.
		/// </summary>
		/// <param name="_groupId">Group primary key.</param>		
		/// <returns>An instance that matches the specified key if it is found.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual UserGroupProfile DeepLoadByGroupId(Int16 _groupId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Authorization runs under this name, and then GetByGroupId and DeepLoad each call
			// IsAuthorized under their own names as well.
			SecurityContext.IsAuthorized("DeepLoadByGroupId");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Not found returns null. A failure swallowed by the policy in GetByGroupId also
			// returns null, and no deep load is attempted in either case.
			UserGroupProfile entity = GetByGroupId(_groupId);

			// The null check keeps DeepLoad from being handed a missing entity.
			if (entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		
		#endregion DeepLoad By Index Methods
		
		#region DeepLoad Methods

		#region DeepLoad(C) VS 3.5
		
		#region DeepLoad 

		/// <summary>
		/// Deep Loads the <see cref="UserGroupProfile"/> object using the <see cref="DeepLoadType.IncludeChildren"/> option.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> object to load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupProfile entity)
		{
			// The defaults are deep = false, IncludeChildren, and an empty child-type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserGroupProfile"/> object using the <see cref="DeepLoadType.IncludeChildren"/> option.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> object to load.</param>
		/// <param name="deep">Enable or disable loading navigable properties (sub-types).</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupProfile entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="UserGroupProfile"/> object with the child objects based on the child types requested.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> object to load.</param>
		/// <param name="deep">Enable or disable loading navigable properties (sub-types).</param>
		/// <param name="deepLoadType">Types of available DeepLoad methods: IncludeChildren or ExcludeChildren.</param>
		/// <param name="childTypes">Explicit list of child types to include in the DeepLoad.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupProfile entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// This runs again on each call, including calls routed here from DeepLoadByGroupId.
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			try
			{
				// No commit is done here. Loading only reads, and if a transaction was opened it
				// is left to the scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;

				dataRepository.UserGroupProfileProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// On a swallowed failure the entity is left partly or not at all loaded, and the
				// method returns normally.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		
		#region DeepLoad(TList) VS 3.5

		/// <summary>
		/// Deep Loads the <see cref="UserGroupProfile"/> objects in the <c>TList<UserGroupProfile></c> using the <see cref="DeepLoadType.IncludeChildren"/> option.
		/// </summary>
		/// <param name="entityCollection">The 'base'<c>TList<UserGroupProfile></c> to load the sub-types for.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserGroupProfile> entityCollection)
		{
			// The same defaults as the single-entity overload: not deep, IncludeChildren, and no
			// explicit child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of child objects.
		/// The Deep Load is done using the fetch plan <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <param name="entityCollection">The entities to fetch for child objects</param>
		/// <param name="deep">Enable or disable loading navigable properties (sub-types).</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserGroupProfile> entityCollection, bool deep)
		{
        	DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the TList<UserGroupProfile> with all it's child objects based on the child types requested. Useful when implementing paging but still need deep loading capabilities.
		/// </summary>
		/// <param name="entityCollection">The entity to fetch for child objects</param>
		/// <param name="deep">
		///	True to DeepLoad the full object graph of each TList<UserGroupProfile> item, false to only load the properties for the TList<UserGroupProfile>
		/// You can still load child objects by using the <c>DeepLoadByXXX</c> methods if this parameter is set to false.
		/// </param>
		/// <param name="deepLoadType">
		/// Types of available DeepLoad methods: IncludeChildren or ExcludeChildren.
		/// This determines how we build the fetch plan for DeepLoading the TList<UserGroupProfile>. Normally, you'll want to use IncludeChildren as it'll give you better performance.
		/// Use ExcludeChildren instead if you ever run into out of memory exceptions or if you don't need all second and third level nested types populated.
		/// </param>
		/// <param name="childTypes">Explicit list of child types to include in the DeepLoad.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserGroupProfile> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
    		SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			try
			{
    			// The whole collection is loaded under one scope, so every item reads within the
    			// same transaction, if one is active.
    			transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
    			dataRepository = ConnectionScope.Current.DataProvider;
				
				dataRepository.UserGroupProfileProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion

		#endregion

		#endregion

		#region DeepSave Methods
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the UserGroupProfile object using the IncludeChildren option.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> instance to save.</param>
		/// <returns>True if the save succeeded.</returns>
   		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(UserGroupProfile entity)
		{
			// IncludeChildren with an empty type list is the default save plan.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
		/// Deep Save the entire object graph of the UserGroupProfile object with criteria based of a child
		/// Type property that needs to be loaded.
		/// </summary>
		/// <param name="entity">The <see cref="UserGroupProfile"/> instance to save.</param>
		/// <param name="deepSaveType">
		///	Types of available DeepSave methods: IncludeChildren or ExcludeChildren.
		///	This determines how we build the save plan for DeepSave a <see cref="UserGroupProfile"/>. Normally, you'll want to use IncludeChildren as it'll give you better performance.
		/// Use ExcludeChildren instead if you ever run into out of memory exceptions or if you don't need all second and third level nested types populated.
		/// </param>
		/// <param name="childTypes">An explicit params array filter containing the child types to include or exclude in the DeepSave graph.</param>		
		/// <returns>True if the save succeeded.</returns>
   		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(UserGroupProfile entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
    		SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other write methods, no error text is passed to the exception here, only
			// the entity and the operation name.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			
			try
			{
				// Captured first so the commit below fires only for a transaction this call
				// created. The whole graph then commits or rolls back together.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// The no-argument overload is used here, not the noTranByDefault flag the read and
				// single-table write methods pass.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.UserGroupProfileProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				// Children and the parent commit in one step only when this call owns the
				// transaction.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// This is false if the policy swallowed a failure, and by then the partial graph save
			// has been rolled back.
			return result;
		}

		/// <summary>
		/// Deep Saves a <see cref="UserGroupProfile"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="UserGroupProfile"/> instances to save.</param>		
		/// <returns>True if the save succeeded.</returns>
   		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserGroupProfile> entityCollection)
		{
			// The default plan for a collection is IncludeChildren with no explicit child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
		/// Deep Save the entire object graph of the <see cref="UserGroupProfile"/> objects in the TList<UserGroupProfile>.
		/// </summary>
		/// <param name="entityCollection">The TList<UserGroupProfile> instance to save.</param>
		/// <param name="deepSaveType">
		///	Types of available DeepSave methods: IncludeChildren or ExcludeChildren.
		/// This param determines how we build the save plan for DeepSave a TList<UserGroupProfile>. Normally, you'll want to use IncludeChildren as it'll give you better performance.
		/// Use ExcludeChildren instead if you ever run into out of memory exceptions or if you don't need all second and third level nested types populated.
		/// </param>
		/// <param name="childTypes">Explicit list of child types to include or exclude in the DeepSave graph.</param>		
		/// <returns>True if the save succeeded.</returns>
   		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserGroupProfile> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
    		SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the entire graph save before any transaction is opened.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Like the single-entity DeepSave, this uses the no-argument
				// ValidateOrCreateTransaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
				
				result = dataRepository.UserGroupProfileProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				// Every item's graph is committed together, and only when this call opened the
				// transaction.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
    				transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return result;
		}
		
		#endregion
		
		#endregion DeepSave Methods
		
		#endregion Custom Methods
    
    #region Member Variables
    /// <summary>
    /// A single static security context is shared by every instance of this service. All
    /// IsAuthorized checks in this class go through it, each with the operation name as a string.
    /// </summary>
    private static SecurityContext<UserGroupProfile> securityContext = new SecurityContext<UserGroupProfile>();
    /// <summary>
    /// This name is passed to DomainUtil.HandleException on every failure path, so it has to match
    /// an exception policy configured for the Enterprise Library Exception Handling block. Its
    /// result decides whether the exception is rethrown or swallowed.
    /// </summary>
    private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
    /// <summary>
    /// This is passed to ConnectionScope.ValidateOrCreateTransaction by every method that uses it.
    /// Since it is static readonly and false, all those calls get the same value.
    /// </summary>
    private static readonly bool noTranByDefault = false;
    #endregion
	}
}
