using System;
using System.Data;
using System.ComponentModel;
using System.Web;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;


namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueIconService"/> implementation.
	/// It exposes methods to query the repository for <see cref="DocumentPropertyValueIcon"/> objects using
	/// various filters and parameters.
	/// All properties and Data Transfer Object of type <c>DocumentPropertyValueIcon</c> are supported.
	/// The other DTO collections based on joined Foreign Keys are not supported.
	/// <br/>
	/// <br/>
	/// Each of the Get methods uses the <see cref="DocumentPropertyValueIcon"/> object's primary key.
	/// </summary>
	[DataObject, CLSCompliant(true)]	
	public class DocumentPropertyValueIconServiceBase : ServiceBase<DocumentPropertyValueIcon, DocumentPropertyValueIconKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconServiceBase"/> class.
		/// </summary>
		public DocumentPropertyValueIconServiceBase()
		{
		} 
		#endregion Constructors
		
		#region CreateEntity
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="_propertyValueIconData"></param>
		/// <param name="_defaultNodeSystemName"></param>
		/// <returns></returns>
		public static DocumentPropertyValueIcon CreateDocumentPropertyValueIcon(Int32 _propertyValueId, System.Byte[] _propertyValueIconData, System.String _defaultNodeSystemName)
		{
			// Only the three columns passed in are set. Nothing is saved, so the entity exists
			// only in memory until it is inserted or saved.
			DocumentPropertyValueIcon entity = new DocumentPropertyValueIcon();
			entity.PropertyValueId = _propertyValueId;
			entity.PropertyValueIconData = _propertyValueIconData;
			entity.DefaultNodeSystemName = _defaultNodeSystemName;
			return entity;		
		}		
		#endregion CreateEntity
		
		#region Static variables
		/// <summary>
		/// One security context is shared by every instance and thread, because it is static and
		/// created once with the class.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueIcon> securityContext = new SecurityContext<DocumentPropertyValueIcon>();
		/// <summary>
		/// The policy name must match an exception-handling policy configured for Enterprise
		/// Library, or HandleException cannot apply it.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to every ValidateOrCreateTransaction call that takes an argument. With false, a
		/// transaction is created when none is active.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion Static variables
		
		#region Static properties
		/// <summary>
		/// Provides the security context for the associated entity.
		/// </summary>
		public static SecurityContext<DocumentPropertyValueIcon> SecurityContext
		{
			get {return securityContext;}
		} 
		#endregion Static properties
		
		#region PrimaryKey Methods
		/// <summary>
		/// Gets an <see cref="DocumentPropertyValueIcon"/> object from the data source by the primary key.
		/// </summary>
		/// <param name="key">A <see cref="DocumentPropertyValueIconKey"/> instance that contains the value of primary keys.</param>
		/// <returns>An <see cref="DocumentPropertyValueIcon"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DocumentPropertyValueIcon Get(DocumentPropertyValueIconKey key)
		{
			// Only PropertyValueId from the key is used, since it is the whole primary key.
			return GetByPropertyValueId(key.PropertyValueId);
		}
		
		/// <summary>
		/// Gets a <see cref="DocumentPropertyValueIcon"/> object from the data source by the primary key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <returns>An <see cref="DocumentPropertyValueIcon"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueIcon GetByPropertyValueId(Int32 _propertyValueId)
		{
			// The authorization check runs before any connection or transaction is touched. Each
			// method checks under its own operation name.
			SecurityContext.IsAuthorized("GetByPropertyValueId");
			
			DocumentPropertyValueIcon entity = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				// Read methods only join or open a transaction and never commit it. When no outer
				// scope existed, the transaction opened here is left to ConnectionScope to close.
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// Returns null when no row has this id, unless the provider behaves otherwise.
				entity = dataProvider.DocumentPropertyValueIconProvider.GetByPropertyValueId(tm_, _propertyValueId);
			}
			catch (Exception ex)
			{
				// A failed read still rolls back an open transaction, even one the caller
				// supplied. The caller's pending work is then undone as well.
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				// If the exception policy returns true, the original exception is rethrown with
				// its stack trace. Otherwise it is swallowed and the method returns null as though
				// nothing was found.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		} 
		
		/// <summary>
		/// Gets a <see cref="DocumentPropertyValueIcon"/> object from the data source by the primary key.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="totalCount">The total records.</param>
		/// <returns>An <see cref="DocumentPropertyValueIcon"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueIcon GetByPropertyValueId(Int32 _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueId");
		
			// Set before the try block so the out parameter is assigned on every path. If the
			// policy swallows an exception, callers get -1 rather than a count.
			totalCount = -1;
			DocumentPropertyValueIcon entity = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// The provider may overwrite totalCount with the real row count. If it throws
				// before doing so, the -1 set above remains.
				entity = dataProvider.DocumentPropertyValueIconProvider.GetByPropertyValueId(tm_, _propertyValueId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entity;
		} 
		#endregion PrimaryKey Methods 
		
		#region GetAll Methods

		/// <summary>
		/// Gets All DocumentPropertyValueIcon objects.
		/// </summary>
		/// <returns>A list of DocumentPropertyValueIcon objects.</returns>
		public override TList<DocumentPropertyValueIcon> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentPropertyValueIcon> entityList = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				entityList = dataProvider.DocumentPropertyValueIconProvider.GetAll(tm_);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityList; 
		}

		/// <summary>
		/// Gets All DocumentPropertyValueIcon objects.
		/// </summary>
		/// <returns>A list of DocumentPropertyValueIcon objects.</returns>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="totalCount">The total records.</param>	
		public virtual TList<DocumentPropertyValueIcon> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<DocumentPropertyValueIcon> entityList = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// start and pageLength are passed through unchanged. Any range checks are left to
				// the provider.
				entityList = dataProvider.DocumentPropertyValueIconProvider.GetAll(tm_, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityList; 
		}

		#endregion GetAll Methods 

		#region Paged Methods

		/// <summary>
		/// Gets a page of DocumentPropertyValueIcon objects.
		/// </summary>
		/// <returns>A list of DocumentPropertyValueIcon objects.</returns>
		public virtual TList<DocumentPropertyValueIcon> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of int.MaxValue asks for every row in a single page.
			// totalCount still reports the full row count.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of DocumentPropertyValueIcon objects.
		/// </summary>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="totalCount">The total records.</param>
		/// <returns>A list of DocumentPropertyValueIcon objects.</returns>

		public virtual TList<DocumentPropertyValueIcon> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets a page of DocumentPropertyValueIcon objects using the given a filter.
		/// </summary>
		/// <param name="whereClause">Specifies the condition to apply.</param>
		/// <param name="orderBy">Specifies the sort criteria applied to the select.</param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="totalCount">The total records.</param>
		/// <returns>A list of DocumentPropertyValueIcon objects.</returns>
		public override TList<DocumentPropertyValueIcon> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<DocumentPropertyValueIcon> entityList = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are raw SQL fragments passed to the provider, and null
				// for either means no filter or no ordering.
				entityList = dataProvider.DocumentPropertyValueIconProvider.GetPaged(tm_, whereClause, orderBy, start, pageLength, out totalCount); 
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityList; 
		}

		/// <summary>
		/// Gets the <see cref="DocumentPropertyValueIcon"/> total size using the given a filter.
		/// </summary>
		/// <returns>The total number of records.</returns> 	
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Only the out count is wanted, so the returned list is discarded. Because the page
			// length is int.MaxValue, every matching row is still loaded to get that count.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			
			// The same value is both returned and written to the out parameter. If the policy
			// swallows an exception, both are -1.
			return totalCount;
		}
		
		#endregion Paged Methods
		
		#region Find Methods
		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using the specified where clause.
		/// </summary>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		public virtual TList<DocumentPropertyValueIcon> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<DocumentPropertyValueIcon> entityList = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// whereClause is SQL text handed to the provider as given, with no checks in this
				// layer.
				entityList = dataProvider.DocumentPropertyValueIconProvider.Find(tm_, whereClause);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityList; 
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using the specified key in the query and using the pagesize.
		/// </summary>
		/// <param name="whereClause"></param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="totalCount">The total records.</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		public override TList<DocumentPropertyValueIcon> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentPropertyValueIcon> entityList = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				entityList = dataProvider.DocumentPropertyValueIconProvider.Find(tm_, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityList; 
		}

		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using the specified filter parameters.
		/// </summary>
		/// <param name="parameters">The filter parameters.</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		/// <example>
		/// <code>
		/// TList&lt;DocumentPropertyValueIcon&gt; list = DocumentPropertyValueIconService.Find(parameters);
		/// </code>
		/// </example>
		public virtual TList<DocumentPropertyValueIcon> Find(IFilterParameterCollection parameters)
		{
			// Casting null to string selects the orderBy overload, since a bare null would be
			// ambiguous between the string and ISortColumnCollection overloads.
			return Find(parameters, null as string);
		}
		
		///<summary>
		/// Finds DocumentPropertyValueIcon objects using the specified sql parameters and filter parameters and using a sort column collection.
		/// </summary>
		/// <param name="parameters">The transact-sql parameter collection.</param>
		/// <param name="sortColumns">The sort column collection instance contains sort column and sort direction</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		/// <example>
		/// <code>
		/// TList&lt;DocumentPropertyValueIcon&gt; list = DocumentPropertyValueIconService.Find(parameters, sortColumns);
		/// </code>
		/// </example>
		public virtual TList<DocumentPropertyValueIcon> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using the specified transact-sql where clause, filter parameters and order clause specification.
		/// </summary>
		/// <param name="parameters">Where clause filter criteria</param>
		/// <param name="orderBy">Order by sql specification</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		/// <example>
		/// <code>
		/// TList&lt;DocumentPropertyValueIcon&gt; list = DocumentPropertyValueIconService.Find(parameters, orderBy);
		/// </code>
		/// </example>
		public virtual TList<DocumentPropertyValueIcon> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<DocumentPropertyValueIcon> entities = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The filter parameters go to the provider, which turns them into the query. A
				// null orderBy means no sort.
				entities = dataProvider.DocumentPropertyValueIconProvider.Find(tm_, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entities; 
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using a where clause, sql params and order clause specification and using the pagesize.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="sortColumns"></param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="count">The total records.</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		public virtual TList<DocumentPropertyValueIcon> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Finds DocumentPropertyValueIcon objects using a where clause, sql params and order clause specification and using the pagesize.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="orderBy"></param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The data size per page.</param>
		/// <param name="count">The total records.</param>
		/// <returns>An <c>TList&lt;DocumentPropertyValueIcon&gt;</c> instance.</returns>
		public virtual TList<DocumentPropertyValueIcon> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// count is preset to -1 so it is assigned even when the policy swallows an exception.
			count = -1;
			TList<DocumentPropertyValueIcon> entities = null;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entities = dataProvider.DocumentPropertyValueIconProvider.Find(tm_, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entities; 
		}
		#endregion Find Methods

		#region Insert Methods
		/// <summary>
		/// Inserts a <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		/// <returns><c>true</c> if successful</returns> 
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentPropertyValueIcon entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity never touches
			// the connection scope or the provider.
			if (!entity.IsValid)
			{
				// Thrown outside the try block, so this exception skips the exception policy and
				// always reaches the caller.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			try
			{
				// Read before ValidateOrCreateTransaction, because after that call a transaction
				// always exists and the flag could no longer show whether this method owns it.
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// save the entity object
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				retVal = dataProvider.DocumentPropertyValueIconProvider.Insert(tm_, entity);

				// Commit only when this call opened the transaction. If the caller already had
				// one, it stays open so the caller can commit or roll back all its work together.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				// When the policy swallows the error, retVal keeps its initial false, and the
				// caller cannot tell a failure from an insert that did nothing.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}

		/// <summary>
		/// Inserts a collection of <see cref="DocumentPropertyValueIcon"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyValueIcon> Insert(TList<DocumentPropertyValueIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The collection is checked as a whole. One invalid item rejects the whole batch
			// before anything is written.
			if (!entityCollection.IsValid)
			{
				// The error text gathers the errors of all invalid items in the list.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyValueIcon>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentPropertyValueIconProvider.Insert(tm_, entityCollection);

				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The caller's own collection instance is returned, with whatever changes the provider
			// made to its items. It comes back even if the policy swallowed a failure.
			return entityCollection;
		}
		#endregion Insert Methods

		#region Update Methods		
		/// <summary>
		/// Updates the specified <c>DocumentPropertyValueIcon</c> entity.
		/// </summary>	
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		/// <returns><c>True</c> if the method call successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]		
		public override bool Update(DocumentPropertyValueIcon entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Same rule as Insert: validation fails fast, outside the transaction and outside the
			// exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			
				// save the entity object
				retVal = dataProvider.DocumentPropertyValueIconProvider.Update(tm_, entity);
				
				// An outer transaction owned by the caller stays open after this method returns.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;	
		}

		/// <summary>
		/// Updates a collection of <see cref="DocumentPropertyValueIcon"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueIcon> Update(TList<DocumentPropertyValueIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyValueIcon>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentPropertyValueIconProvider.Update(tm_, entityCollection);

				// Every item is updated under a single transaction, so the batch is committed or
				// rolled back as a whole when this call owns the transaction.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// Save the <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentPropertyValueIcon Save(DocumentPropertyValueIcon entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save goes to the provider's Save, which chooses insert, update or delete from the
			// entity's own state. The same validity rule as Insert and Update applies.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// save the entity object
				dataProvider.DocumentPropertyValueIconProvider.Save(tm_, entity);
				
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The passed-in entity itself is returned, not a reloaded copy.
			return entity;	
		}

		/// <summary>
		/// Saves a collection of <see cref="DocumentPropertyValueIcon"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
		/// <returns>The saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueIcon> Save(TList<DocumentPropertyValueIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyValueIcon>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentPropertyValueIconProvider.Save(tm_, entityCollection);

				// A batch save commits once, after all items have been saved.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		/// <returns><c>true</c> if successful</returns> 
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentPropertyValueIcon entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity. An entity that fails validation cannot be
			// deleted through this overload, but the key-based overloads have no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				retVal = dataProvider.DocumentPropertyValueIconProvider.Delete(tm_, entity);

				// When an outer transaction exists, the delete is not committed here and can still
				// be undone by the caller.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}

		/// <summary>
		/// Deletes a collection of <see cref="DocumentPropertyValueIcon"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
		/// <returns>The deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyValueIcon> Delete(TList<DocumentPropertyValueIcon> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// One invalid item blocks the whole batch delete.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyValueIcon>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentPropertyValueIconProvider.Delete(tm_, entityCollection);

				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="key">A <see cref="DocumentPropertyValueIconKey"/> instance.</param>
		/// <returns><c>true</c> if successful</returns>
		public bool Delete(DocumentPropertyValueIconKey key)
		{
			// Only the key's PropertyValueId is used. The key-based delete runs its own
			// authorization and transaction handling.
			return Delete(key.PropertyValueId);
		}
		
        ///<summary>
		/// Deletes a row in the DocumentPropertyValueIcon table.
        /// </summary>
		/// <param name="_propertyValueId"></param>
        /// <returns><c>True</c> if successful; otherwise <c>false</c>.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(Int32 _propertyValueId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other write methods, this one calls ValidateOrCreateTransaction
				// without the noTranByDefault argument.
				tm_ = ConnectionScope.ValidateOrCreateTransaction();
			
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// Returns false when the provider reports no row removed, or when the policy
				// swallows an exception.
				retVal = dataProvider.DocumentPropertyValueIconProvider.Delete(tm_, _propertyValueId);
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		#endregion Delete Methods

		#region DeepSave Methods

		/// <summary>
		/// Saves an <see cref="DocumentPropertyValueIcon"/> instance.
        /// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param> 
		/// <returns><c>true</c> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueIcon entity)
		{
			// An empty type array, like null, means every child type is included in the save.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves an <see cref="DocumentPropertyValueIcon"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance. Specifies the Save depth.</param> 	
		/// <param name="childTypes">A list of Type objects. Specifies which child objects to save. Passing <c>null</c> (<c>Nothing</c> in Visual Basic) or an empty array means all types will be saved.</param>
		/// <returns><c>true</c> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueIcon entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike the other validity checks, this exception carries no error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				// Deep saves call ValidateOrCreateTransaction without an argument, so the parent
				// and its children are written under one transaction that is committed together
				// here.
				tm_ = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;

				retVal = dataProvider.DocumentPropertyValueIconProvider.DeepSave(tm_, entity, deepSaveType, childTypes);
				
				// Commit happens only after the provider has saved the whole graph. A failure part
				// way through rolls back every row written in this call.
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;	
		}
		
		/// <summary>
		/// Saves the <see cref="DocumentPropertyValueIcon"/> collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param> 
		/// <returns><c>true</c> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueIcon> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Saves the <see cref="DocumentPropertyValueIcon"/> collection using the given deep save option.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param> 
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance. Specifies the Save depth.</param> 	
		/// <param name="childTypes">A list of Type objects. Specifies which child objects to save. Passing <c>null</c> (<c>Nothing</c> in Visual Basic) or an empty array means all types will be saved.</param> 	
		/// <returns><c>true</c> if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyValueIcon> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retVal = false;
			bool currentTransaction = false;
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				// The whole collection and its children are saved under one transaction, so a
				// failure on any item rolls back all the items.
				tm_ = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;

				retVal = dataProvider.DocumentPropertyValueIconProvider.DeepSave(tm_, entityCollection, deepSaveType, childTypes);
				
				if (currentTransaction == false && tm_ != null && tm_.IsOpen) tm_.Commit();
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return retVal;	
		}

		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueIcon"/> object.
		/// </summary>
		/// <param name="_propertyValueId"></param>
        /// <param name="deep">Indicates that the data fill is deep. When <c>true</c>, all the child items for the instance will be filled as well.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="Type"/> array of child classes to load.</param>
		/// <returns>The loaded entity, or <c>null</c> if not found.</returns>
		/// <remarks>Deep Loads Related objects and Collection Properties.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual DocumentPropertyValueIcon DeepLoadByPropertyValueId(Int32 _propertyValueId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropertyValueId");
			
			// The deep load below makes its own call to ValidateOrCreateTransaction, so its
			// transaction ownership does not depend on this value.
			bool currentTransaction = ConnectionScope.Current.HasTransaction;
			
			// This is a separate authorized call with its own transaction handling. The caller
			// needs both the DeepLoadByPropertyValueId and GetByPropertyValueId permissions.
			DocumentPropertyValueIcon entity = GetByPropertyValueId(_propertyValueId);
			// When no row matches, the method returns null without attempting a deep load.
			if (entity != null) 
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueIcon"/> object.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueIcon entity)
		{
			// deep false fills only the entity's immediate relations, not the full graph below
			// them.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueIcon"/> object.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
        /// <param name="deep">Indicates that the data fill is deep. When <c>true</c>, all the child items for the instance will be filled as well.</param>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueIcon entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		

		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueIcon"/> object.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueIcon"/> instance.</param>
        /// <param name="deep">Indicates that the data fill is deep. When <c>true</c>, all the child items for the instance will be filled as well.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="Type"/> array of child classes to load.</param>
		/// <remarks>Deep Loads Related objects and Collection Properties.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueIcon entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// The entity is filled in place, and nothing is returned. If the policy swallows
				// an exception, the entity may be left partly loaded.
				dataProvider.DocumentPropertyValueIconProvider.DeepLoad(tm_, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}

		/// <summary>
		/// Deep Loads a collection of <see cref="DocumentPropertyValueIcon"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueIcon> entityCollection)
	    {
	        // Goes through the four-argument override below.
	        DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
	    }
		
		/// <summary>
		/// Deep Loads a collection of <see cref="DocumentPropertyValueIcon"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
        /// <param name="deep">Indicates that the data fill is deep. When <c>true</c>, all the child items for the instance will be filled as well.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueIcon> entityCollection, bool deep)
	    {
	        DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
	    }
		
		/// <summary>
		/// Deep Loads a collection of <see cref="DocumentPropertyValueIcon"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="DocumentPropertyValueIcon"/> instances.</param>
        /// <param name="deep">Indicates that the data fill is deep. When <c>true</c>, all the child items for the instance will be filled as well.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="Type"/> array of child classes to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueIcon> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The same permission name is used for single-entity and collection deep loads.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm_ = null;
			NetTiersProvider dataProvider;
			try
			{
				tm_ = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// The entities in the collection are filled in place. No rows are written, so
				// nothing is ever committed here.
				dataProvider.DocumentPropertyValueIconProvider.DeepLoad(tm_, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm_ != null && tm_.IsOpen) tm_.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
	} // End Class
} // End namespace
