using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Web;
 
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
#region Typed DataSource
#region WorkflowActionOptionEnumServiceBase
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionEnumService"/> implementation. 
 	/// It exposes wrapper methods around the generated data class.
	///</summary>	
	[CLSCompliant(true)]
	[DataObject]
	public class WorkflowActionOptionEnumServiceBase : ServiceBase<WorkflowActionOptionEnum, WorkflowActionOptionEnumKey>
	{        
		#region Variable Declarations

		/// <summary>
		/// This is static, so one security context is shared by every instance of this service in
		/// the process.
		/// </summary>
		private static SecurityContext<WorkflowActionOptionEnum> securityContext = new SecurityContext<WorkflowActionOptionEnum>();
		/// <summary>
		/// This is the name of the exception-handling policy used by every catch block in this
		/// class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This value is passed to ValidateOrCreateTransaction by most methods. The key-based
		/// Delete and the DeepSave methods use the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion

		#region Constructor
		public WorkflowActionOptionEnumServiceBase()
		{
		}
		#endregion
	
		#region SecurityContext
	
		/// <summary>
		/// A user will be allowed to access methods only if he has the right permissions.
		/// If the UserName is null, meaning that no authentication is required, access will always be granted.
		///</summary>
		public static SecurityContext<WorkflowActionOptionEnum> SecurityContext
		{
			get { return securityContext; }
		}

		#endregion 
		
	    #region Static Factory methods
		
		/// <summary>
		/// Creates a new <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		public static WorkflowActionOptionEnum CreateWorkflowActionOptionEnum(short _actionOptionEnumId, System.String _name)
		{
			// This only builds the object in memory. Nothing is persisted until Insert or Save is
			// called.
			WorkflowActionOptionEnum entity = new WorkflowActionOptionEnum();		
			entity.ActionOptionEnumId = _actionOptionEnumId;
			entity.Name = _name;
			return entity;
		}
		
		#endregion 
		
		#region Get By Index Functions
		
		/// <summary>
	    /// Gets a <see cref="WorkflowActionOptionEnum"/> instance from the persistence layer.
		/// <param name="key">A <see cref="WorkflowActionOptionEnumKey"/> instance that points to a specific <see cref="WorkflowActionOptionEnum"/> to retrieve.</param>
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override WorkflowActionOptionEnum Get(WorkflowActionOptionEnumKey key)
		{
			// The key carries only ActionOptionEnumId, and the lookup is delegated, which includes
			// its permission check.
			return GetByActionOptionEnumId(key.ActionOptionEnumId);
		}

		/// <summary>
		/// Gets rows from the datasource based on the SP_WorkflowActionOptionEnum_GetByActionOptionEnumId index.
		/// </summary>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum GetByActionOptionEnumId(System.Int16 _actionOptionEnumId)
		{
			// The permission check sits outside the try block, so any exception it throws skips
			// the exception policy and rollback.
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			WorkflowActionOptionEnum entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// This returns null when no row matches.
				entity = _provider.WorkflowActionOptionEnumProvider.GetByActionOptionEnumId(tm, _actionOptionEnumId);
			
			}
			catch (Exception ex)
			{
				// On failure the transaction is rolled back even when it belongs to an outer
				// caller, so a failed read here also undoes the outer unit of work.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// The exception is rethrown only when the policy says so. Otherwise execution
				// falls through, and the method returns the null or default value set before the
				// try block.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
				/// <summary>
		/// Gets rows from the datasource based on the SP_WorkflowActionOptionEnum_GetByActionOptionEnumId index.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter of total count.</param>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum GetByActionOptionEnumId(System.Int16 _actionOptionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionOptionEnumId");
			// The value -1 is what a caller sees when the provider fails and the policy swallows
			// the error, so it marks "no count" rather than an empty result.
			totalCount = -1;
			WorkflowActionOptionEnum entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				entity = _provider.WorkflowActionOptionEnumProvider.GetByActionOptionEnumId(tm, _actionOptionEnumId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the NdxWorkflowActionOptionEnum_Name index.
		/// </summary>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum GetByName(System.String _name)
		{
			SecurityContext.IsAuthorized("GetByName");
			WorkflowActionOptionEnum entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// The name lookup returns null when no row matches.
				entity = _provider.WorkflowActionOptionEnumProvider.GetByName(tm, _name);
			
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
				/// <summary>
		/// Gets rows from the datasource based on the NdxWorkflowActionOptionEnum_Name index.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter of total count.</param>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");
			totalCount = -1;
			WorkflowActionOptionEnum entity = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				entity = _provider.WorkflowActionOptionEnumProvider.GetByName(tm, _name, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion 
		
		#region Get By Many to Many Functions
		
		#endregion
		
		 #region GetAll Methods

		/// <summary>
		/// Gets all <see cref="WorkflowActionOptionEnum"/> objects.
		/// </summary>
		/// <remarks>
		/// This Method should only be used for tables having small amounts of records. 
		/// </remarks>
		/// <returns>Returns a typed collection of <see cref="WorkflowActionOptionEnum"/> objects.</returns>
		public override TList<WorkflowActionOptionEnum> GetAll()
		{
            SecurityContext.IsAuthorized("GetAll");
            TList<WorkflowActionOptionEnum> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// This returns every row in one call.
				results = _provider.WorkflowActionOptionEnumProvider.GetAll(tm);
				
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		
				/// <summary>
		/// Gets all <see cref="WorkflowActionOptionEnum"/> objects.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowActionOptionEnum objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter of total count.</param>
		public virtual TList<WorkflowActionOptionEnum> GetAll(int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetAll");
            totalCount = -1;
            TList<WorkflowActionOptionEnum> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				results = _provider.WorkflowActionOptionEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		
		 #endregion GetAll Methods
		 
		#region PaginatedGetAll
				
		/// <summary>
		/// Gets all <see cref="WorkflowActionOptionEnum"/> objects.
		/// </summary>
		/// <returns>Returns a paged collection (TList&lt;WorkflowActionOptionEnum&gt;) of WorkflowActionOptionEnum objects..</returns>
		public virtual TList<WorkflowActionOptionEnum> GetPaged(out int totalCount)
		{
			// Passing start 0 with int.MaxValue as the page length asks for every row in one page.
			// No filter and no ordering are applied.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// Get a queryable page.
		/// </summary>
		/// <returns>Returns a paged collection (TList&lt;WorkflowActionOptionEnum&gt;) of WorkflowActionOptionEnum objects..</returns>
		public virtual TList<WorkflowActionOptionEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}		
		
		/// <summary>
		/// Get a queryable page.
		/// </summary>
		/// <returns>Returns a paged collection (TList&lt;WorkflowActionOptionEnum&gt;) of WorkflowActionOptionEnum objects..</returns>
		public override TList<WorkflowActionOptionEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<WorkflowActionOptionEnum> results = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as given.
				results = _provider.WorkflowActionOptionEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return results;
		}

		/// <summary>
		/// Returns the total number of items in a query. the provided whereClause string will be interpreted as raw SQL.
		/// </summary>
		/// <param name="whereClause">A where clause to be passed-in to the query.</param>
		/// <param name="totalCount">Out parameter.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs the full paged query only to get totalCount, and the rows it returns are
			// discarded. The whereClause is raw SQL and is passed through unchanged.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find Methods
		
		#region Find using a where clause
		
		/// <summary>
        /// Find rows using a where clause.
        /// </summary>
        /// <returns>Returns a collection, which could be empty if no rows were returned.</returns>
        public virtual TList<WorkflowActionOptionEnum> Find(string whereClause)
        {
            SecurityContext.IsAuthorized("Find");
            TList<WorkflowActionOptionEnum> results = null;
            TransactionManager tm = null;
            try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// whereClause is passed to the provider as given.
				results = _provider.WorkflowActionOptionEnumProvider.Find(tm, whereClause);
            }
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

            return results;
        }

              
        /// <summary>
        /// Find rows using a where clause and paged.
        /// </summary>
        /// <returns>Returns a collection, which could be empty if no rows were found.</returns>
		public override TList<WorkflowActionOptionEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("Find");
            totalCount = -1;
            TList<WorkflowActionOptionEnum> results = null;
            TransactionManager tm = null;
            try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				results = _provider.WorkflowActionOptionEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
            }
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

            return results;		
		}

		#endregion
		
		#region Find Using a Filter
			
		// this provides a wrapper to get the security context 
		// and connection to the db and close it after all actions
		public virtual TList<WorkflowActionOptionEnum> Find(IFilterParameterCollection parameters)
		{
			// A null order string means no sort is applied. The cast chooses the string overload
			// over the ISortColumnCollection one.
			return Find(parameters, (string)null);
		}
		
		public virtual TList<WorkflowActionOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns is dereferenced with no check, so a null collection throws
			// NullReferenceException here, before any permission check runs.
			return Find(parameters, sortColumns.ToString());
		}
		
       /// <summary>
       /// Finds rows using a filter collection (IFilterParameterCollection) and a dynamic orderby clause.
       /// </summary>
       /// <param name="parameters">An <see cref="IFilterParameterCollection"/> instance that should contain any number from zero to n filters to be combined.</param>
       /// <param name="orderBy">A string that contains a dynamic order by clause without the wrapping 'order by' words. If no sorts are specifed, pass null.</param>
       /// <returns>Returns a collection, which could be empty if no items are found in the database with the specified parameters.</returns>
		public virtual TList<WorkflowActionOptionEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
            TList<WorkflowActionOptionEnum> results = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// Filters from the parameter collection are combined by the provider, and zero
				// filters means no filter.
				results = _provider.WorkflowActionOptionEnumProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

            return results;
		}
		
		public virtual TList<WorkflowActionOptionEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As in the unpaged overload, a null sortColumns throws before the permission check.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		} 
		
       /// <summary>
       /// Finds rows using a filter collection (IFilterParameterCollection) and a dynamic orderby clause with paging capabilities.
       /// </summary>
       /// <param name="parameters">An <see cref="IFilterParameterCollection"/> instance that should contain any number from zero to n filters to be combined.</param>
       /// <param name="orderBy">A string that contains a dynamic order by clause without the wrapping 'order by' words.</param>
       /// <param name="start">Row number at which to start reading.</param>
       /// <param name="pageLength">Number of rows to return.</param>
       /// <param name="count">Out parameter of total count.</param>
       /// <returns>Returns a collection, which could be empty if no items are found in the database with the specified parameters.</returns>
		public virtual TList<WorkflowActionOptionEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager tm = null;
            TList<WorkflowActionOptionEnum> results = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// count stays -1 if the provider throws and the policy swallows the error.
				results = _provider.WorkflowActionOptionEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

            return results;
		}
		
		#endregion Find Using a Filter
				
		#endregion 
		
		#region Insert

		/// <summary>
		/// Inserts a <see cref="WorkflowActionOptionEnum"/> instance into the datasource.
		///</summary>
		///<remarks>
		/// After the item is inserted into the datasource, the <see cref="WorkflowActionOptionEnum"/> instance will be updated
		/// with any database generated fields (for instance it could be an auto incremented primary key)
		///</remarks>
		///<param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be persisted.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        public override bool Insert(WorkflowActionOptionEnum entity)
        {       
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction opens, so an invalid entity never reaches the
			// database, and nothing needs rolling back.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool result = false;
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction runs. Read
				// afterwards, it would always report an open transaction, this method would never
				// commit, and its own transaction would be left open.
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
	
				result = _provider.WorkflowActionOptionEnumProvider.Insert(tm, entity);
				
				// The commit happens only when this call opened the transaction. If the caller
				// already had one, the caller owns the commit, so several service calls can
				// succeed or fail as a unit.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
	
			return result;
        }
		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<WorkflowActionOptionEnum> Insert(TList<WorkflowActionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
            // The whole collection is validated up front, and the errors from every item are
            // gathered into one exception.
            if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
     
				_provider.WorkflowActionOptionEnumProvider.Insert(tm, entityCollection);

				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
	
           // The same collection instance is returned. Any values the provider writes back to the
           // items appear in the caller's objects.
           return entityCollection;
        }
        #endregion
        
        #region Update

		/// <summary>
		/// Updates an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be updated.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool Update(WorkflowActionOptionEnum entity)
        {
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);

			bool result = false;
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				result = _provider.WorkflowActionOptionEnumProvider.Update(tm, entity);

				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
	
			return result;
        }
        
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<WorkflowActionOptionEnum> Update(TList<WorkflowActionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
            if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection)); }

			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				_provider.WorkflowActionOptionEnumProvider.Update(tm, entityCollection);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
        #endregion

		#region Save
		
		/// <summary>
		/// Saves the specified source.
		/// </summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be saved (created or updated depending on persisted state).</param>
		/// <returns>Returns the inserted/updated <see cref="WorkflowActionOptionEnum"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
        public override WorkflowActionOptionEnum Save(WorkflowActionOptionEnum entity)
        {
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
	
				_provider.WorkflowActionOptionEnumProvider.Save(tm, entity);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
	
			// The entity is returned even if the exception policy swallowed a failure, so a
			// returned entity does not prove that the save happened.
			return entity;
        }
        
		/// <summary>
		/// Saves the specified source.
		/// </summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be saved (created or updated depending on persisted state).</param>
		/// <returns>Returns the inserted/updated <see cref="WorkflowActionOptionEnum"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<WorkflowActionOptionEnum> Save(TList<WorkflowActionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
            if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection)); }

			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
			
				_provider.WorkflowActionOptionEnumProvider.Save(tm, entityCollection);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
                
        #endregion
        
        #region Delete Methods

		/// <summary>
		/// Deletes an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be deleted.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public override bool Delete(WorkflowActionOptionEnum entity)
        {
			SecurityContext.IsAuthorized("Delete");
			// Delete still requires a valid entity. A record that fails validation cannot be
			// deleted through this overload, but it can be deleted by key.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool result = false;
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				result = _provider.WorkflowActionOptionEnumProvider.Delete(tm, entity);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return result;
        }
                
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<WorkflowActionOptionEnum> Delete(TList<WorkflowActionOptionEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
            if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				_provider.WorkflowActionOptionEnumProvider.Delete(tm, entityCollection);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// Deletes a <see cref="WorkflowActionOptionEnum"/> instance with the specified ID.
		/// <param name="key">An IDbKey instance that points to a specific <see cref="WorkflowActionOptionEnum"/> to deleted.</param>
		/// </summary>
        public bool Delete(WorkflowActionOptionEnumKey key)
        {			
			// This uses only the key's ActionOptionEnumId. It then runs the id-based Delete, which
			// does its own permission check.
			return Delete(key.ActionOptionEnumId);
        }


		/// <summary>
		/// Deletes a <see cref="WorkflowActionOptionEnum"/> instance with the specified ID.
		/// <param name="_actionOptionEnumId">A System.Int16 value that points to a specific <see cref="WorkflowActionOptionEnum"/> to deleted.</param>
		/// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual bool Delete(System.Int16 _actionOptionEnumId)
        {
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				// This call passes no argument, unlike the noTranByDefault overload used by most
				// methods. The transaction it opens is then committed or rolled back by this
				// method under the same nesting rule.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				result = _provider.WorkflowActionOptionEnumProvider.Delete(tm, _actionOptionEnumId);		
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				
			return result;
		}
		
		#endregion

        #region Custom - FK - WorkflowActionEnumXactionOptionEnum
        
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_WorkflowActionOptionEnum_WorkflowActionEnumXactionOptionEnum key.
		/// </summary>
		/// <param name="_actionEnumId"></param> 
		/// <returns>Returns a typed collection of WorkflowActionOptionEnum objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(System.Int16 _actionEnumId)
		{
  			SecurityContext.IsAuthorized("GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum");
			TList<WorkflowActionOptionEnum> entities = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// Lookup through the WorkflowActionEnumXactionOptionEnum relation, keyed by
				// _actionEnumId.
				entities = _provider.WorkflowActionOptionEnumProvider.GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(tm, _actionEnumId);
				
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entities;	
		} 
		
		/// <summary>
		/// 	Gets paged rows from the datasource based on the FK_WorkflowActionOptionEnum_WorkflowActionEnumXactionOptionEnum key.
		/// </summary>
		/// <returns>Returns a typed collection of WorkflowActionOptionEnum objects.</returns>
		/// <param name="_actionEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter of total count.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<WorkflowActionOptionEnum> GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(System.Int16 _actionEnumId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum");
			totalCount = -1;
			TList<WorkflowActionOptionEnum> entities = null;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				entities = _provider.WorkflowActionOptionEnumProvider.GetByActionEnumIdFromWorkflowActionEnumXactionOptionEnum(tm, _actionEnumId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entities;
		}
							
		#endregion	
		
		#region Custom Deep Loads

		#region Index Methods Deep Loads

		/// <summary>
		/// Gets rows from the datasource based on the ActionOptionEnumId key, and into 'deep loaded' object.
		/// </summary>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum DeepLoadByActionOptionEnumId(System.Int16 _actionOptionEnumId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadByActionOptionEnumId");
		
		    // This value is never read, so the lookup and the deep load each handle their
		    // transaction on their own.
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByActionOptionEnumId does its own permission check, so the caller needs both
			// permissions. DeepLoad checks a third permission, "DeepLoad".
			WorkflowActionOptionEnum entity = GetByActionOptionEnumId(_actionOptionEnumId);		
			// A missing row yields null, and DeepLoad is skipped rather than called with a null
			// entity.
			if(entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the NdxWorkflowActionOptionEnum_Name index key, and into 'deep loaded' object.
		/// </summary>
		/// <returns>Returns a <see cref="WorkflowActionOptionEnum"/> class instance or a value of null if no one row is returned</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual WorkflowActionOptionEnum DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadByName");
		
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The name lookup and the deep load run as separate service calls, each with its own
			// transaction handling.
			WorkflowActionOptionEnum entity = GetByName(_name);		
			if(entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionEnum"/> object. It uses the default DeepLoadType.
		///</summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionEnum entity)
		{
			// Type.EmptyTypes with IncludeChildren passes an empty list of child types to the
			// provider, and deep is false.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionEnum"/> object. It uses the default DeepLoadType.
		///</summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="WorkflowActionOptionEnum"/> object.
		///</summary>
		/// <param name="entity"></param>
		/// <param name="deep"></param>	
		/// <param name="deepLoadType">
		///		<para>DeepLoadType.IncludeChildren = Encloses defined types to be included.</para>
		///		<para>DeepLoadType.ExcludeChildren = Encloses defined types to be excluded.</para>
		/// </param>
        /// <param name="childTypes">
		///     <para>Type[] { typeof(ProductCategory)}</para>
		///     <para>Type[] { typeof(ProductCategory), typeof(Product)}</para>
		/// </param>	
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(WorkflowActionOptionEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider _provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// Child types are included or excluded according to deepLoadType.
				_provider.WorkflowActionOptionEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return;
		}	
		
		/// <summary>
		/// Deep Loads the <see cref="TList{WorkflowActionOptionEnum}"/> object. It uses the default DeepLoadType.
		///</summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOptionEnum> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{WorkflowActionOptionEnum}"/> object. It uses the default DeepLoadType.
		///</summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<WorkflowActionOptionEnum> entityCollection, bool deep)
		{			
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TList{WorkflowActionOptionEnum}"/> object.
		///</summary>
		/// <param name="entityCollection"></param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType">
		///		<para>DeepLoadType.IncludeChildren = Encloses defined types to be included.</para>
		///		<para>DeepLoadType.ExcludeChildren = Encloses defined types to be excluded.</para>
		/// </param>
		/// <param name="childTypes"></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<WorkflowActionOptionEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider _provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The related data is loaded into the entities of the passed collection.
				_provider.WorkflowActionOptionEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion 
		
		#region DeepLoad Property Collections		
		#endregion
		#endregion
		
		#region Custom Delete Methods
		
		#endregion Custom Deletes
	
		#region Custom Update Methods

		/// <summary>
		/// Updates an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be updated.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool DeepSave(WorkflowActionOptionEnum entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Updates an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be updated.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool DeepSave(WorkflowActionOptionEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, this exception carries no error text, so callers must read entity.Error
			// themselves.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "DeepSave");
			bool result = false;
			bool isnested = false;
			TransactionManager tm = null;
			try
			{
				isnested = ConnectionScope.Current.HasTransaction;

				// Like the key-based Delete, this uses the parameterless overload. The deep save
				// of the entity and its children runs in a single transaction that commits only
				// when not nested.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				result = _provider.WorkflowActionOptionEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
	
			return result;
        }

		/// <summary>
		/// Updates an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be updated.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<WorkflowActionOptionEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Updates an existing <see cref="WorkflowActionOptionEnum"/> instance.
		///</summary>
		/// <param name="source">The <see cref="WorkflowActionOptionEnum"/> instance to be updated.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool DeepSave(TList<WorkflowActionOptionEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
        {
			SecurityContext.IsAuthorized("DeepSave");
			
			// The collection's IsValid decides the check, and no per-item error list is attached
			// here.
			if (!entityCollection.IsValid) throw new EntityNotValidException(entityCollection, "DeepSave");
			bool result = false;
            bool isnested = false;
            TransactionManager tm = null;
            try
            {
				isnested = ConnectionScope.Current.HasTransaction;

				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;

				result = _provider.WorkflowActionOptionEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				// Commits only when this call opened the transaction.
				if (!isnested && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (Exception ex)
            {
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
			
			return result;
        }
		#endregion		
    }
	#endregion WorkflowActionOptionEnumServiceBase
#endregion
}
