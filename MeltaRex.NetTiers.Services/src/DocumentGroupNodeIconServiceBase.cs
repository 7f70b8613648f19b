#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Security.Permissions;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///This class is the Service base class for DocumentGroupNodeIcon related operations.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentGroupNodeIconServiceBase : ServiceBase<DocumentGroupNodeIcon, DocumentGroupNodeIconKey>
	{	
	#region Fields 
		/// <summary>
		/// One security context is shared by every instance and thread, because it is static.
		/// Changes made through the SecurityContext property affect every caller in the process.
		/// </summary>
		static SecurityContext<DocumentGroupNodeIcon> securityContext = new SecurityContext<DocumentGroupNodeIcon>();
		/// <summary>
		/// Name of the Enterprise Library exception-handling policy used by every catch block in
		/// this class. It must match a policy name in configuration for HandleException to apply
		/// it.
		/// </summary>
		static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction in most methods. Since it is false, those calls
		/// are expected to start a transaction when none is present in the current ConnectionScope.
		/// </summary>
		static readonly bool noTranByDefault = false;
	#endregion

	#region Constructors

		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeIconServiceBase"/> instance.
		/// </summary>
		public DocumentGroupNodeIconServiceBase()
		{
		}

	#endregion Constructors

		/// <summary>
		/// The CreateDocumentGroupNodeIcon method enables you to create new instance of the DocumentGroupNodeIcon class
		/// </summary>
		public static DocumentGroupNodeIcon CreateDocumentGroupNodeIcon(Int32 _nodeId, Byte[] _nodeIconData, String _defaultNodeSystemName)
		{
			// Only builds an object in memory. Nothing is persisted, and no authorization or
			// validation runs until Insert or Save is called. The byte array is assigned by
			// reference, so later changes to the caller's array show up in the entity.
			DocumentGroupNodeIcon entity = new DocumentGroupNodeIcon();
			entity.NodeId = _nodeId;
			entity.NodeIconData = _nodeIconData;
			entity.DefaultNodeSystemName = _defaultNodeSystemName;
			return entity;
		}

		/// <summary>
		/// Exposes the security context that is currently loaded.
		/// This scecurity context can be used to administer security at runtime.
		/// </summary>
		public static SecurityContext<DocumentGroupNodeIcon> SecurityContext
		{
			get
			{
				// This returns the static instance itself, not a copy, so changes made through it
				// apply to every service instance.
				return securityContext;
			}
		}	

	#region Get By Index Functions
		
		/// <summary>
		/// Gets an instance of <see cref="DocumentGroupNodeIcon"/> class from the data source managed with the DocumentGroupNodeIconProvider.<br/>
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retrieve.</param>
		/// <returns>An instance of <see cref="DocumentGroupNodeIcon"/> if found; <see langword="null"/> if no match was found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon Get(MeltaRex.NetTiers.Entities.DocumentGroupNodeIconKey key)
		{
		    // The key carries only NodeId, so lookup by key is the same as lookup by node id. A
		    // null key throws NullReferenceException before any authorization check.
		    return GetByNodeId(key.NodeId);
		}

			
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_nodeId">The node identifier.</param>
		/// <returns> A <see cref="DocumentGroupNodeIcon"/> instance if found; <c>null</c> if no match was found. </returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeIcon GetByNodeId(Int32 _nodeId)
		{
			// Authorization is checked first, outside the try block, so its outcome is never
			// subject to the rollback or the exception policy.
			SecurityContext.IsAuthorized("GetByNodeId");
			MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;

				// The read runs under the transaction from ConnectionScope, so it sees uncommitted
				// changes made earlier in the same scope.
				entity = database.DocumentGroupNodeIconProvider.GetByNodeId(txManager, _nodeId);
			}
			catch (System.Exception ex)
			{
				// Rolling back here ends the whole shared transaction, including work a caller did
				// earlier in the same ConnectionScope, not just this read. The IsOpen check avoids
				// rolling back a transaction that was never opened or has already finished.
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				// HandleException applies the configured exception policy and reports whether to
				// rethrow. When it returns false, the error is swallowed and the method returns
				// entity as null, so callers cannot tell a failure from "no row found" by the
				// return value alone.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_nodeId">The node identifier.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns> A <see cref="DocumentGroupNodeIcon"/> instance if found; <c>null</c> if no match was found. </returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeIcon GetByNodeId(Int32 _nodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeId");
			// Preset to -1 so that an out value is always assigned. If the provider call throws
			// and the policy swallows the error, callers see -1 rather than a row count.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;

				// The provider fills totalCount. Because NodeId is the primary key, at most one
				// entity comes back whatever start and pageLength are.
				entity = database.DocumentGroupNodeIconProvider.GetByNodeId(txManager, _nodeId, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
	#endregion
	
	#region Find By Index Functions

	#endregion	
	
	#region Get Functions			
			
		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public override TList<DocumentGroupNodeIcon> GetAll()
		{
			// Like the other readers, this checks authorization and then reads in the shared or a
			// new transaction. A swallowed failure returns null instead of a list.
			SecurityContext.IsAuthorized("GetAll");
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				database = ConnectionScope.Current.DataProvider;

				entityCollection = database.DocumentGroupNodeIconProvider.GetAll(txManager);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <param name="start">Row at wich to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeIcon> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// Stays -1 if the provider call fails and the error is swallowed.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				database = ConnectionScope.Current.DataProvider;

				entityCollection = database.DocumentGroupNodeIconProvider.GetAll(txManager, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}				
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeIcon> GetPaged(out int totalCount)
		{
			// Start 0 with int.MaxValue as the page length asks for every row in a single page.
			// Null where and order clauses leave the rows unfiltered and in provider order.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="start">Row at wich to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeIcon> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
							
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public override TList<DocumentGroupNodeIcon> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetPaged");
			// Stays -1 after a swallowed failure. The convenience overloads pass this value
			// straight back to their callers.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				database = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are handed to the provider as they are. Null for either
				// leaves that clause unapplied, as the overloads above rely on.
				entityCollection = database.DocumentGroupNodeIconProvider.GetPaged(txManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Gets the total rows count.
		/// </summary>
		/// <returns>The Row Count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The fetched rows are discarded, and only the out count is kept. This still loads
			// every matching row, because the page length is int.MaxValue. A swallowed error
			// returns -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// The same value is both returned and written to the out parameter.
			return totalCount;
		}
		
	#endregion
		
	#region Find Functions
		
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the DocumentGroupNodeIcon table.
		/// </summary>
		/// <param name="whereClause">The WHERE clause.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeIcon> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				database = ConnectionScope.Current.DataProvider;

				// whereClause is passed to the provider unchanged, so its text must be valid for
				// the provider's query.
				entityCollection = database.DocumentGroupNodeIconProvider.Find(txManager, whereClause);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>
		public override TList<DocumentGroupNodeIcon> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 when the exception policy swallows a failure.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			TransactionManager txManager = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				database = ConnectionScope.Current.DataProvider;

				entityCollection = database.DocumentGroupNodeIconProvider.Find(txManager, whereClause, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		///	Returns a typed collection of DocumentGroupNodeIcon objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>		
		public virtual TList<DocumentGroupNodeIcon> Find(IFilterParameterCollection parameters)
		{
			// The null order-by is cast to string so the call resolves to the string overload, not
			// the ISortColumnCollection one.
			return Find(parameters, (string)null);
		}		
		/// <summary>
		/// Returns a typed collection of DocumentGroupNodeIcon objects.
		/// </summary>
		/// <param name="sortColumns">A collection of sort columns.</param>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>		
		public virtual TList<DocumentGroupNodeIcon> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns.ToString() becomes the ORDER BY text. A null sortColumns throws
			// NullReferenceException here, before authorization is checked.
			return Find(parameters, sortColumns.ToString());
		}		
		/// <summary>
		/// Returns a typed collection of DocumentGroupNodeIcon objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>		
		public virtual TList<DocumentGroupNodeIcon> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager txManager = null;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				entityCollection = database.DocumentGroupNodeIconProvider.Find(txManager, parameters, orderBy);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}		
		
		/// <summary>
		/// Returns a typed collection of DocumentGroupNodeIcon objects.
		/// </summary>
		/// <param name="sortColumns">A collection of sort columns.</param>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>		
		public virtual TList<DocumentGroupNodeIcon> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As in the unpaged overload, the sort collection is flattened to its ToString() form
			// before authorization and paging run.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}		
		/// <summary>
		/// Returns a typed collection of DocumentGroupNodeIcon objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> class.</returns>		
		public virtual TList<DocumentGroupNodeIcon> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// Preset to -1 so callers can recognize a failure that the exception policy swallowed.
			count = -1;
			TransactionManager txManager = null;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection = null;
			NetTiersProvider database = null;
				
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				entityCollection = database.DocumentGroupNodeIconProvider.Find(txManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		#endregion Find Functions
		
		#region Insert Methods
		/// <summary>
		/// Inserts a DocumentGroupNodeIcon instance.
		/// <para>This method uses the underlying provider Insert function which is generally a parameterized SQL Insert Statement.</para>		
		/// </summary>
		/// <param name="entity">A <see cref="DocumentGroupNodeIcon"/> instance</param>
		/// <returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentGroupNodeIcon entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly, bypassing the rollback and the exception policy
			// below. A null entity throws NullReferenceException here.
			if (!((MeltaRex.NetTiers.Entities.EntityBaseCore)entity).IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction runs, because
				// that call may open a transaction and make this flag true. Here the flag records
				// whether the caller already owned a transaction, not whether this call succeeded.
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				
				// The returned flag comes from the provider. It stays false if an exception was
				// swallowed by the exception policy.
				retVal = database.DocumentGroupNodeIconProvider.Insert(txManager, entity);
				// Commit only when this method opened the transaction itself. If the caller
				// supplied one, the caller decides when to commit, so these inserts stay part of
				// its larger unit of work.
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();			
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		/// <summary>
		/// Inserts a collection of DocumentGroupNodeIcon instances.
		/// <para>This method uses the underlying Provider to insert entities in a transaction.</para>
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</param>
		/// <returns>The inserted <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentGroupNodeIcon> Insert(TList<DocumentGroupNodeIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The collection counts as invalid if any member is. The error text combines every
			// member's errors through GetErrorsFromList. This throw happens outside the try, so
			// the exception policy is not applied.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool success = false;	
			TransactionManager txManager = null;			
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				
				database.DocumentGroupNodeIconProvider.Insert(txManager, entityCollection);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
			// The same collection instance is returned whether or not the insert succeeded. After
			// a swallowed failure it may be only partly persisted in a rolled-back transaction.
			return entityCollection;
		}
		#endregion
		#region Save Methods
		/// <summary>
		/// Save changes made to a <see cref="DocumentGroupNodeIcon"/> instance.
		/// <para>This method uses the underlying provider Save function which is generally a parameterized SQL Update Statement.</para>
		/// </summary>
		/// <param name="entity">A <see cref="DocumentGroupNodeIcon"/> instance</param>
		/// <returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentGroupNodeIcon entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Thrown outside the try block, so this bypasses both the rollback and the exception
			// policy.
			if (!((MeltaRex.NetTiers.Entities.EntityBaseCore)entity).IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				
				// Same pattern as Insert: the provider reports success, and the commit below runs
				// only when this method created the transaction.
				retVal = database.DocumentGroupNodeIconProvider.Update(txManager, entity);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();			
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		/// <summary>
		/// Save a collection of DocumentGroupNodeIcon instances.
		/// <para>This method uses the underlying Provider to save entities in a transaction.</para>
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</param>
		/// <returns>The saved <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNodeIcon> Update(TList<DocumentGroupNodeIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				// Thrown outside the try block, so no transaction is opened or rolled back for an
				// invalid collection.
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool success = false;			
			TransactionManager txManager = null;			
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				
				// All entities in the collection are updated under one transaction. If one fails,
				// the whole batch is rolled back.
				database.DocumentGroupNodeIconProvider.Update(txManager, entityCollection);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}			   
		
			return entityCollection;
		}
		/// <summary>
		/// Save changes made to a <see cref="DocumentGroupNodeIcon"/> instance.
		/// <para>This method uses the underlying provider Save function which is generally a parameterized SQL Update Statement.</para>
		/// </summary>
		/// <param name="entity">A <see cref="DocumentGroupNodeIcon"/> instance</param>
		/// <returns><see cref="DocumentGroupNodeIcon"/></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentGroupNodeIcon Save(DocumentGroupNodeIcon entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Thrown outside the try block, so this bypasses both the rollback and the exception
			// policy.
			if (!((MeltaRex.NetTiers.Entities.EntityBaseCore)entity).IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
			// Same meaning as success in the other methods: true when the caller already owned a
			// transaction.
			bool sucess = false;
			TransactionManager txManager = null;
			try
			{
				sucess = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is ignored. The passed entity is returned, so any
				// state the provider writes back to it (keys, entity state) is visible to the
				// caller through the same reference.
				database.DocumentGroupNodeIconProvider.Save(txManager, entity);
				if (!sucess
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();			
			}
			catch (System.Exception ex) 
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		/// <summary>
		/// Save changes made to a collection of DocumentGroupNodeIcon instances.
		/// <para>This method uses the underlying Provider to save entities in a transaction.</para>
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</param>
		/// <returns>The saved <see cref="TList&lt;DocumentGroupNodeIcon&gt;"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNodeIcon> Save(TList<DocumentGroupNodeIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				// Thrown before any transaction work, so nothing is rolled back and the exception
				// policy is not applied.
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool success = false;

			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				// The provider decides per entity whether to insert, update or delete, all within
				// the single transaction acquired above.
				database.DocumentGroupNodeIconProvider.Save(txManager, entityCollection);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
						   
			return entityCollection;
		}
		#endregion
		#region Delete Methods
		/// <summary>
		/// Deletes an instance of DocumentGroupNodeIcon class.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentGroupNodeIcon"/> instance. Must have its <see cref="EntityBase.EntityId"/> in a valid state.</param>		
		/// <returns>True if Deletion is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentGroupNodeIcon entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity. An entity that fails validation cannot be
			// deleted through this overload, even though only its key is needed. Delete(Int32)
			// takes just the id and has no such check.
			if (!((MeltaRex.NetTiers.Entities.EntityBaseCore)entity).IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider database = ConnectionScope.Current.DataProvider;
				// The result is false when the provider reports nothing deleted, or when the
				// exception policy swallowed an error.
				retVal = database.DocumentGroupNodeIconProvider.Delete(txManager, entity);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;

		}
		
		/// <summary>
		/// Deletes a collection of DocumentGroupNodeIcon instances.
		/// </summary>
		/// <param name="entityCollection">A <see cref="DocumentGroupNodeIcon"/> collection</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentGroupNodeIcon> Delete(TList<DocumentGroupNodeIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{
				// One invalid member rejects the whole delete before any transaction is touched.
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool success = false;			
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				// The collection is deleted within one transaction, so if any row fails, every
				// deletion in this call is rolled back.
				database.DocumentGroupNodeIconProvider.Delete(txManager, entityCollection);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		   
			return entityCollection;
		}

    	/// <summary>
    	///  Deletes an instance of DocumentGroupNodeIcon class.
    	/// </summary>
    	/// <param name="key">The unique identifier of the entity to delete.</param>    	
    	/// <returns>True if Deletion is successful else False.</returns>
    	public bool Delete(MeltaRex.NetTiers.Entities.DocumentGroupNodeIconKey key)
    	{
    		// Delegates to the id overload, so authorization and transaction handling happen
    		// there. A null key throws before reaching it.
    		return Delete(key.NodeId);
    	}
    	
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_nodeId">The node identifier.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(Int32 _nodeId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless overload, unlike the other single-row
				// operations. As in the others, the commit below happens only when no transaction
				// existed beforehand.
				txManager = ConnectionScope.ValidateOrCreateTransaction();
				database = ConnectionScope.Current.DataProvider;
				
				// Deletes by primary key directly, without loading or validating an entity first.
				retVal = database.DocumentGroupNodeIconProvider.Delete(txManager, _nodeId);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;
		}		
		#endregion
		#region DeepLoad Methods
		
		/// <summary>
		/// DeepLoad the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection names in PropertyCollection.
		/// <para>Using the DeepLoadType.IncludeChildren method:</para>
		/// <para>The properties to EXCLUDE are specified by adding PropertyNames to the 
		/// child TList{Type} you want to exclude.</para>
		/// </summary>
		/// <param name="_nodeId">The node identifier.</param>
		/// <param name="deep">A flag indicating whether to recursively load all it's composite child property values.</param> 
		/// <param name="deepLoadType">Type of deepload method we want to use.</param>
		/// <param name="childTypes">The System.Type of each property that should NOT be deep loaded.</param>
		/// <remarks>If you set deep=true the whole object graph will be loaded.</remarks>
		/// <returns><see cref="DocumentGroupNodeIcon"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeIcon DeepLoadByNodeId(Int32 _nodeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByNodeId");
			// This flag is read but not used later in this method. The transaction handling is
			// done inside GetByNodeId and DeepLoad.
			bool success = ConnectionScope.Current.HasTransaction;
			// Loading and deep loading are two separate service calls. Each one checks
			// authorization and enlists in the current ConnectionScope on its own.
			MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon retVal = GetByNodeId(_nodeId);
			// A missing row returns null without calling DeepLoad, so no child loading is
			// attempted on a null entity.
			if (retVal == null) return null;
			
			
			DeepLoad(retVal, deep, deepLoadType, childTypes);			
			return retVal;
		}

		/// <summary>
		/// DeepLoad the <see cref="DocumentGroupNodeIcon"/> object with the specified default criteria based of the child 
		/// property collection names in PropertyCollection.
		/// <para>Using the DeepLoadType.IncludeChildren method:</para>
		/// <para>The properties to EXCLUDE are specified by adding PropertyNames to the 
		/// child TList{Type} you want to exclude.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity)
		{
			// Defaults: shallow (deep false), IncludeChildren mode, and no excluded child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// DeepLoad the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection names in PropertyCollection.
		/// <para>Using the DeepLoadType.IncludeChildren method:</para>
		/// <para>The properties to EXCLUDE are specified by adding PropertyNames to the 
		/// child TList{Type} you want to exclude.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection delegate. 
		/// <para>Using the DeepLoadType.IncludeChildren method:</para>
		/// <para>The properties to EXCLUDE are specified by adding PropertyNames to the 
		/// child TList{Type} you want to exclude.</para>
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupNodeIcon"/> instance to load.</param>
		/// <param name="deep">Boolean flag indicating if the entire object graph should be loaded or not.</param>
		/// <param name="deepLoadType">.</param>
		/// <param name="childTypes">Type[] Array of property types to exclude from load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Deep loading checks its own permission name, "DeepLoad", separate from
			// "GetByNodeId".
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				// The provider fills the passed entity's child properties in place. Nothing is
				// returned, and after a swallowed error the entity may be only partly loaded.
				database.DocumentGroupNodeIconProvider.DeepLoad(txManager, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
	
		/// <summary>
		/// Deep Loads the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection delegate.
		/// <para>Using the DeepLoadType.IncludeChildren method:</para>
		/// <para>The properties to EXCLUDE are specified by adding PropertyNames to the 
		/// child TList{Type} you want to exclude.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection)
		{
			// Defaults: shallow, IncludeChildren mode, and no excluded child types, applied to
			// each entity in the collection.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
			
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection delegate.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupNodeIcon"/> Collection to load.</param>
		/// <param name="deep">Boolean flag indicating if the entire object graph should be loaded or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentGroupNodeIcon"/> object with criteria based of the child 
		/// property collection delegate.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupNodeIcon"/> Collection to load..</param>
		/// <param name="deep">Boolean flag indicating if the entire object graph should be loaded or not.</param>
		/// <param name="deepLoadType">.</param>
		/// <param name="childTypes">Type[] Array of property types to exclude from load.</param>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				txManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				database = ConnectionScope.Current.DataProvider;
				
				// Loads children for every entity in the collection within the same transaction. A
				// failure rolls back and, unless the policy rethrows, leaves the collection partly
				// loaded.
				database.DocumentGroupNodeIconProvider.DeepLoad(txManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion
			
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save <see cref="DocumentGroupNodeIcon"/> object with the specified default criteria based of the child 
		/// property collection names in PropertyCollection.
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupNodeIcon"/> instance</param>
		/// <returns>Success Flag</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity)
		{
			// Defaults to IncludeChildren with no excluded types. In the other modes, childTypes
			// lists the property types to exclude.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save <see cref="DocumentGroupNodeIcon"/> object
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupNodeIcon"/> instance</param>
		/// <param name="deepSaveType">.</param>
		/// <param name="childTypes">.</param>
		/// <returns>Success Flag</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentGroupNodeIcon entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Deep saving checks its own permission name, "DeepSave", separate from "Save".
			SecurityContext.IsAuthorized("DeepSave");
			if (!((MeltaRex.NetTiers.Entities.EntityBaseCore)entity).IsValid)
			{
				// Unlike the other validity checks, no error text is passed here, so the exception
				// does not carry entity.Error.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload. The deep save of the entity and its children
				// runs in one transaction, committed here only if this method created it.
				txManager = ConnectionScope.ValidateOrCreateTransaction();
				database = ConnectionScope.Current.DataProvider;
				
				// The success flag returned by the provider passes straight through. It stays
				// false if an error was swallowed by the policy.
				retVal = database.DocumentGroupNodeIconProvider.DeepSave(txManager, entity, deepSaveType, childTypes);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();

			}
			
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		
		/// <summary>
		/// Deep Save <see cref="DocumentGroupNodeIcon"/> collection with the specified default criteria based of the child 
		/// property collection names in PropertyCollection.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupNodeIcon"/> collection to save</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection)
		{
			// Defaults to IncludeChildren with no excluded types, applied across the whole
			// collection.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save <see cref="DocumentGroupNodeIcon"/> collection
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupNodeIcon"/> collection instance</param>
		/// <param name="deepSaveType">.</param>
		/// <param name="childTypes">.</param>		
		/// <returns>Success Flag</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<DocumentGroupNodeIcon> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
			{
				// No error text is supplied here, unlike the Insert, Update, Save and Delete
				// collection checks.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retVal = false;
			bool success = false;
			TransactionManager txManager = null;			
			NetTiersProvider database = null;
			try
			{
				success = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload. The whole collection graph is saved under one
				// transaction, so a failure in any entity rolls back the entire batch.
				txManager = ConnectionScope.ValidateOrCreateTransaction();
				database = ConnectionScope.Current.DataProvider;
				
				// The returned flag is the provider's result for the whole collection, not for
				// each entity.
				retVal = database.DocumentGroupNodeIconProvider.DeepSave(txManager, entityCollection, deepSaveType, childTypes);
				if (!success
					&& (txManager != null && txManager.IsOpen)) txManager.Commit();

			}
			
			catch (System.Exception ex)
			{
				if (txManager != null && txManager.IsOpen) txManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		#endregion
	} // End Class
} // End namespace
