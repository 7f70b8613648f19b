#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides the service layer encapsulation for the <c>DocumentGroupTreeStructure</c> entity.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentGroupTreeStructureServiceBase : ServiceBase<DocumentGroupTreeStructure, DocumentGroupTreeStructureKey>
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <c>DocumentGroupTreeStructureServiceBase</c> class.
		/// </summary>
		public DocumentGroupTreeStructureServiceBase() : base() {}

		#endregion Constructor
		
		#region CreateDocumentGroupTreeStructure Factory Method

		/// <summary>
		/// Creates a new <see cref="DocumentGroupTreeStructure"/> for the <c>DocumentGroupTreeStructure</c> entity.
		/// </summary>	
		/// <remarks>Modify this this method to set default values.</remarks>	
		public static DocumentGroupTreeStructure CreateDocumentGroupTreeStructure(string _treeStructure)
		{
		DocumentGroupTreeStructure entity = new DocumentGroupTreeStructure();
		entity.TreeStructure = _treeStructure;
		return entity;
		}

		#endregion CreateDocumentGroupTreeStructure Factory Method

		#region SecurityContext
		
		/// <summary>
		/// Provides access to the securityContext object which exposes security information for the instance.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<DocumentGroupTreeStructure> SecurityContext
		{
			get { return securityContext; }
		}

		private static SecurityContext<DocumentGroupTreeStructure> securityContext = new SecurityContext<DocumentGroupTreeStructure>();
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		private static readonly bool noTranByDefault = false;
		
		#endregion
	
		#region Get By index functions

		/// <summary>
		/// 	Gets an instance of the <c>DocumentGroupTreeStructureServiceBase.Entity</c> class that is associated
		/// 	with the current <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instance provided
		/// 	that the current transaction matches the transaction used to load the instance.
		/// </summary>
		/// <param name="key">DocumentGroupTreeStructure Primary Key.</param>
		/// <returns>An instance of System.Object.</returns>
		/// <exception cref="ArgumentNullException">If the <c>key</c> parameter is null</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DocumentGroupTreeStructure Get(DocumentGroupTreeStructureKey key)
		{	
			return GetByTreeStructureId(key.TreeStructureId);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>TreeStructureId</c> index.
		/// </summary>
		/// <param name="_treeStructureId">Index value to get items for.</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupTreeStructure GetByTreeStructureId(long _treeStructureId)
		{
			SecurityContext.IsAuthorized("GetByTreeStructureId");
			DocumentGroupTreeStructure entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				// Read methods open or join a transaction but never commit it. On failure any open
				// transaction is rolled back, and that includes one the caller began, so a failed
				// read also discards the caller's pending writes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = currentProvider.DocumentGroupTreeStructureProvider.GetByTreeStructureId(transactionManager, _treeStructureId);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				// The exception is rethrown only when the configured exception policy asks for it.
				// Otherwise it is swallowed and the method returns its default, here null, so a
				// null result can mean either "not found" or "failed".
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entity;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>TreeStructureId</c> index.
		/// </summary>
		/// <param name="_treeStructureId">Index value to get items for.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupTreeStructure GetByTreeStructureId(long _treeStructureId, int start, int pageLength, out int totalCount)
		{
			// Callers get -1 as the count if the lookup throws and the policy swallows the
			// exception, because the out value must be set before the try block.
			totalCount = -1;
			SecurityContext.IsAuthorized("GetByTreeStructureId");
			DocumentGroupTreeStructure entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = currentProvider.DocumentGroupTreeStructureProvider.GetByTreeStructureId(transactionManager, _treeStructureId, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entity;
		}
		
		#endregion
		
		#region Find with paging functions

		/// <summary>
		///		Gets All rows from the datasource.
		/// </summary>
		/// <returns>Returns a <see cref="TList"/> instance.</returns>
		/// <exception cref="System.Exception">System.Exception</exception>
		public override TList<DocumentGroupTreeStructure> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentGroupTreeStructure> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.GetAll(transactionManager);
			}
			catch(System.Exception exc)
			{	
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		
		/// <summary>
		///		Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="TList"/> instance.</returns>
		/// <exception cref="System.Exception">System.Exception</exception>
		public virtual TList<DocumentGroupTreeStructure> GetAll(int start, int pageLength, out int totalCount)
		{
			totalCount = -1;
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentGroupTreeStructure> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{	
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		
		/// <summary> 
		/// 	Returns all rows from the DocumentGroupTreeStructure table that match the criteria 'Nullable&lt;&gt;'.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query.</param>
		/// <returns>A <see cref="TList{DocumentGroupTreeStructure}"/> class.</returns>
		public virtual TList<DocumentGroupTreeStructure> GetPaged(out int totalCount)
		{
			// Passing null filter and null order with start 0 and page length int.MaxValue asks
			// for every row in a single page. The count still comes back through totalCount.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary> 
		/// 	Returns all rows from the DocumentGroupTreeStructure table that match the criteria 'Nullable&lt;&gt;'.
		/// 	Paging information is returned via out parameters.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query.</param>
		/// <returns>A <see cref="TList{DocumentGroupTreeStructure}"/> class.</returns>
		public virtual TList<DocumentGroupTreeStructure> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///		Returns all rows between the specified parameters.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{DocumentGroupTreeStructure}"/> class.</returns>
		public override TList<DocumentGroupTreeStructure> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			totalCount = -1;
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<DocumentGroupTreeStructure> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{	
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Gets the total number of items in the <c>DocumentGroupTreeStructure</c> table that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">The criteria to filter the selection on.</param>
		/// <param name="totalCount">out parameter that gives total records in query result.</param>
		/// <returns>The total number of items in the <c>DocumentGroupTreeStructure</c> table that match the specified criteria.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Only the count is used. The full page of matching rows is fetched and then thrown
			// away, so the cost grows with the number of matches. On a swallowed failure the
			// result is -1.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find Methods

		/// <summary>
		/// 	Returns all rows from the <c>DocumentGroupTreeStructure</c> table that match the specified WHERE clause.
		/// </summary>
		/// <remarks>No paging is performed, and thereby all matching records are returned.</remarks>
		/// <param name="whereClause">Criteria for the selection</param>
		/// <returns>Returns a strong-typed list of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(string whereClause)
		{
			// Unlike the overloads that take start and pageLength, this one returns every match
			// with no paging.
			SecurityContext.IsAuthorized("Find");

			TList<DocumentGroupTreeStructure> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.Find(transactionManager, whereClause);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Returns all rows from the <c>DocumentGroupTreeStructure</c> table that match the specified WHERE clause.
		/// </summary>
		/// <remarks>A paged result is returned.</remarks>
		/// <param name="whereClause">Criteria for the selection</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query.</param>
		/// <returns>Returns a strong-typed list of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instances.</returns>
		public override TList<DocumentGroupTreeStructure> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			totalCount = -1;
			SecurityContext.IsAuthorized("Find");

			TList<DocumentGroupTreeStructure> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		
		/// <summary>
		///		Retrieves an instance of the <c>DocumentGroupTreeStructure</c> class based on the specified parameters.
		/// </summary>
		/// <param name="parameters">Criteria for the selection.</param>
		/// <returns>Returns a <c>TList</c> of <c>DocumentGroupTreeStructure</c> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(IFilterParameterCollection parameters)
		{
			// The null is cast to string so the call binds to the overload taking a string orderBy
			// and not the one taking an ISortColumnCollection, which would be ambiguous for a bare
			// null.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///		Retrieves an instance of the <c>DocumentGroupTreeStructure</c> class based on the specified parameters.
		/// </summary>
		/// <param name="parameters">Criteria for the selection.</param>
		/// <param name="sortColumns">An instance of the <c><see cref="MeltaRex.NetTiers.Data.SortColumnCollection"/></c> class that contains the list of custom sort columns to use. An <c>Nullable&lt;ISortColumnCollection&gt;</c> represents a collection of <c>Nullable&lt;SortColumn&gt;</c> objects which represent the SQL <c>ORDER BY</c> clause.</param>
		/// <returns>Returns a <c>TList</c> of <c>DocumentGroupTreeStructure</c> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns is dereferenced here, so passing null throws before the permission check
			// in the called overload runs.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		///		Retrieves an instance of the <c>DocumentGroupTreeStructure</c> class based on the specified parameters.
		/// </summary>
		/// <param name="parameters">Criteria for the selection.</param>
		/// <param name="orderBy">The criteria that defines how the records in the returned list is sorted.</param>
		/// <returns>Returns a <c>TList</c> of <c>DocumentGroupTreeStructure</c> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<DocumentGroupTreeStructure> entityList = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		
		/// <summary>
		///		Retrieves an instance of the <c>DocumentGroupTreeStructure</c> class based on the specified parameters.
		/// </summary>
		/// <param name="parameters">Criteria for the selection.</param>
		/// <param name="sortColumns">An instance of the <c><see cref="MeltaRex.NetTiers.Data.SortColumnCollection"/></c> class that contains the list of custom sort columns to use. An <c>Nullable&lt;ISortColumnCollection&gt;</c> represents a collection of <c>Nullable&lt;SortColumn&gt;</c> objects which represent the SQL <c>ORDER BY</c> clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a <c>TList</c> of <c>DocumentGroupTreeStructure</c> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns is dereferenced here in the same way, so a null sort collection fails
			// before any permission check or data access.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///		Retrieves an instance of the <c>DocumentGroupTreeStructure</c> class based on the specified parameters.
		/// </summary>
		/// <param name="parameters">Criteria for the selection.</param>
		/// <param name="orderBy">The criteria that defines how the records in the returned list is sorted.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a <c>TList</c> of <c>DocumentGroupTreeStructure</c> instances.</returns>
		public virtual TList<DocumentGroupTreeStructure> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Here the permission check runs before count is set to -1, while the other paged
			// methods set their count first. A failed check therefore leaves count unassigned only
			// in the sense that the exception escapes before any value is read.
			SecurityContext.IsAuthorized("Find");
			count = -1;

			TransactionManager transactionManager = null;
			TList<DocumentGroupTreeStructure> entityList = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DocumentGroupTreeStructureProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityList;
		}
		

		#endregion
				
		#region Insert

		///<summary>
		///	Creates a new <c>DocumentGroupTreeStructure</c> instance in memory but does not persist it to the database.
		///</summary>
		///<param name="entity">The entity to insert.</param>
		/// <remarks>
		/// 	A temporary primary key value will be assigned to the entity upon insertion. This value can be used 
		/// 	to retrieve the id (or foreign key) of the parent entity and can be used to set the
		///		parent id for any <c>EntityState.Added</c> entity that has the same id assigned as a parent.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentGroupTreeStructure entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any connection or transaction is opened, so an invalid entity
			// never reaches the database. The exception carries the entity's own error text.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool returnValue = false;
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			try 
			{
				// Records whether a transaction was already open before this call. Only when there
				// was none does this method commit, so an enclosing caller's transaction is left
				// for that caller to commit.
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.Insert(
					transactionManager, entity);
				// Commits only a transaction this call started. When it runs inside an outer
				// scope, the insert stays pending until that scope commits.
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				// Rolls back any open transaction, even one the caller owns, so a failure here
				// undoes the caller's earlier work in the same scope.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;
		}
		
		
		/// <summary>
		///		Inserts an collection of <see cref="DocumentGroupTreeStructure"/> instances from the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of new entities to insert.</param>
		/// <returns>The Type.</returns>
		/// <remarks>
		/// 	A temporary primary key value will be assigned to each entity upon insertion. This value can be used 
		/// 	to retrieve the id (or foreign key) of each parent entity and can be used to set the
		///		parent id for the <c>EntityState.Added</c> entities that have the same id assigned as a parent.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentGroupTreeStructure> Insert(TList<DocumentGroupTreeStructure> entityCollection)
		{
			// The whole collection is checked first, and any invalid member rejects the entire
			// batch before any row is written.
			SecurityContext.IsAuthorized("Insert");
			
			// Validate the entityCollection object
			if (!entityCollection.IsValid)
			{
				// The message gathers the errors from every member of the list and not only the
				// first.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			try 
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored here. The same collection instance is
				// returned, carrying whatever state the provider set on its members.
				currentProvider.DocumentGroupTreeStructureProvider.Insert(transactionManager, entityCollection);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityCollection;
		}

		#endregion
		
		#region Update

		/// <summary>
		///		Saves changes to the current <see cref="DocumentGroupTreeStructure"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupTreeStructure"/> instance to save.</param>
		/// <remarks>
		///		Properties <see cref="EntityLocator.ConnectionString" />, <see cref="EntityLocator.DatabaseProvider" />
		///		and <see cref="EntityLocator.ProviderInvariantName" /> should be set so that database providers
		///		can be loaded dynamically, according to the provider for this entity.
		/// </remarks>
		/// <exception cref="System.ArgumentNullException">System.ArgumentNullException</exception>
		/// <exception cref="System.Exception">System.Exception</exception>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException">MeltaRex.NetTiers.Entities.EntityNotValidException</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentGroupTreeStructure entity)
		{
			// Update validates, opens or joins a transaction, and commits only when it created the
			// transaction. This follows the same pattern as Insert.
			SecurityContext.IsAuthorized("Update");
			
			// Validate the entity object
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool returnValue = false;
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Commit ownership hinges on this flag; read it before
				// ValidateOrCreateTransaction, because after that call a transaction always
				// exists.
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
			
				//update the entity using current data provider.
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.Update(transactionManager, entity);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;	
		}
		
		/// <summary>
		///		Saves changes to the current <see cref="DocumentGroupTreeStructure"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentGroupTreeStructure"/> collection to save.</param>
		/// <remarks>
		///		Properties <see cref="EntityLocator.ConnectionString" />, <see cref="EntityLocator.DatabaseProvider" />
		///		and <see cref="EntityLocator.ProviderInvariantName" /> should be set so that database providers
		///		can be loaded dynamically, according to the provider for this entity.
		/// </remarks>
		/// <exception cref="System.ArgumentNullException">System.ArgumentNullException</exception>
		/// <exception cref="System.Exception">System.Exception</exception>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException">MeltaRex.NetTiers.Entities.EntityNotValidException</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentGroupTreeStructure> Update(TList<DocumentGroupTreeStructure> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
			
				//update the entity using current data provider.
				currentProvider.DocumentGroupTreeStructureProvider.Update(transactionManager, entityCollection);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityCollection;
		}
		
		
		/// <summary>
		/// 		Saves changes to the current <see cref="DocumentGroupTreeStructure"/> instance whether new or existing.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupTreeStructure"/> instance to save.</param>
		/// <returns>Returns the saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentGroupTreeStructure Save(DocumentGroupTreeStructure entity)
        {
			// Save is for entities that are either new or existing. The provider chooses insert or
			// update, and the same instance is returned after persisting.
			SecurityContext.IsAuthorized("Save");
			
			// Validate the entity object
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is not captured, so the return value does not show whether
				// a row was actually written.
				currentProvider.DocumentGroupTreeStructureProvider.Save(transactionManager, entity);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entity;
		}

		/// <summary>
		///		Saves changes to the current collection of <see cref="DocumentGroupTreeStructure"/> instances.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentGroupTreeStructure> Save(TList<DocumentGroupTreeStructure> entityCollection)
		{
			// The collection form of Save follows the same rules as the single-entity form. The
			// batch is rejected as a whole if any member is invalid, and it commits only when it
			// owns the transaction.
			SecurityContext.IsAuthorized("Save");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DocumentGroupTreeStructureProvider.Save(transactionManager, entityCollection);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityCollection;
		}
		
		#endregion
#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">The entity to delete.</param>
		/// <returns>Returns a <c>System.Boolean</c> instance.</returns>
		/// <exception cref="System.ArugumentNUllException">System.ArgumentNullException</exception>
		/// <exception cref="System.Exception">System.Exception</exception>
		/// <exception cref="MeltaRex.NetTiers.Entities.EntityNotValidException">MeltaRex.NetTiers.Entities.EntityNotValidException</exception>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentGroupTreeStructure entity)
		{
			// Delete by entity requires the entity to pass validation, which deleting by key does
			// not.
			SecurityContext.IsAuthorized("Delete");
			
			// Validate the entity object
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool returnValue = false;
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The boolean comes from the provider and is returned as is. It stays false when a
				// swallowed exception occurs.
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.Delete(transactionManager, entity);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;
		}		

		
		/// <summary>
		///	Deletes a list of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instances.
		/// </summary>
		/// <param name="entityCollection">The collection of instances to delete.</param>
		/// <returns>Returns the collection of deleted instances.</returns>
		/// <exception cref="System.Exception">System.Exception</exception>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentGroupTreeStructure> Delete(TList<DocumentGroupTreeStructure> entityCollection)
		{
			// Invalid members block the delete of the whole list before any connection is opened.
			SecurityContext.IsAuthorized("Delete");
			// Validate the entityCollection object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DocumentGroupTreeStructureProvider.Delete(transactionManager, entityCollection);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return entityCollection;
		}
		
		#endregion

		#region Delete key methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns a <c>System.Boolean</c> instance.</returns>
		public bool Delete(DocumentGroupTreeStructureKey key)
		{	
			// key is dereferenced without a check, so a null key throws a NullReferenceException
			// before the permission check.
			return Delete(key.TreeStructureId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_treeStructureId">Primary key value of the row to delete.</param>
		/// <returns>Returns a <c>System.Boolean</c> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(long _treeStructureId)
		{
			// This overload checks no entity validity; only the key value is sent to the provider.
			SecurityContext.IsAuthorized("Delete");
			bool returnValue = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless ValidateOrCreateTransaction instead of passing
				// noTranByDefault as most methods here do.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(); 
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.Delete(transactionManager, _treeStructureId);
				// hasTransaction plays the same role as createdTransaction in the other write
				// methods. It is true when an outer scope owns the transaction, and commit is then
				// skipped.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;
		}
		
		#endregion Delete key methods
		
		#region DeepLoad Methods
		
		#region DeepLoadByTreeStructureId
		/// <summary>
		///		Deep Loads the <see cref="IDocumentGroupTreeStructure"/> object and it's children populating the properties defined in the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="_treeStructureId">Identity column for benefit the index on Id column will be used</param>
		/// <param name="childTypes"><see cref="Type.EmptyTypes"/> to load all properties or define child entity types to load.</param>
		/// <param name="deep">Flag that indicates whether to recurse through children.</param>
		/// <param name="deepLoadType">The denomination of the loading type.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupTreeStructure DeepLoadByTreeStructureId(long _treeStructureId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Two permission checks take place: this one, and "GetByTreeStructureId" inside the
			// load. DeepLoad adds a third check on its own, so the caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByTreeStructureId");
			// This value is read but never used afterwards.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The base row is fetched first. Children are loaded only when it exists, so a missing
			// id returns null without calling DeepLoad.
			DocumentGroupTreeStructure entity = GetByTreeStructureId(_treeStructureId);

			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
	// Deep Load
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupTreeStructure entity)
		{
			// Loads only the direct children (deep is false) of every related type, since no
			// childTypes are passed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instance.</param>
		/// <param name="deep">Flag that indicates whether to recurse through children.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupTreeStructure entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupTreeStructure"/> instance.</param>
		/// <param name="childTypes"><see cref="Type.EmptyTypes"/> to load all properties or define child entity types to load.</param>
		/// <param name="deep">Flag that indicates whether to recurse through children.</param>
		/// <param name="deepLoadType">The denomination of the loading type.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupTreeStructure entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Deep loading reads related records through the provider within the current or a new
			// transaction. Like the other reads, it never commits and rolls back on failure.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
		
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// When childTypes is empty, which happens when no types are passed, all related
				// properties are loaded, as the parameter documentation notes. Otherwise only the
				// listed types are loaded.
				currentProvider.DocumentGroupTreeStructureProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
		}
		#endregion DeepLoad
		
		#region DeepLoad Collection
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupTreeStructure"/> collection instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentGroupTreeStructure> entityCollection)
		{
		// This uses the same defaults as the single-entity overload: no recursion, children
		// included, all child types.
		DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> collection instance.</param>
		/// <param name="deep">Flag that indicates whether to recurse through children.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentGroupTreeStructure> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="DocumentGroupTreeStructure"/> object and it's children.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentGroupTreeStructure"/> collection instance.</param>
		/// <param name="deep">Flag that indicates whether to recurse through children.</param>
		/// <param name="childTypes"><see cref="Type.EmptyTypes"/> to load all properties or define child entity types to load.</param>
		/// <param name="deepLoadType">The denomination of the loading type.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentGroupTreeStructure> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				
				currentProvider.DocumentGroupTreeStructureProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
		}

		#endregion DeepLoad Collection
		#endregion

		#region DeepSave Methods

		#region
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> object including its children.
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentGroupTreeStructure entity)
		{
			// Saves the entity together with its children of every type, since no childTypes are
			// passed.
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		///		Deep Save the entire object graph of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> object with criteria based of the child Type
		/// 	in <paramref name="deepSaveType"/> property. An implementation of the IUnitOfWork interface can be passed to
		///		provide the ability to maintain and reference entities outside of the scope of the aggregate root entity.
		/// </summary>
		/// <param name="entity"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> instance.</param>
		/// <param name="deepSaveType">A <c>DeepSaveType</c> instance that indicates the direction of the deep save navigation.</param>
		/// <param name="childTypes"><see cref="Type.EmptyTypes"/> to load all properties or define child entity types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentGroupTreeStructure entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Deep save needs its own "DeepSave" permission. It does not reuse the Save or Insert
			// checks.
			SecurityContext.IsAuthorized("DeepSave");
			// Validate the entity object
			if(!entity.IsValid)
			{
				// Unlike the other write methods, this exception carries no error text from the
				// entity.
				throw new 	EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnValue = false;
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
			    createdTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used here and not
				// ValidateOrCreateTransaction(noTranByDefault). Commit is still skipped when an
				// outer transaction existed.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// The whole graph is written within one transaction. If any part fails, the
				// rollback below undoes the rows already written, provided this call or a caller's
				// scope holds the transaction.
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;
		}
		#endregion
		
		#region
		/// <summary>
		///		Deep Saves the specified collection of instances of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> type and its child instances.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> collection instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentGroupTreeStructure> entityCollection)
		{
			// Saves every entity in the collection together with its children of all types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		///		Deep Saves the specified collection of instances of the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> type and its child instances.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentGroupTreeStructure"/> collection instance.</param>
		/// <param name="deepSaveType">A <c>DeepSaveType</c> instance that indicates the direction of the deep save navigation.</param>
		/// <param name="childTypes"><see cref="Type.EmptyTypes"/> to load all properties or define child entity types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentGroupTreeStructure> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Validate the entity object
			if(!entityCollection.IsValid)
			{
				// A single invalid member rejects the whole collection before anything is written,
				// and no per-item errors are attached.
				throw new 	EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool returnValue = false;
			bool createdTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
			    createdTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// The batch result comes straight from the provider. It stays false if an
				// exception is swallowed by the policy.
				returnValue = currentProvider.DocumentGroupTreeStructureProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!createdTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(System.Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				throw;
			}
			return returnValue;
		}
		#endregion		
		#endregion
	}
}
