#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Services;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base class to inherit from for the <c>CacheAuditDocumentPropertyValueService</c> class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class CacheAuditDocumentPropertyValueServiceBase : ServiceBase<CacheAuditDocumentPropertyValue, CacheAuditDocumentPropertyValueKey>
	{
		#region declarations

		#region security

		/// <summary>
		/// One security context is shared by every instance of this service in the process, because
		/// the field and the property that exposes it are static. Every public operation below
		/// passes its own operation name to it before touching data.
		/// </summary>
		private static SecurityContext<CacheAuditDocumentPropertyValue> securityContext = new SecurityContext<CacheAuditDocumentPropertyValue>();
		
		#endregion
		
		/// <summary>
		/// This is the exception policy name handed to DomainUtil.HandleException in every catch
		/// block. It must match a policy configured for the Enterprise Library exception handling
		/// block, or that policy will not be applied.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";		
		/// <summary>
		/// Every data call passes this flag to ConnectionScope.ValidateOrCreateTransaction, except
		/// Delete by id and the two DeepSave overloads, which call the parameterless overload.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#endregion
	
		#region Constructor
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="CacheAuditDocumentPropertyValueServiceBase"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyValueServiceBase()
		{
		}
		
		#endregion Constructor
		
		/// <summary>
		/// Creates a new <see cref="CacheAuditDocumentPropertyValue"/> instance.
		/// </summary>
		/// <param name="_propertyTypeId">_property type id.</param>
		/// <param name="_valueId">_value id.</param>
		/// <param name="_operation">_operation.</param>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyValue"/> instance.</returns>		
		public static CacheAuditDocumentPropertyValue CreateCacheAuditDocumentPropertyValue(System.Int16 _propertyTypeId, System.Int32? _valueId, System.String _operation)
		{
			// The entity is only built in memory here. Nothing is written until Insert, Save or
			// DeepSave is called with it.
			var entity = new CacheAuditDocumentPropertyValue();
			entity.PropertyTypeId = _propertyTypeId;
			entity.ValueId = _valueId;
			entity.Operation = _operation;
			return entity;
		}
		
		#region Properties

		/// <summary>
		/// 	Gets the SecurityContext for the service
		/// </summary>
		/// <value>
		/// 	A SecurityContext instance.
		/// </value>
		public static SecurityContext<CacheAuditDocumentPropertyValue> SecurityContext
		{
			get {return securityContext;}
		}
		
		#endregion

 		#region Get By Property TypeId	
				
		/// <summary>
		///	Gets a list of items matching the PropertyTypeId key-criterion.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId)
		{
			// Every read follows the same pattern: join or open the connection scope's
			// transaction, read through the provider, and on failure roll back any open
			// transaction. The exception policy then decides whether the error is rethrown. When
			// the policy swallows the error, null is returned.
			SecurityContext.IsAuthorized("GetByPropertyTypeId");
			
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				// The transaction is taken from ConnectionScope, so a caller that already opened
				// one has this read run inside it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<CacheAuditDocumentPropertyValue>(dataRepository.CacheAuditDocumentPropertyValueProvider.GetByPropertyTypeId(transactionManager, _propertyTypeId));
			} 
			catch (Exception ex)
			{
				// The rollback runs whenever the transaction is still open, including one the
				// caller opened before this call.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// HandleException returning true means the policy wants the original exception
				// rethrown with its stack intact. Otherwise execution falls through and the
				// default result is returned.
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		///	Gets a list of items matching the PropertyTypeId key-criterion.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<CacheAuditDocumentPropertyValue> GetByPropertyTypeId(System.Int16 _propertyTypeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyTypeId");
			// totalCount is set to -1 before the try block, so the out parameter has a defined
			// value even when the provider throws and the policy swallows the error. A caller can
			// read -1 as "no count available".
			totalCount = -1;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<CacheAuditDocumentPropertyValue>(dataRepository.CacheAuditDocumentPropertyValueProvider.GetByPropertyTypeId(transactionManager, _propertyTypeId, start, pageLength, out totalCount));
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		#endregion

		#region Get By Id

		/// <summary>
		/// 	Gets an <see cref="CacheAuditDocumentPropertyValue"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retrieve.</param>
		/// <returns>An <see cref="CacheAuditDocumentPropertyValue"/> object from the DataSource.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override CacheAuditDocumentPropertyValue Get(CacheAuditDocumentPropertyValueKey key)
		{		
			// key must not be null; its Id is read before authorization or any data access takes
			// place.
			return GetById(key.Id);
		}
		
		/// <summary>
		///	Gets an <see cref="CacheAuditDocumentPropertyValue"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">The id.</param>
		/// <returns>An <see cref="CacheAuditDocumentPropertyValue"/> object from the datasource.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyValue GetById(System.Int32 _id)
		{
			SecurityContext.IsAuthorized("GetById");
			CacheAuditDocumentPropertyValue entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// Returns null when the provider finds no row or when a swallowed exception leaves
				// the initial null in place.
				entity = dataRepository.CacheAuditDocumentPropertyValueProvider.GetById(transactionManager, _id);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entity;
		}
		
		/// <summary>
		///	Gets an <see cref="CacheAuditDocumentPropertyValue"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id">The id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows in query.</param>
		/// <returns>An <see cref="CacheAuditDocumentPropertyValue"/> object from the datasource.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyValue GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			totalCount = -1;
			CacheAuditDocumentPropertyValue entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// The paging arguments and totalCount are passed straight to the provider's
				// GetById overload. The result is still a single entity.
				entity = dataRepository.CacheAuditDocumentPropertyValueProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entity;
		}
		
		#endregion 

		#region GetAll

		/// <summary>
		/// 	Gets All entities
		/// </summary>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public override TList<CacheAuditDocumentPropertyValue> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// Loads every row in one call. Use the paged overload for large tables.
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.GetAll(transactionManager);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Gets All entities using pagination
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows in query.</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// Pre-set to -1 for the same reason as the other paged reads: the out value stays
			// defined if a swallowed error stops the provider call.
			totalCount = -1;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		#endregion 
		
		#region GetPaged

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>	
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> GetPaged(out int totalCount)
		{
			// Passing start 0 and pageLength int.MaxValue asks for every row in one page, with no
			// filter and no ordering, while still reporting the total count.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null where clause and a null order-by mean no filter and the provider's default
			// ordering.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">The <see cref="WHERE"/> condition of the query.</param>
		/// <param name="orderBy">The <see cref="ORDER"></see> BY condition of the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public override TList<CacheAuditDocumentPropertyValue> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// The caller's totalCount is overwritten with -1 first. It only changes when the
			// provider call completes.
			totalCount = -1;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as text, not as parameters.
				// Build them from filter parameter collections rather than from raw caller input
				// where possible.
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Gets the total number of rows meeting the whereClause condition.
		/// </summary>
		/// <param name="whereClause">The <see cref="WHERE"/> condition of the query.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>	
		/// <returns>The total number of records for the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The total is obtained by running the full query with start 0 and pageLength
			// int.MaxValue. The page of rows is thrown away and only the count is kept, so the
			// cost grows with the number of matching rows. If a swallowed error occurs, the result
			// is -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">The <see cref="WHERE"/> condition of the query.</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// Runs the where clause without paging, so every matching row is returned.
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.Find(transactionManager, whereClause);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">The <see cref="WHERE"/> condition of the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public override TList<CacheAuditDocumentPropertyValue> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// count is -1 unless the provider call completes.
			totalCount = -1;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string order-by overload. A null order leaves the ordering to the
			// provider.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <param name="sortColumns">The collection of sorting columns</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString() is called on it before authorization runs,
			// so null fails here with a NullReferenceException.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <param name="orderBy">Determines the sort order</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			NetTiersProvider dataRepository = null;

			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// The filter collection is passed to the provider as is. A null or empty
				// collection is handled, or not, by the provider.
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.Find(transactionManager, parameters, orderBy);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <param name="sortColumns">The collection of sorting columns</param>
		/// <param name="start">start Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">count out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, for the same reason as the unpaged overload:
			// ToString() is called on it first.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}


		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <param name="orderBy">Determines the sort order</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;CacheAuditDocumentPropertyValue&gt;"/> class.</returns>
		public virtual TList<CacheAuditDocumentPropertyValue> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count is pre-set to -1 so it is defined even when an error is swallowed.
			count = -1;
			TransactionManager transactionManager = null;
			TList<CacheAuditDocumentPropertyValue> entityCollection = null;
			NetTiersProvider dataRepository = null;

			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityCollection = dataRepository.CacheAuditDocumentPropertyValueProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		#endregion 
		
		#region Insert

		/// <summary>
		/// 	Inserts a <see cref="CacheAuditDocumentPropertyValue"/> object into the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object to insert.</param>
		/// <returns>true if operation is successful.</returns>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(CacheAuditDocumentPropertyValue entity)
		{
			// Writes follow a second pattern. Validate before touching the database, remember
			// whether a transaction was already open, do the work, and commit only a transaction
			// this call began.
			SecurityContext.IsAuthorized("Insert");
			// Validation happens outside the try block. An invalid entity throws
			// EntityNotValidException straight to the caller, without reaching the exception
			// policy and without opening a transaction.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				// This must be read before ValidateOrCreateTransaction. After that call a
				// transaction may exist that this method created itself, and the check could no
				// longer tell the two cases apart.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.Insert(transactionManager, entity);
				
				// The method commits only when no transaction existed on entry. A transaction
				// begun by the caller is left open for the caller to commit, so several writes can
				// be grouped atomically.
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				// Any failure rolls back the open transaction, whether it came from this call or
				// from the caller. Caller-owned work done earlier in the same transaction is
				// undone as well.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			// The result is false when the provider reports failure or when the policy swallows an
			// exception.
			return retVal;			
		} 
		
		/// <summary>
		/// 	Inserts a collection of <see cref="CacheAuditDocumentPropertyValue"/> objects into the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="CacheAuditDocumentPropertyValue"/> objects to insert.</param>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<CacheAuditDocumentPropertyValue> Insert(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The collection is checked as a whole. A single invalid entity rejects the entire
			// batch, and the errors of all entities are gathered into the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
						
			try
			{	
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
								
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// All inserts share one transaction, so a failure part way through rolls back the
				// rows already inserted by this call.
				dataRepository.CacheAuditDocumentPropertyValueProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			
			// The same collection instance that was passed in is returned. It comes back even when
			// a swallowed error means nothing was stored.
			return entityCollection;
		}
		
		#endregion
		
		#region Update
		
		/// <summary>
		/// 	Updates an existing <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object to update.</param>
		/// <returns>true if operation is successful.</returns>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(CacheAuditDocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Invalid entities are rejected before any transaction is opened, as in Insert.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				// Captured before the transaction is created, so that only a transaction started
				// here is committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.Update(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			// The result is false when the provider reports failure or when an error is swallowed.
			return retVal;			
		}

		/// <summary>
		/// 	Updates the specified <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="CacheAuditDocumentPropertyValue"/> object to Update.</param>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheAuditDocumentPropertyValue> Update(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// A single invalid entity rejects the whole batch, and nothing is updated.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Every update runs in one transaction and is committed together, only when this
				// call opened it.
				dataRepository.CacheAuditDocumentPropertyValueProvider.Update(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			
			return entityCollection;			
		}
		
		#endregion
		
		#region Save

		/// <summary>
		/// 	Save an <see cref="CacheAuditDocumentPropertyValue"/> instance to the database
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The saved entity.</returns>
		/// <remarks>
		/// 	This function will perform an insert or update, depending on the state of the entity. 
		/// 	If the entity state is new or dirty, an update is performed. If the entity does not exist in the database, 
		/// 	an insert is performed. If the entity exists and has not been modified, no save is performed.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override CacheAuditDocumentPropertyValue Save(CacheAuditDocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save is validated like Insert and Update. The provider chooses between insert and
			// update from the entity state, as described in the remarks above.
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

				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored. The caller gets the entity back whether
				// or not a row was written.
				dataRepository.CacheAuditDocumentPropertyValueProvider.Save(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			
			
			// When the exception policy swallows an error, this same entity is returned unchanged,
			// with no sign that the save failed.
			return entity;
		}

		/// <summary>
		/// 	Save a collection of <see cref="CacheAuditDocumentPropertyValue"/> instances to the database
		/// </summary>
		/// <param name="entityCollection">The collection of entity.</param>
		/// <remarks>
		/// 	This function will perform an insert or update, depending on the state of the entity. 
		/// 	If the entity state is new or dirty, an update is performed. If the entity does not exist in the database, 
		/// 	an insert is performed. If the entity exists and has not been modified, no save is performed.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheAuditDocumentPropertyValue> Save(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{	
			SecurityContext.IsAuthorized("Save");
			// One invalid entity rejects the whole collection before anything is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The collection is saved in one transaction and committed here only when no
				// transaction existed on entry.
				dataRepository.CacheAuditDocumentPropertyValueProvider.Save(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			
			
			return entityCollection;
		}
		
		#endregion
		
		#region Delete

		/// <summary>
		/// 	Deletes an <see cref="CacheAuditDocumentPropertyValue"/> object from the database.
		/// </summary>
		/// <param name="entity">The <see cref="CacheAuditDocumentPropertyValue"/> object to delete.</param>
		/// <returns>true if operation is successful.</returns>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(CacheAuditDocumentPropertyValue entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Even deletes require the entity to pass validation. An entity that fails its
			// validation rules cannot be deleted through this overload; use Delete by id instead.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The result is false when the provider reports that nothing was deleted or when
				// an error is swallowed.
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.Delete(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return retVal;
		}
		
		/// <summary>
		/// 	Deletes a collection of <see cref="CacheAuditDocumentPropertyValue"/> objects from the database.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="CacheAuditDocumentPropertyValue"/> objects to delete.</param>
		/// <exception cref="EntityNotValidException"/>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<CacheAuditDocumentPropertyValue> Delete(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deleting a collection requires every entity in it to be valid. Otherwise nothing is
			// deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// All deletes share one transaction, so they succeed or fail together.
				dataRepository.CacheAuditDocumentPropertyValueProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		/// <summary>
		/// 	Deletes the specified <see cref="CacheAuditDocumentPropertyValue"/> object from the database.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to delete.</param>
		/// <returns>true if operation is successful.</returns>
		public bool Delete(CacheAuditDocumentPropertyValueKey key)
		{
			// key must not be null; only its Id is used. The entity-level validation done in
			// Delete(entity) is skipped.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// 	Deletes an <see cref="CacheAuditDocumentPropertyValue"/> object from the datasource.
		/// </summary>
		/// <param name="_id">The id.</param>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <returns>true if operation is successful; false otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _id)
		{
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless ValidateOrCreateTransaction instead of passing
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(); // use a transaction
				
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Deletes by primary key alone. No entity is loaded or validated first.
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.Delete(transactionManager, _id);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}	
		#endregion Delete

		
		/// <summary>
		/// 	Gets the Index Values from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the index values from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetCacheIndexValueListByTypeIdAndLastId(System.Int32? typeId, System.Int64? lastId)
		{
			// The procedure-style queries return a raw DataSet rather than entities. Read them in
			// the same transactional scope as the other reads, but they are never committed here.
			SecurityContext.IsAuthorized("GetCacheIndexValueListByTypeIdAndLastId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// typeId and lastId are nullable and are passed through as given. How null is
				// treated is decided by the provider.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetCacheIndexValueListByTypeIdAndLastId(transactionManager, typeId, lastId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			// null when the policy swallows an error. Check for null before reading tables from
			// the DataSet.
			return returnSet;
		}			
		
		/// <summary>
		/// 	Gets the Index Values from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the index values from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetCacheIndexValueListByTypeIdAndLastId(System.Int32? typeId, System.Int64? lastId, int start, int pageLength)
		{
			SecurityContext.IsAuthorized("GetCacheIndexValueListByTypeIdAndLastId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// In the provider's paged overload, start and pageLength come before typeId and
				// lastId. Keep this order if the call is edited.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetCacheIndexValueListByTypeIdAndLastId(transactionManager, start, pageLength, typeId, lastId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return returnSet;
		}			
		
		/// <summary>
		/// 	Gets the last id from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the last id from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetLastIdByTypeId(System.Int32? typeId)
		{
			SecurityContext.IsAuthorized("GetLastIdByTypeId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// typeId is nullable and is passed to the provider unchanged.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetLastIdByTypeId(transactionManager, typeId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return returnSet;
		}			
		
		/// <summary>
		/// 	Gets the last id from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the last id from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetLastIdByTypeId(System.Int32? typeId, int start, int pageLength)
		{
			SecurityContext.IsAuthorized("GetLastIdByTypeId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// The provider's paged overload takes start and pageLength before typeId.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetLastIdByTypeId(transactionManager, start, pageLength, typeId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return returnSet;
		}			
		
		/// <summary>
		/// 	Gets the Audit CacheDocument Index Values from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the Audit CacheDocument Index Values from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetNewIdsByLastIdAndTypeId(System.Int32? typeId, System.Int64? lastId)
		{
			SecurityContext.IsAuthorized("GetNewIdsByLastIdAndTypeId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// lastId lets a caller ask only for what changed after the last id it has already
				// processed. Pair it with GetLastIdByTypeId to move that marker forward.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetNewIdsByLastIdAndTypeId(transactionManager, typeId, lastId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return returnSet;
		}			
		
		/// <summary>
		/// 	Gets the Audit CacheDocument Index Values from the CacheAudit table indexed by type id.
		/// </summary>
		/// <returns>Returns the Audit CacheDocument Index Values from the CacheAudit table indexed by type id.</returns>
		public virtual System.Data.DataSet GetNewIdsByLastIdAndTypeId(System.Int32? typeId, System.Int64? lastId, int start, int pageLength)
		{
			SecurityContext.IsAuthorized("GetNewIdsByLastIdAndTypeId");
			bool hasTransaction = false;
			System.Data.DataSet returnSet = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// As in the other paged queries, start and pageLength are passed before typeId and
				// lastId.
				returnSet = dataRepository.CacheAuditDocumentPropertyValueProvider.GetNewIdsByLastIdAndTypeId(transactionManager, start, pageLength, typeId, lastId);
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}

			return returnSet;
		}	

		
		#region DeepLoad

		/// <summary>
		/// 	Deep Loads the <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyValue DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// GetById runs its own authorization check and transaction handling, so a failing
			// lookup is handled by the exception policy before the deep load is attempted.
			CacheAuditDocumentPropertyValue entity = GetById(_id);
			// A missing row, or a swallowed error, yields null. In that case no deep load is
			// attempted, and null is returned.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;	
		}
		
		/// <summary>
		/// 	Deep Load the <see cref="CacheAuditDocumentPropertyValue"/> object with default DeepLoadProperty collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual void DeepLoad(CacheAuditDocumentPropertyValue entity)
		{
			// deep false means child collections are only initialised to empty collections, not
			// filled.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren,  System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Load the <see cref="CacheAuditDocumentPropertyValue"/> object with criteria based of the child 
		///		Property collection in PropertiesList. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual void DeepLoad(CacheAuditDocumentPropertyValue entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	

		/// <summary>
		/// 	Deep Load the entity based on specified criteria.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">specify when properties of the object is null whether to load it with default property list, 
		/// if false, then only load the DeepLoadProperties</param>
		/// <param name="deepLoadType">The DeepLoad Method to use</param>
		/// <param name="childTypes">The Properties to exclude from deep loading</param>
		/// <remarks>
		/// 		Deep Loads the <see cref="CacheAuditDocumentPropertyValue"/> object. 
		/// 		If deep is true, then this function will deep load all child types that are known.
		///			Otherwise, only the collection properties for child types will be initialized to a new empty collection.
		///			The nested classes' nested classes may not be initialized as the default behavior is one level deep.
		///			Lazy loading properties are not initialized during a DeepLoad. Use the <see cref="ILazyLoadable"/> 
		///			interface to initialize Lazy loading properties.
		/// </remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheAuditDocumentPropertyValue entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{							
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// The entity is filled in place; nothing is returned. A swallowed error leaves it
				// partly loaded or not loaded at all.
				dataRepository.CacheAuditDocumentPropertyValueProvider.DeepLoad(transactionManager,entity, deep, deepLoadType, childTypes);
				
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{
			// Defaults are deep false, IncludeChildren, and no child types excluded.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren,  System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheAuditDocumentPropertyValue> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren,  System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="CacheAuditDocumentPropertyValue"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<CacheAuditDocumentPropertyValue> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// The entities in the collection are filled in place within one connection scope.
				dataRepository.CacheAuditDocumentPropertyValueProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
		}		
				
		#endregion 
		
			
		#region DeepSave

		/// <summary>
		/// 	Deep Save the <see cref="CacheAuditDocumentPropertyValue"/> object with criteria based of the child 
		///		Property collection in PropertiesList. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheAuditDocumentPropertyValue entity)
		{
			// Defaults to IncludeChildren with no extra child types.
			return this.DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Save the entity based on specified DeepSaveType.
		/// </summary>
		/// <remarks>
		/// 		Deep Save the entity and all types found in the properties List.
		///			Additionally, can deep save a child type if the type is not already
		///			in the property list using the addChildTypes optional parameter.
		/// </remarks>		
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">The DeepSave Method to use</param>
		/// <param name="childTypes">Additional child types to deep save that are not found in properties list</param>
		/// <returns>true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheAuditDocumentPropertyValue entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, the exception thrown here carries no error text from the entity.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
			    // DeepSave always uses the parameterless ValidateOrCreateTransaction, so the
			    // entity and its children are written through the same transaction.
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(); // use a transaction
				dataRepository = ConnectionScope.Current.DataProvider;

				// The entity and its related children are written in one transaction, so a failure
				// in any child rolls back the parent as well.
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// Committed only when this call opened the transaction; an outer transaction is
				// left for the caller.
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Deep Save a collection object of <see cref="CacheAuditDocumentPropertyValue"/> instances.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<CacheAuditDocumentPropertyValue> entityCollection)
		{
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Save a collection object of <see cref="CacheAuditDocumentPropertyValue"/> instances.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<CacheAuditDocumentPropertyValue> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The collection is rejected as a whole if any entity is invalid, and nothing is
			// saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{			
				hasTransaction = ConnectionScope.Current.HasTransaction;
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(); // use a transaction
				dataRepository = ConnectionScope.Current.DataProvider;
				// Every entity and its children share one transaction and are committed together.
				retVal = dataRepository.CacheAuditDocumentPropertyValueProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			} 
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex,layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		
		#endregion
	
	} // end class
} // end namespace
