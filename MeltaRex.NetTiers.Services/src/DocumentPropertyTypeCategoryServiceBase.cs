#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The base service implementation of the <see cref="DocumentPropertyTypeCategory"/> business entity.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentPropertyTypeCategoryServiceBase : ServiceBase<DocumentPropertyTypeCategory, DocumentPropertyTypeCategoryKey>
	{
		#region Contructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeCategoryServiceBase"/> class.
		/// </summary>
		public DocumentPropertyTypeCategoryServiceBase()
		{
		}
		#endregion
		
		#pragma warning disable 1591
		
		#region Initialize Functions		
		
		/// <summary>
		/// Builds a detached entity in memory only; nothing is written until Insert or Save is
		/// called. The id is a Byte, so only values 0 to 255 fit.
		/// </summary>
		public static DocumentPropertyTypeCategory CreateDocumentPropertyTypeCategory(Byte _propertyTypeCategoryId, String _propertyTypeCategoryName)
		{
			DocumentPropertyTypeCategory entity = new DocumentPropertyTypeCategory();
			entity.PropertyTypeCategoryId = _propertyTypeCategoryId;
			entity.PropertyTypeCategoryName = _propertyTypeCategoryName;
			return entity;
		}
		
		#endregion 
		#pragma warning restore 1591

		#region SecurityContext

		/// <summary>
		/// One instance is shared by every service object and thread, so any change to its state
		/// affects all callers.
		/// </summary>
		private static SecurityContext<DocumentPropertyTypeCategory> securityContext = new SecurityContext<DocumentPropertyTypeCategory>();
		/// <summary>
		/// This policy name is passed to DomainUtil.HandleException in every catch block, so
		/// renaming it changes how all errors in this class are handled.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed as the argument to ValidateOrCreateTransaction in most methods. The key-based
		/// Delete and both DeepSave overloads call the parameterless form instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// Gets the Security Context.
		/// </summary>
		/// <value>The Security Context.</value>
		public new static SecurityContext<DocumentPropertyTypeCategory> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion		
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeCategory"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyTypeCategory Get(DocumentPropertyTypeCategoryKey key)
		{
			// A null key throws NullReferenceException here, before the permission check or the
			// exception policy is reached.
			return GetByPropertyTypeCategoryId(key.PropertyTypeCategoryId);
		}
	
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DocumentPropertyTypeCategory index.
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeCategory"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(Byte _propertyTypeCategoryId)
		{
 			// Each read checks its own permission name. Callers that route through other methods,
 			// like DeepLoadByPropertyTypeCategoryId, trigger more than one check.
 			SecurityContext.IsAuthorized("GetByPropertyTypeCategoryId");

			DocumentPropertyTypeCategory entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				// Read methods never commit. When a caller's scope already holds a transaction,
				// the read joins it and sees its uncommitted changes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				entity = dataProviderBase.DocumentPropertyTypeCategoryProvider.GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId);
			}
			catch(Exception exp)
			{
				// A failed read also rolls back the transaction. If the transaction belongs to the
				// caller's scope, the caller's pending work is rolled back with it.
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				// If the policy swallows the exception, null is returned, which looks the same as
				// "no row with this id".
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entity;
		}
	
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DocumentPropertyTypeCategory index.
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <param name="start">The start index of the row to return.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. The total count of items in the DataSource.</param> 
		/// <returns>An instance of the <see cref="DocumentPropertyTypeCategory"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeCategory GetByPropertyTypeCategoryId(Byte _propertyTypeCategoryId, int start, int pageLength, out int totalCount)
		{
 			SecurityContext.IsAuthorized("GetByPropertyTypeCategoryId");
			// An out parameter must be assigned on every path. The value -1 stays as the result
			// when the provider throws and the policy swallows the exception, so callers can tell
			// it apart from a real count of 0.
			totalCount = -1;
			
			DocumentPropertyTypeCategory entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The provider writes totalCount directly. On success, the -1 set above is
				// replaced.
				entity = dataProviderBase.DocumentPropertyTypeCategoryProvider.GetByPropertyTypeCategoryId(transactionManager, _propertyTypeCategoryId, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		#region GetPaged

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeCategory> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<DocumentPropertyTypeCategory> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// Returns null instead of a list when the policy swallows an error, so callers
				// that iterate the result have to handle null.
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.GetAll(transactionManager);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeCategory> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			
			TList<DocumentPropertyTypeCategory> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		public virtual TList<DocumentPropertyTypeCategory> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue requests every row as one page. Null
			// where and order clauses are passed unchanged to the provider.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		public virtual TList<DocumentPropertyTypeCategory> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WHERE criteria and ORDER BY clause.
		/// </summary>
		/// <param name="whereClause">The WHERE criteria (e.g. "JobId=50" or "JobName='Nettiers'". An empty string (NOT null) is valid, too.</param>
		/// <param name="orderBy">The ORDER BY expression (e.g. "BirthDay DESC, FirstName ASC" or "JobId DESC"). An empty string (NOT null) is valid, too.</param>
		/// <returns>An instance of the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> class.</returns>
		public override TList<DocumentPropertyTypeCategory> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Set before the try block so the out parameter has a value even if the permission
			// check, the transaction or the provider throws.
			totalCount = -1;

			TList<DocumentPropertyTypeCategory> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The where and order-by strings are passed to the provider as given. This layer
				// neither checks nor escapes them.
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		
		/// <summary>
		/// 	Gets the total number of items in the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/>
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row only to read the count, so the cost grows with table size.
			// The same number is returned and written to the out parameter, and it is -1 when the
			// policy swallowed an error.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WHERE criteria.
		/// </summary>
		/// <param name="whereClause">The WHERE criteria (e.g. "JobId=50" or "JobName='Nettiers'". An empty string (NOT null) is valid, too.</param>
		/// <returns>An instance of the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> class.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(string whereClause)
		{	
			SecurityContext.IsAuthorized("Find");

			TList<DocumentPropertyTypeCategory> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// Unlike the paged overloads, this overload reports no total count. An empty
				// result and a swallowed error (null) are the only two outcomes callers see.
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the WHERE criteria.
		/// </summary>
		/// <param name="whereClause">The WHERE criteria (e.g. "JobId=50" or "JobName='Nettiers'". An empty string (NOT null) is valid, too.</param>
		/// <returns>An instance of the <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> class.</returns>
		public override TList<DocumentPropertyTypeCategory> Find(string whereClause, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			
			TList<DocumentPropertyTypeCategory> list = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		///		The rows are ordered by the specified <see cref="ISortColumnCollection"/>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects to create the WHERE clause from.</param>
		/// <returns>A strongly typed collection of <see cref="DocumentPropertyTypeCategory"/> objects.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the string-ordered overload. A bare null would match both
			// the string and the ISortColumnCollection overloads and fail to compile.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		///		The rows are ordered by the specified <see cref="ISortColumnCollection"/>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects to create the WHERE clause from.</param>
		/// <param name="orderByParameters">Column to sort by.</param>
		/// <returns>A strongly typed collection of <see cref="DocumentPropertyTypeCategory"/> objects.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// Casting to object makes the virtual ToString of the runtime type supply the ORDER BY
			// text. A null sortColumns throws NullReferenceException here, outside any permission
			// check or exception policy.
			return Find(parameters, ((object)sortColumns).ToString());
		}
		
		/// <summary>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		///		The rows are ordered by the specified <see cref="ISortColumnCollection"/>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects to create the WHERE clause from.</param>
		/// <param name="orderByParameters">Column to sort by.</param>
		/// <returns>A strongly typed collection of <see cref="DocumentPropertyTypeCategory"/> objects.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(IFilterParameterCollection parameters, string orderBy)
		{
			
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<DocumentPropertyTypeCategory> list = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		///		The rows are ordered by the specified <see cref="ISortColumnCollection"/>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects to create the WHERE clause from.</param>
		/// <param name="orderByParameters">Column to sort by.</param>
		/// <param name="start"> Index of first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">[out] total number of records that satisfy the supplied WHERE clause.</param>
		/// <returns>A strongly typed collection of <see cref="DocumentPropertyTypeCategory"/> objects.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// Same conversion as the unpaged overload: the sort collection becomes ORDER BY text
			// through ToString, and a null collection throws before the permission check.
			return Find(parameters, ((object)sortColumns).ToString(), start, pageLength, out count);
		}
	
		/// <summary>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// 	Gets rows from the datasource using a parameterized <see cref="IFilterParameterCollection"/>.
		///		The rows are ordered by the specified <see cref="ISortColumnCollection"/>
		/// </remarks>
		/// <param name="parameters">A collection of <see cref="IFilterParameter"/> objects to create the WHERE clause from.</param>
		/// <param name="orderByParameters">Column to sort by.</param>
		/// <param name="start"> Index of first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">[out] total number of records that satisfy the supplied WHERE clause.</param>
		/// <returns>A strongly typed collection of <see cref="DocumentPropertyTypeCategory"/> objects.</returns>
		public virtual TList<DocumentPropertyTypeCategory> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			// Assigned after the permission check but before the try block, so any failure the
			// policy swallows leaves -1.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyTypeCategory> list = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				list = dataProviderBase.DocumentPropertyTypeCategoryProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exp)
			{					
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return list;
		}
		
		#endregion
		
		#endregion "Get By Foreign Key Functions"
	
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="DocumentPropertyTypeCategory"/> object into the database.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyTypeCategory entity)
		{
			// The permission check runs first, before validation or any connection or transaction
			// work.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before the try block, so an invalid entity throws
			// EntityNotValidException directly. That exception bypasses the exception policy and
			// no transaction is opened or rolled back.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before ValidateOrCreateTransaction on purpose: once that call has run, a
				// transaction exists, so reading afterwards would always give true and this method
				// would never commit its own work.
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProviderBase = ConnectionScope.Current.DataProvider;
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.Insert(transactionManager, entity);
				
				// Commits only a transaction this call opened. When the caller's ConnectionScope
				// already held one, committing is left to the caller, so several service calls can
				// share one unit of work.
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				// Rolls back only when a manager was obtained and is still open. A failure inside
				// ValidateOrCreateTransaction itself leaves it null, and nothing is rolled back.
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				// A true result from the policy rethrows the original exception with its stack
				// intact. A false result swallows it, and the method returns false even though
				// nothing was inserted.
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return retval;
		}
		
		/// <summary>
		/// Inserts a list of <see cref="DocumentPropertyTypeCategory"/>s into the database.
		/// All inserts are done within one transaction.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeCategory</c> instances to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyTypeCategory> Insert(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated before anything is written, so a single invalid
			// entity stops the entire batch. The error text collects the errors of every entity in
			// the list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
		
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// All entities are inserted under one transaction manager. Any exception rolls
				// back every insert in the batch, including inserts made earlier in a shared
				// scope.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.Insert(transactionManager, entityCollection);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			// Returns the same collection instance that was passed in, even when the policy
			// swallowed an error and nothing was written.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates an existing <see cref="DocumentPropertyTypeCategory"/> object .
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyTypeCategory entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validated before the try block, so an invalid entity is never sent to the provider
			// and the exception is not routed through the policy.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);

			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProviderBase = ConnectionScope.Current.DataProvider;
				// The result is the provider's own success flag. It is also false when an
				// exception was swallowed by the policy.
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.Update(transactionManager, entity);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return retval;
		}
		

		/// <summary>
		/// Updates a list of <see cref="DocumentPropertyTypeCategory"/>s.
		/// All updates are done within one transaction.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeCategory</c> instances to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeCategory> Update(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
		
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// Runs as a single transaction, so the batch is updated all or nothing unless the
				// caller's scope commits partial work on its own.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.Update(transactionManager, entityCollection);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// Saves (insert or update) the <see cref="DocumentPropertyTypeCategory"/> object.
		/// This method is convenient for developers to persist an
		/// <c>DocumentPropertyTypeCategory</c> object without knowing the persisted state
		/// of the object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPropertyTypeCategory Save(DocumentPropertyTypeCategory entity)
		{
			// This is checked under its own permission name "Save", separate from "Insert" and
			// "Update", even though the provider chooses between inserting and updating.
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);

			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProviderBase = ConnectionScope.Current.DataProvider;
				// The provider decides from the entity's state whether to insert or update. The
				// same instance is returned, carrying whatever the provider set on it.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.Save(transactionManager, entity);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// Inserts a list of <see cref="DocumentPropertyTypeCategory"/>s into the database.
		/// All inserts are done within one transaction.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeCategory</c> instances to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeCategory> Save(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
		
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// Validation of every entity happens before this call, so the provider never
				// receives a partly invalid list.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.Save(transactionManager, entityCollection);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods
	       
		/// <summary>
		/// Deletes a <see cref="DocumentPropertyTypeCategory"/> object from the database.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyTypeCategory entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation. An entity whose fields fail
			// validation cannot be deleted through this overload, though it can be deleted by key.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataProviderBase = ConnectionScope.Current.DataProvider;
				// The provider reports whether the delete succeeded. The result is false, not an
				// exception, when the policy swallows a failure.
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.Delete(transactionManager, entity);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return retval;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="DocumentPropertyTypeCategory"/>s from the database.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeCategory</c> instances to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyTypeCategory> Delete(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The whole list is deleted under one transaction manager, so a failure partway
				// rolls back the rows already deleted in this call.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.Delete(transactionManager, entityCollection);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentPropertyTypeCategoryKey key)
		{
			// A null key throws NullReferenceException before the permission check runs.
			return Delete(key.PropertyTypeCategoryId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Byte _propertyTypeCategoryId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				// Called without the noTranByDefault argument, unlike the other write methods in
				// this class.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider dataProviderBase = ConnectionScope.Current.DataProvider;
				// Deletes by id alone with no validation step, so no entity has to be loaded
				// first.
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.Delete(transactionManager, _propertyTypeCategoryId);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return retval;
		}
		#endregion
		#region DeepLoad Methods
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DocumentPropertyTypeCategory index.
		/// </summary>
		/// <param name="_propertyTypeCategoryId"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeCategory"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeCategory DeepLoadByPropertyTypeCategoryId(Byte _propertyTypeCategoryId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// This check is followed by GetByPropertyTypeCategoryId and DeepLoad, which run their
			// own checks under their own names. All three checks run on one call.
			SecurityContext.IsAuthorized("DeepLoadByPropertyTypeCategoryId");
			
			bool isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
			// The fetch and the deep load run as two separate service calls. Each joins the
			// caller's transaction if one exists.
			DocumentPropertyTypeCategory entity = GetByPropertyTypeCategoryId(_propertyTypeCategoryId);
			// When no row matches, null is returned and no deep load is attempted.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeCategory entity)
		{
			// Passing false for deep with no child types loads only the default related data, not
			// nested graphs.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <param name="deep">If true, loads the nested objects as well.</param>
		/// <remarks>
		/// The <c>DeepLoad</c> method uses the default include property settings (i.e. which properties to retrieve).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeCategory entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <param name="deep">If true, loads the nested objects as well.</param>
		/// <remarks>
		/// When deep is true, this method uses the DeepLoadType value to load all child properties.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeCategory entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The entity is filled in place. Nothing is returned, so a swallowed error leaves
				// the entity partly loaded with no signal to the caller.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);			
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			// Goes through the override below with the same defaults as the single-entity
			// overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <remarks>
		/// The <c>DeepLoad</c> method uses the default include property settings (i.e. which properties to retrieve).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeCategory> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeCategory"/> object.
		/// </summary>
		/// <remarks>
		/// When deep is true, this method uses the DeepLoadType value to load all child properties.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyTypeCategory> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// Loads related data for every entity in the list in one provider call, within the
				// same transaction manager.
				dataProviderBase.DocumentPropertyTypeCategoryProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);			
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion
		
		#region DeepSave Methods
	
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyTypeCategory"/> object with criteria based of a 'Debug.Assert(false);'  statement
		/// This method is a combination Save/Insert method and will recursively add all new nested children.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeCategory entity)
		{
			// IncludeChildren with no child types saves the entity and its children with the
			// default settings.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyTypeCategory"/> object with criteria based of a 'Debug.Assert(false);'  statement
		/// This method is a combination Save/Insert method and will recursively add all new nested children.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeCategory"/> object to save.</param>
		/// <param name="deepSaveType">Indicates which child properties should be saved during the deep save operation.</param>
		/// <param name="childTypes">Optional list of child types to determine which properties get loaded in the graph.</param>
		/// <remarks>
		/// When deep is true, this method uses the DeepLoadType value to load all child properties.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeCategory entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike the other write methods, no error text is passed with the exception, so
				// the reason has to be read from the entity itself.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used here. Because HasTransaction was read on the
				// line above, a transaction opened by this call is still committed below.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The entity and its children are written under one transaction, so a failure in
				// any child rolls back the parent as well.
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}

			return retval;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="DocumentPropertyTypeCategory"/> object with criteria based of a 'Debug.Assert(false);'  statement.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeCategory> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="DocumentPropertyTypeCategory"/> object with criteria based of a 'Debug.Assert(false);'  statement.
		/// </summary>
		/// <param name="entityCollection">The collection of <c>DocumentPropertyTypeCategory</c> object to save.</param>
		/// <param name="deepSaveType">Indicates which child properties should be saved during the deep save operation.</param>
		/// <param name="childTypes">Optional list of child types to determine which properties get loaded in the graph.</param>
		/// <remarks>
		/// When deep is true, this method uses the DeepLoadType value to load all child properties.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyTypeCategory> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// A single invalid entity stops the whole deep save before any connection is
				// opened.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			bool isConnectionScopeTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProviderBase = null;

			try
			{
				isConnectionScopeTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProviderBase = ConnectionScope.Current.DataProvider;
				// The result is one flag for the whole collection, so a false result does not tell
				// which entity failed.
				retval = dataProviderBase.DocumentPropertyTypeCategoryProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!isConnectionScopeTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if(transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}

			return retval;
		}

		#endregion
	}
}
