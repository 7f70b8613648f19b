#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any <see cref="CacheUpdateTypeEnumService"/> implementation.
	/// It exposes methods to manage the life cycle of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> objects
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class CacheUpdateTypeEnumServiceBase : ServiceBase<CacheUpdateTypeEnum, CacheUpdateTypeEnumKey>
	{
		#region Variable Declaration
		/// <summary>
		/// One shared static context is used by every instance and thread for all authorization
		/// checks in this service.
		/// </summary>
		static SecurityContext<CacheUpdateTypeEnum> securityContext = new SecurityContext<CacheUpdateTypeEnum>();

		/// <summary>Exception policy for services</summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>Should we force no transaction ?</summary>
		private static readonly bool noTranByDefault = false;
		#endregion

        #region Constructor
  		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumServiceBase"/> class.
  		/// </summary>
		public CacheUpdateTypeEnumServiceBase()
		{
		}
  		#endregion		

		#region Factory Methods

		/// <summary>
		/// Creates a new <see cref="CacheUpdateTypeEnum"/> instance and assigns some of its properties.
		/// </summary>
		/// <returns>A new <see cref="CacheUpdateTypeEnum"/> instance.</returns>
		public static CacheUpdateTypeEnum CreateCacheUpdateTypeEnum(byte _id, String _table, String _change)
		{
			// Sets only the three columns passed in. The entity is built in memory and nothing is
			// written to the database.
			CacheUpdateTypeEnum entity = new CacheUpdateTypeEnum();
											entity.Id = _id;
											entity.Table = _table;
											entity.Change = _change;
				        return entity;
		}
		#endregion

		#region Security Context

		/// <summary>
		/// Gets Security Context.
		/// </summary>
		/// <value>Security Context.</value>
		public static SecurityContext<CacheUpdateTypeEnum> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		#endregion

		#region Get By Key

		/// <summary>
		/// Gets a CacheUpdateTypeEnum object by its key.
		/// </summary>
		/// <param name="key">A CacheUpdateTypeEnumKey instance that references a specific CacheUpdateTypeEnum object.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override CacheUpdateTypeEnum Get(CacheUpdateTypeEnumKey key)
		{
			// Delegates to GetById, so the "GetById" permission is checked, not a Get-specific
			// one.
			return GetById(key.Id);
		}
		#endregion

		#region GetByTableChange
		
			/// <summary>
			///	Returns an instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"></see> class.
			/// </summary>
			/// <param name="_table"></param>
			/// <param name="_change"></param>
			[DataObjectMethod(DataObjectMethodType.Select)]
			#region
			public  virtual CacheUpdateTypeEnum GetByTableChange(System.String _table, System.String _change)
			{
		    // IsAuthorized is called before any data access and its return value is ignored, so
		    // any denial has to come from an exception it throws.
		    SecurityContext.IsAuthorized("GetByTableChange");
	
				CacheUpdateTypeEnum entity = null;
				TransactionManager transactionManager = null;
			    NetTiersProvider currentProvider = null;
				
				try
				{
				    // Find transactionManager
    			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	                currentProvider = ConnectionScope.Current.DataProvider;
	
				    // get entity
				    entity = currentProvider.CacheUpdateTypeEnumProvider.GetByTableChange(transactionManager, _table, _change);
                    return entity;
                }
				catch(Exception exc)
				{
				    // Read paths never commit. Rollback runs only on failure, and it also rolls
				    // back an outer transaction the caller opened.
				    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				    // If the policy swallows the error, execution falls through to the return
				    // below and gives back null.
				    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
				}
				return entity;
			}
			#endregion

			#region getByTableChange based on paging
			
			///<summary>
			///	Returns an instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"></see> class.
			/// </summary>
			/// <param name="_table"></param>
			/// <param name="_change"></param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to read. If value equals 0 all rows are retrieved.</param>
			/// <param name="totalCount">The total count.</param>
			/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> class.</returns>
			[DataObjectMethod(DataObjectMethodType.Select)]
			public  virtual CacheUpdateTypeEnum GetByTableChange(System.String _table, System.String _change, int start, int pageLength, out int totalCount)
			{
		    SecurityContext.IsAuthorized("GetByTableChange");

			    // -1 marks that no count was read. It stays -1 if the provider throws before
			    // setting it and the policy swallows the error.
			    totalCount = -1;
			    
			    CacheUpdateTypeEnum entity = null;
				TransactionManager transactionManager = null;
			    NetTiersProvider currentProvider = null;
				
				try
				{
				    // Find transactionManager
    			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	                currentProvider = ConnectionScope.Current.DataProvider;
	
				    // get entity
				    entity = currentProvider.CacheUpdateTypeEnumProvider.GetByTableChange(transactionManager, _table, _change, start, pageLength, out totalCount);
				    return entity;
    			}
				catch(Exception exc)
				{
				    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
				}


				return entity;
			}
			#endregion
		
		#endregion
		
		#region Index Functions
		
		#region GetById
		/// <summary>
		///	Returns an instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"></see> class.
		/// </summary>
		/// <param name="_id"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		#region
		public  virtual CacheUpdateTypeEnum GetById(System.Byte _id)
		{
		    SecurityContext.IsAuthorized("GetById");
	
			CacheUpdateTypeEnum entity = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;
	
			    // get entity
			    entity = currentProvider.CacheUpdateTypeEnumProvider.GetById(transactionManager, _id);
                return entity;
            }
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return entity;
		}
		#endregion

		#region GetById based on paging
		
		///<summary>
		///	Returns an instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"></see> class.
        /// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. If value equals 0 all rows are retrieved.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public  virtual CacheUpdateTypeEnum GetById(System.Byte _id, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetById");

		    // -1 means no count was obtained when an error is swallowed.
		    totalCount = -1;
		    
		    CacheUpdateTypeEnum entity = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;
	
			    // get entity
			    entity = currentProvider.CacheUpdateTypeEnumProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			    return entity;
			    }
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}


			return entity;
		}
		#endregion
		
		#endregion
		#endregion Index Functions

		#region GetAll Methods

		/// <summary>
		///	Gets All CacheUpdateTypeEnum objects.
		/// </summary>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public override TList<CacheUpdateTypeEnum> GetAll() 
		{
		    SecurityContext.IsAuthorized("GetAll");
	
			TList<CacheUpdateTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;

			    // get entity list
			    entityList = currentProvider.CacheUpdateTypeEnumProvider.GetAll(transactionManager);
                return entityList;
            }
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Gets All CacheUpdateTypeEnum objects using paging.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. If value equals 0 all rows are retrieved.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public virtual TList<CacheUpdateTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");	
		    
		    // -1 is left in place if the paged read fails and the error is swallowed.
		    totalCount = -1;
		    
		    TList<CacheUpdateTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;

			    // get entity list
			    entityList = currentProvider.CacheUpdateTypeEnumProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			    return entityList;
    			}
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}


			return entityList;
		}
		#endregion

		#region GetPaged Methods

		/// <summary>
		/// Gets a page of CacheUpdateTypeEnum objects
		/// </summary>
		/// <param name="totalCount">number of records that match the criteria</param>
		/// <returns>A TList of CacheUpdateTypeEnum objects</returns>
		public virtual TList<CacheUpdateTypeEnum> GetPaged(out int totalCount)
		{
			// Start 0 with int.MaxValue rows asks for every row in one page, with no filter and no
			// ordering.
			return GetPaged( null, null , 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets a page of CacheUpdateTypeEnum objects
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">number of records that match the criteria</param>
		/// <returns>A TList of CacheUpdateTypeEnum objects</returns>
		public virtual TList<CacheUpdateTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged( null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of CacheUpdateTypeEnum objects.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Number of rows that match the criteria.</param>
		/// <returns>A TList of CacheUpdateTypeEnum objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<CacheUpdateTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");	
		    
		    // -1 signals a failed count to callers such as GetTotalItems.
		    totalCount = -1;
		    
		    TList<CacheUpdateTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;

			    // get entity list
			    entityList = currentProvider.CacheUpdateTypeEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			    return entityList;
    			}
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}



			return entityList;
		}
		
		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="totalCount">Outputs the number of rows found.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
		    // The rows fetched are thrown away; this call is made only for its total count. The
		    // whole matching set is still read, because the page length is int.MaxValue.
		    GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);	
		    
		    // Returns the same number as the out parameter, or -1 if the query failed and the
		    // error was swallowed.
		    return totalCount;
		}
		
		
		#endregion
		
		#region Find Methods
		#region FindWithinResults
		
		/// <summary>
		/// 	Finds CacheUpdateTypeEnum objects using the specified search conditions.
		/// </summary>
        /// <param name="whereClause">Specifies the condition for the rows returned by the query or results.<br>If a result set is provided mulitple searches are chained together. This mean that many searches are recored to the result set</br>Can be specified as NULL to indicate that no condition should be applied to reduce number of rows returned.</param>
		/// <returns>List of CacheUpdateTypeEnum objects.</returns>
		public virtual TList<CacheUpdateTypeEnum> Find(string whereClause)
		{
		    SecurityContext.IsAuthorized("Find");
		    
		    // declare output variables
		    TList<CacheUpdateTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;

			    // get entity list
			    entityList = currentProvider.CacheUpdateTypeEnumProvider.Find(transactionManager, whereClause);
    			    return entityList;
			}
			catch(Exception exc)
			{
			    if( (transactionManager != null) && transactionManager.IsOpen ) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

			return entityList;
		}

		#endregion


		/// <summary>
		///		Finds entities using the specified <paramref name="whereClause"/>, returns the total row count in <paramref name="totalCount"/> and gets the specified page.
		/// </summary>
        /// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Outputs the number of rows found.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public override TList<CacheUpdateTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("Find");
		    
		    totalCount = -1;
		    
		    // declare output variables
		    TList<CacheUpdateTypeEnum> entityList = null;
			TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;
			
			try
			{
			    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;

			    // get entity list
			    entityList = currentProvider.CacheUpdateTypeEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			    return entityList;
			}
			catch(Exception exc)
			{
			    if( (transactionManager != null) && transactionManager.IsOpen ) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		
			return entityList;
		}


		/// <summary>
		/// 	Finds rows in the database that match the parameters specified in <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">An <see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance that contains various search parameters.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public virtual TList<CacheUpdateTypeEnum> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string orderBy overload rather than the ISortColumnCollection
			// one, which would be ambiguous for a bare null.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Finds rows in the database that match the parameters specified in <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">An <see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance that contains various search parameters.</param>
		/// <param name="sortColumns">An <see cref="MeltaRex.NetTiers.Data.ISortColumnCollection"/> instance that contains sort parameters.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public virtual TList<CacheUpdateTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Finds rows in the database that match the parameters specified in <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">An <see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance that contains various search parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public virtual TList<CacheUpdateTypeEnum> Find(IFilterParameterCollection parameters, string orderBy)
		{
		    SecurityContext.IsAuthorized("Find");	

		    // declare output variables
		    TransactionManager transactionManager = null;
		    TList<CacheUpdateTypeEnum> entityList = null;
		    NetTiersProvider currentProvider = null;

			try
			{
				// Find transactionManager
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
               	currentProvider = ConnectionScope.Current.DataProvider;
	
				// get entity list		
				entityList = currentProvider.CacheUpdateTypeEnumProvider.Find(transactionManager, parameters, orderBy);
				return entityList;
			}
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }
            return entityList;

		}
			

		/// <summary>
		/// 	Finds rows in the database that match the parameters specified in <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">An <see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance that contains various search parameters.</param>
		/// <param name="sortColumns">An <see cref="MeltaRex.NetTiers.Data.ISortColumnCollection"/> instance that contains sort parameters.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Outputs the number of rows found.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		public virtual TList<CacheUpdateTypeEnum> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}


		/// <summary>
		/// 	Finds rows in the database that match the parameters specified in <paramref name="parameters"/>.
		/// </summary>
		/// <param name="parameters">An <see cref="MeltaRex.NetTiers.Data.FilterParameterCollection"/> instance that contains various search parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="count">Outputs the number of rows found.</param>
		/// <returns>A list of CacheUpdateTypeEnum objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public virtual TList<CacheUpdateTypeEnum> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{			
		    SecurityContext.IsAuthorized("Find");	
		    
			// count stays -1 if the provider fails before setting it and the error is swallowed.
			count = -1;
			
			// declare output variables
			TransactionManager transactionManager = null;
			TList<CacheUpdateTypeEnum> entityList = null;
		    NetTiersProvider currentProvider = null;

			try
			{
				// Find transactionManager
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
               	currentProvider = ConnectionScope.Current.DataProvider;
	
				// get entity list		
				entityList = currentProvider.CacheUpdateTypeEnumProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			    return entityList;
			}
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
            }


			return entityList;
		}
		#endregion Find Methods

		#region Insert Methods

		///<summary>
		///Inserts a CacheUpdateTypeEnum object to the underlying database.
		///</summary>
		///<param name="entity">CacheUpdateTypeEnum instance to be persisted.</param>
		///<returns>A boolean indicating whether the block of code executed or not. <see langword="true"/> if it was executed or <see langword="false"/> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(CacheUpdateTypeEnum entity)
		{
		    SecurityContext.IsAuthorized("Insert");
	
		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error); 
		    
		    bool isSuccess = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    // noTranByDefault is false, so this joins the caller's transaction or starts a new
    		    // one that the commit below closes.
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            
	            NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // insert method executed
				isSuccess = currentProvider.CacheUpdateTypeEnumProvider.Insert(transactionManager, entity);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        // Rollback runs even when the transaction belongs to an outer caller, so a failed
		        // insert also undoes the caller's earlier work in that transaction.
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                // HandleException applies the ServiceLayerExceptionPolicy. When it returns true
                // the original exception is rethrown with its stack intact. When it returns false
                // the error is swallowed and the method returns false.
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

		    // Stays false if the provider failed and the policy swallowed the exception.
		    return isSuccess;
		}
		
		///<summary>
		///Inserts a CacheUpdateTypeEnum list 
		///</summary>
		///<param name="entityCollection">TList&lt;CacheUpdateTypeEnum&gt; instance to insert </param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<CacheUpdateTypeEnum> Insert(TList<CacheUpdateTypeEnum> entityCollection)
		{
		    SecurityContext.IsAuthorized("Insert");
	
		    // Validation of the whole list runs before any database work, so one invalid entity
		    // stops the batch before a transaction is opened. The errors of every entity are
		    // gathered into one exception.
		    if (!entityCollection.IsValid) 
                throw new EntityNotValidException(entityCollection, "Insert", 
                    DomainUtil.GetErrorsFromList<CacheUpdateTypeEnum>(entityCollection)); 
		    

		    TransactionManager transactionManager = null;
		    bool hasTransaction = false;
		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            
	            NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // insert method executed
				currentProvider.CacheUpdateTypeEnumProvider.Insert(transactionManager, entityCollection);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

		    // The same list instance is returned whether the insert succeeded or the exception
		    // policy swallowed a failure, so the return value does not show success.
		    return entityCollection;
		}
		#endregion

		#region Update Methods

		/// <summary>
		/// 	Updates an existing CacheUpdateTypeEnum object.
		/// </summary>
		///	<param name="entity">The CacheUpdateTypeEnum object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(CacheUpdateTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Update");

		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error); 

		    bool isSuccess = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // update method executed
			    isSuccess = currentProvider.CacheUpdateTypeEnumProvider.Update(transactionManager, entity);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }
			
			return isSuccess;
		}


		/// <summary>
		/// 	Updates a list of CacheUpdateTypeEnum objects
		/// </summary>
		///	<param name="entityCollection">The list of CacheUpdateTypeEnum objects to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheUpdateTypeEnum> Update(TList<CacheUpdateTypeEnum> entityCollection)
		{
		    SecurityContext.IsAuthorized("Update");

		    if (!entityCollection.IsValid) 
                throw new EntityNotValidException(entityCollection, "Update", 
                    DomainUtil.GetErrorsFromList<CacheUpdateTypeEnum>(entityCollection));

		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // update method executed
                currentProvider.CacheUpdateTypeEnumProvider.Update(transactionManager, entityCollection);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

			// The input list is returned even when the update failed and the policy swallowed the
			// error.
			return entityCollection;
		}
		#endregion

		#region Save Methods

		/// <summary>
		/// 	Saves an existing CacheUpdateTypeEnum object.
		/// </summary>
		///	<param name="entity">The CacheUpdateTypeEnum object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override CacheUpdateTypeEnum Save(CacheUpdateTypeEnum entity) 
		{
		    SecurityContext.IsAuthorized("Save");

		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error); 

		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // save method executed
                currentProvider.CacheUpdateTypeEnumProvider.Save(transactionManager, entity);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }
			
			// The same instance is returned; whatever the provider's save changed on the entity is
			// visible to the caller.
			return entity;
		}


		/// <summary>
		/// 	Saves a list of CacheUpdateTypeEnum objects
		/// </summary>
		///	<param name="entityCollection">The list of CacheUpdateTypeEnum objects to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheUpdateTypeEnum> Save(TList<CacheUpdateTypeEnum> entityCollection)
		{
		    SecurityContext.IsAuthorized("Save");

		    if (!entityCollection.IsValid) 
                throw new EntityNotValidException(entityCollection, "Save", 
                    DomainUtil.GetErrorsFromList<CacheUpdateTypeEnum>(entityCollection));

		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // save method executed
                currentProvider.CacheUpdateTypeEnumProvider.Save(transactionManager, entityCollection);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

			// The input list is returned even when the save failed and the policy swallowed the
			// error.
			return entityCollection;
		}
		#endregion	
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes an existing CacheUpdateTypeEnum object.
		/// </summary>
		///	<param name="entity">The CacheUpdateTypeEnum object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(CacheUpdateTypeEnum entity)
		{
		    SecurityContext.IsAuthorized("Delete");

		    // A delete is refused for an entity that fails validation, even though only its key is
		    // needed to remove the row.
		    if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error); 
	
		    bool isSuccess = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // delete method executed
				isSuccess = currentProvider.CacheUpdateTypeEnumProvider.Delete(transactionManager, entity);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

		    return isSuccess;
		}

		/// <summary>
		/// 	Deletes a list of CacheUpdateTypeEnum objects
		/// </summary>
		///	<param name="entityCollection">The list of CacheUpdateTypeEnum objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<CacheUpdateTypeEnum> Delete(TList<CacheUpdateTypeEnum> entityCollection)
		{
		    SecurityContext.IsAuthorized("Delete");

		    if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Delete", 
                    DomainUtil.GetErrorsFromList<CacheUpdateTypeEnum>(entityCollection));

		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // delete method executed
				currentProvider.CacheUpdateTypeEnumProvider.Delete(transactionManager, entityCollection);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }
			
			// The input list is returned even when the delete failed and the policy swallowed the
			// error.
			return entityCollection;
		}
		#endregion
		
		#region Load Deep
		#region Delete Methods

		/// <summary>
		/// Deletes a CacheUpdateTypeEnum object from the datasource by key.
		/// </summary>
		/// <param name="key">A CacheUpdateTypeEnumKey instance that references a specific CacheUpdateTypeEnum object to delete.</param>
		/// <returns>A boolean indicating whether the record was successfully deleted or not. <see langword="true"/> if the record was successfully deleted or <see langword="false"/> if the record was not deleted.</returns>
		public bool Delete(CacheUpdateTypeEnumKey key)
		{
			// Delegates to Delete(byte), which skips entity validation and uses the parameterless
			// ValidateOrCreateTransaction.
			return Delete(key.Id);
		}
		#endregion

		#region By Index Functions

		///	<summary>
		/// 	Deletes a CacheUpdateTypeEnum object from the datasource.
		/// </summary>
		///	<param name="_id"></param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public   virtual bool Delete(System.Byte _id)
		{
		    SecurityContext.IsAuthorized("Delete");
		    
			bool isDeleted = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    // Delete by id also calls ValidateOrCreateTransaction without noTranByDefault,
    		    // unlike the entity and collection Delete overloads.
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // delete method executed
				isDeleted = currentProvider.CacheUpdateTypeEnumProvider.Delete(transactionManager, _id);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
		    }
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) 
		            transactionManager.Rollback();
			    
                if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) 
                    throw;
		    }

		    return isDeleted;
		}
		
		#endregion Delete By Index Functions
		#endregion
				#region Load By Index Functions

		/// <summary>
		/// 	Gets a CacheUpdateTypeEnum object from the datasource based on its Table and Change values.
		/// </summary>
		///	<param name="_table"></param>
		///	<param name="_change"></param>
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <param name="deepLoadType">Type of deepload method used when deep=true. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <param name="childTypes">Specifies the types of the entity to be excluded while deep loading. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <returns></returns>				
		[DataObjectMethod(DataObjectMethodType.Select)]
		public  virtual CacheUpdateTypeEnum DeepLoadByTableChange(System.String _table, System.String _change, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadByTableChange");
		    // hasTransaction is read here but never used: the lookup and the deep load each get or
		    // create a transaction on their own, and neither commits.
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// If the lookup fails and the exception policy swallows the error, entity comes back
			// null and the deep load is skipped.
			CacheUpdateTypeEnum entity = GetByTableChange(_table, _change);
			// DeepLoad runs only on a found entity, so a missing row returns null rather than
			// throwing.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
		    
			return entity;
		}

		#endregion

		#region Load By Index Functions
		/// <summary>
		/// 	Gets a CacheUpdateTypeEnum object from the datasource based on its Id.
		/// </summary>                    
		///	<param name="_id"></param>
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded.</param>
		/// <param name="deepLoadType">Type of deepload method that is to be used.</param>
		/// <param name="childTypes">Specifies the types of the entity to be excluded while deep loading.</param>
		/// <returns></returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheUpdateTypeEnum DeepLoadById(System.Byte _id, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoadById");
		    // hasTransaction is read here but never used; GetById and DeepLoad each handle their
		    // own transaction.
		    bool hasTransaction = ConnectionScope.Current.HasTransaction;

			CacheUpdateTypeEnum entity = GetById(_id);
			// DeepLoad runs only when the row exists, so an unknown id returns null.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
		    
			return entity;
		}

		#endregion Load By Primary Key Functions
		
		#region DeepLoad
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>  
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheUpdateTypeEnum entity)
		{
			// The defaults are: not deep, include children, and an empty type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>  
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheUpdateTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		#region DeepLoad Property Collections

		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <param name="deepLoadType">Inidicates the loading strategy to use while loading an object graph. <seealso cref="MeltaRex.NetTiers.Data.DeepLoadType" />.</param>
		/// <param name="childTypes">CacheUpdateTypeEnum Property Collections type Array To Include or Exclude from Load</param>
		/// <remarks>
		///	Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheUpdateTypeEnum entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    // Checked under the name "DeepLoad", so the DeepLoadBy... methods need both their own
		    // permission and this one, plus the permission of the Get they call.
		    SecurityContext.IsAuthorized("DeepLoad");	
			
			TransactionManager transactionManager = null;
    		NetTiersProvider currentProvider = null;
			
			try
			{
				// Find transactionManager
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;
	            
	            // DeepLoad method executed
			    currentProvider.CacheUpdateTypeEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}

		}
		#endregion

		
		#region DeepLoad Property Collections

		/// <summary>
		///		Deep Loads the <see cref="TList&lt;CacheUpdateTypeEnum&gt;"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheUpdateTypeEnum> entityCollection)
		{
			// Same defaults as the single-entity overload, applied to every entity in the list.
			DeepLoad(entityCollection,  false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="TList&lt;CacheUpdateTypeEnum&gt;"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheUpdateTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection,  deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="TList&lt;CacheUpdateTypeEnum&gt;"/> object with criteria based of the child 
		///		property collections only N-Level Deep
		/// </summary>
		/// <param name="deep">Specifies if the current entity is to be entirely loaded, which means that any nested child properties are loaded. <seealso cref="MeltaRex.NetTiers.Entities"/>.</param>
		/// <param name="deepLoadType">Inidicates the loading strategy to use while loading an object graph. <seealso cref="MeltaRex.NetTiers.Data.DeepLoadType" />.</param>
		/// <param name="childTypes">CacheUpdateTypeEnum Property Collections type Array To Include or Exclude from Load</param>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<CacheUpdateTypeEnum> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");	

			TransactionManager transactionManager = null;
    		NetTiersProvider currentProvider = null;

			try
			{
    		    // Find transactionManager
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	            currentProvider = ConnectionScope.Current.DataProvider;
                              
                // DeepLoad collection method executed
			    currentProvider.CacheUpdateTypeEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
            }
			catch(Exception exc)
			{
			    if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exc, layerExceptionPolicy) ) throw;
			}
		}
		#endregion
		#endregion
		
		#region Deep Save Methods


		/// <summary>
		/// Deep Saves the <see cref="CacheUpdateTypeEnum"/> object using its Primary Key.
		/// Deep save allows you to save all object hierarchies based on the entire object properties that 
		/// are derived from the generated Key property. Recursive operations are performed when
		/// loading all children objects.
		/// </summary>
		/// <param name="entity"><see cref="CacheUpdateTypeEnum"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheUpdateTypeEnum entity)
		{
			// IncludeChildren with no child types passed.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the <see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> object using its Primary Key.
		/// Deep save allows you to save all object hierarchies based on the entire object properties that 
		/// are derived from the generated Key property. Recursive operations are performed when
		/// loading all children objects.
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.CacheUpdateTypeEnum"/> instance</param>
		/// <param name="deepSaveType">Inidicates the saving strategy to use while saving an object graph <seealso cref="DeepSaveType" />.</param>
		/// <param name="childTypes">CacheUpdateTypeEnum Property Collections type Array To Include or Exclude from saving</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheUpdateTypeEnum entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");	
		    
		    if (!entity.IsValid) 
		    {
				// Unlike Insert, Update and Save, no error text from entity.Error is attached to
				// this exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}

		    bool isSuccess = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    // This overload is called without noTranByDefault, so the single-entity deep save
    		    // takes whatever the parameterless ValidateOrCreateTransaction does, unlike
    		    // Insert, Update and Save. The commit below runs only when no transaction existed
    		    // before the call, so a caller's own transaction is never committed from here.
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
                currentProvider = ConnectionScope.Current.DataProvider;

                // DeepSave method executed
				isSuccess = currentProvider.CacheUpdateTypeEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
		    }		    
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) throw;
		    }
		    return isSuccess;
		}


		/// <summary>
		/// Deep Saves the <see cref="TList&lt;CacheUpdateTypeEnum&gt;"/> object using its Primary Key.
		/// Deep save allows you to save all object hierarchies based on the entire object properties that 
		/// are derived from the generated Key property. Recursive operations are performed when
		/// loading all children objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;CacheUpdateTypeEnum&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<CacheUpdateTypeEnum> entityCollection)
		{
			// IncludeChildren with no child types passed.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the <see cref="TList&lt;CacheUpdateTypeEnum&gt;"/> object using its Primary Key.
		/// Deep save allows you to save all object hierarchies based on the entire object properties that 
		/// are derived from the generated Key property. Recursive operations are performed when
		/// loading all children objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;CacheUpdateTypeEnum&gt; instance</param>
		/// <param name="deepSaveType">Inidicates the saving strategy to use while saving an object graph <seealso cref="DeepSaveType" />.</param>
		/// <param name="childTypes">CacheUpdateTypeEnum Property Collections type Array To Include or Exclude from saving</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<CacheUpdateTypeEnum> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");	

		    if (!entityCollection.IsValid) 
		    {
				// No per-entity errors are gathered here, unlike the other collection methods.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

		    bool isSuccess = false;
		    bool hasTransaction = false;
		    TransactionManager transactionManager = null;
		    NetTiersProvider currentProvider = null;

		    try
		    {
			    // Find transactionManager
				hasTransaction = ConnectionScope.Current.HasTransaction;
			
    		    // The collection deep save calls ValidateOrCreateTransaction without
    		    // noTranByDefault as well. All entities in the list go through one provider call
    		    // on the same transaction, so a failure rolls back the whole batch when this
    		    // method opened the transaction.
    		    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
                currentProvider = ConnectionScope.Current.DataProvider;

                // Save collection method executed
				isSuccess = currentProvider.CacheUpdateTypeEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

                // commit if we are in its scope
                if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
		    }		    
		    catch (Exception exceptionInternal)
		    {
		        if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
			    if( DomainUtil.HandleException(exceptionInternal, layerExceptionPolicy) ) throw;
		    }
		    return isSuccess;
		}
		#endregion
	}
}
