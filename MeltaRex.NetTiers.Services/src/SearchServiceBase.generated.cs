#pragma warning disable 1591

using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
  
    /// <summary>
    /// The <c>SearchServiceBase</c> class encapsulates a reference to the data provider in use.
    /// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SearchServiceBase : ServiceBase<Search, SearchKey>
	{
		#region Constructors
		
		/// <summary>
		/// The default constructor for the SearchServiceBase class.
		/// </summary>
		public SearchServiceBase()
		{
		}
		#endregion	
		#region CreateType
		/// <summary>
		/// Creates a Search object.
		/// </summary>
		/// <param name="_userIdCreator">Stores the User who created this Query</param>
		/// <param name="_searchDisplayName">Assign a Name or Title to this Query</param>
		/// <param name="_searchSummary">Describe what the Query is looking for</param>
		/// <param name="_searchDataXmlText">Stores the serialized XML of SearchData Type containing all the Filter Conditions such Operator, Value, OrderBy etc have been defined by the User.</param>
		/// <param name="_searchColumnsXmlText">Stores the serialized XML of all the Columns present in the Query. Each column should have DataProperty, Display Text and I/O Flag.</param>
		/// <param name="_searchSortColumnId">Store the last used sort column by the User</param>
		/// <param name="_searchSortOrder">Store the last used sort order by the USer</param>
		/// <param name="_isShared">Gets or sets the IsShared property. Indicates whether the Query is available to All other Users of the system or it's a Private Query with limited access</param>
		/// <param name="_isMenuButton">Gets or sets the IsMenuButton property. Indicates whether the Query Button must be visible on the Main Menu or User Control Toolbar.</param>
		/// <param name="_isFavourite">Gets or sets the IsFavourite property. Indicates whether the Query Button must be in a different bar for emphasis.</param>
		/// <param name="_ordering">Used for ordering the Query Buttons.</param>
		/// <param name="_createdOn">Time Stamp when the last record update is done</param>
		/// <returns>An instance of the Search class.</returns>
		public static Search CreateSearch(Nullable<System.Int16> _userIdCreator, System.String _searchDisplayName, System.String _searchSummary, System.String _searchDataXmlText, System.String _searchColumnsXmlText, System.Int16 _searchSortColumnId, System.Byte _searchSortOrder, System.Boolean _isShared, System.Boolean _isMenuButton, System.Boolean _isFavourite, System.Int16 _ordering, Nullable<System.DateTime> _createdOn)
		{
			// Builds the entity in memory only. Nothing is saved until Insert, Save or DeepSave is
			// called. No values are validated here; validity is checked by those methods.
			Search entity = new Search();
			entity.UserIdCreator = _userIdCreator;
			entity.SearchDisplayName = _searchDisplayName;
			entity.SearchSummary = _searchSummary;
			entity.SearchDataXmlText = _searchDataXmlText;
			entity.SearchColumnsXmlText = _searchColumnsXmlText;
			entity.SearchSortColumnId = _searchSortColumnId;
			entity.SearchSortOrder = _searchSortOrder;
			entity.IsShared = _isShared;
			entity.IsMenuButton = _isMenuButton;
			entity.IsFavourite = _isFavourite;
			entity.Ordering = _ordering;
			entity.CreatedOn = _createdOn;
			return entity;
		}
		#endregion
		#region Properties
		
		/// <summary>
		/// Used to set or override the default security.
		/// </summary>
		public static SecurityContext<Search> SecurityContext
		{
			// The static context shared by all instances. Every public method checks its own
			// action name through it before doing any work.
			get {return securityContext;}
		}
		#endregion	
		
		#region Custom Methods

		/// <summary>
		/// Retrives list of search based on UserIdCreator
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Search> GetByUserIdCreator(Nullable<System.Int16> _userIdCreator)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Copies the provider result into a new TList, so the caller gets its own list
				// object.
				list = new TList<Search>(_dataProvider.SearchProvider.GetByUserIdCreator(tm, _userIdCreator));
				
			}
			catch(Exception exc)
			{
				// Read methods never commit. They only roll back on failure, which leaves the
				// transaction state to whoever owns the connection scope.
				if(tm != null && tm.IsOpen) tm.Rollback();
				// If the policy swallows the exception, the method returns null rather than an
				// empty list.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		#endregion
		
		#region GetByUserIdCreator

		/// <summary>
		/// Retrives list of search based on UserIdCreator
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">position in the table where retrieval will start. </param>
		/// <param name="pageLength">number of records to be returned</param>
		/// <param name="totalCount">number of total items</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Search> GetByUserIdCreator(Nullable<System.Int16> _userIdCreator, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");
		    // Stays -1 if the provider call fails and the policy swallows the exception, so
		    // callers can tell a failed count from an empty result of 0.
		    totalCount = -1;

			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				list = new TList<Search>(_dataProvider.SearchProvider.GetByUserIdCreator(tm, _userIdCreator, start, pageLength, out totalCount));
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}		
		#endregion
		
		#region Get By SearchId
		/// <summary>
		///  Gets the Search with the given key.
		/// </summary>
		/// <param name="key">Search to receive.</param>
		/// <returns>Record found, otherwise null.</returns>
		/// <remarks>
		/// This method is a wrapper to the <see cref="GetBySearchId(System.Int16)"/> method that takes in
		/// the individual primary key(s).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Search Get(SearchKey key)
		{
			// key must not be null. Its SearchId is read with no check.
			return GetBySearchId(key.SearchId);
		}
		#endregion
		
		#region GetBySearchId
		
		/// <summary>
		///  Gets the Search with the given id.
		/// </summary>
		/// <param name="_searchId">The id of this Search/Query.</param>
		/// <returns>Search instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Search GetBySearchId(System.Int16 _searchId)
		{
			SecurityContext.IsAuthorized("GetBySearchId");
			
			Search entity = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Null when no row has this id, or when a failure is swallowed by the exception
				// policy.
				entity = 
					_dataProvider.SearchProvider.GetBySearchId(tm, _searchId);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		#endregion

        #region GetBySearchId
		
		/// <summary>
		///  Gets the Search with the given id.
		/// </summary>
		/// <param name="_searchId">The id of this Search/Query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Search instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Search GetBySearchId(System.Int16 _searchId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySearchId");
		    totalCount = -1;
			
			Search entity = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// The paged overload returns a single entity. start, pageLength and totalCount are
				// passed straight through to the provider.
				entity = 
					_dataProvider.SearchProvider.GetBySearchId(tm, _searchId, start, pageLength, out totalCount);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		#endregion		
		#region GetAll

        /// <summary>
        ///  Gets all the rows of the Search table.
        /// </summary>
        /// <returns>A <see cref="TList&lt;Search&gt;"/> class that contains all the rows in the current table.</returns>
		public override TList<Search> GetAll()
        {
			SecurityContext.IsAuthorized("GetAll");
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Unlike GetByUserIdCreator, the provider's list is returned as is and not copied.
				list = _dataProvider.SearchProvider.GetAll(tm);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
        }
        /// <summary>
        ///  Gets a page of the rows of the Search table.
        /// </summary>
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Number of total items.</param>
        /// <returns>A <see cref="TList&lt;Search&gt;"/> class that contains the requested rows of the current table.</returns>
		public virtual TList<Search> GetAll(int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("GetAll");
            totalCount = -1;
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				list = _dataProvider.SearchProvider.GetAll(tm, start, pageLength,out  totalCount);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
        }		
		#endregion

		#region GetPaged
		
		/// <summary>
		///  Gets the paged version of the rows of the Search table.
		/// </summary>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of Search objects.</returns>
		public virtual TList<Search> GetPaged(out int totalCount)
		{
			// Start 0 and a page length of Int32.MaxValue ask for every row in one page, with no
			// filter and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///  Gets the paged version of the rows of the Search table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of Search objects.</returns>
		public virtual TList<Search> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
        /// <summary>
        ///  Gets the paged version of the rows of the Search table.
        /// </summary>
        /// <param name="whereClause">The WHERE clause criteria to filter records retrieved from rows in the table.</param>
        /// <param name="orderBy">The ORDER BY clause criteria to sort the records accordingly.</param>
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Number of total items.</param>
        /// <returns>Returns a typed collection of Search objects.</returns>
        public override TList<Search> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("GetPaged");
		    // An out parameter must be set on every path. If the exception policy swallows a
		    // failure, the caller sees -1 for the count and null for the list.
		    totalCount = -1;
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are passed as raw SQL fragments to the provider. Null
				// for either means no filter or no ordering.
				list = _dataProvider.SearchProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
        }
		
		/// <summary>
		///  Gets the number of records matching the filter.
		/// </summary>
		/// <param name="whereClause">The WHERE clause criteria to filter records retrieved from rows in the table.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>The number of records matching the filter.</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
			// Only the out count is wanted here; the returned page is discarded. With no row
			// limit, totalCount is the full number of matches for the filter.
			this.GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
		    return totalCount;
        }
		#endregion

		#region Find Methods
		
		#region Find
		/// <summary>
		/// 	Retrieves the rows matching the where clause.
		/// 	Use it if you want to query for a record that does not necessarily need to be Found.
		/// </summary>
		/// <param name="whereClause">This is an sql where clause without the 'WHERE' keyword</param>
		/// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// whereClause is SQL text without the WHERE keyword. It goes to the provider
				// unchanged.
				list = _dataProvider.SearchProvider.Find(tm, whereClause);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		/// <summary>
		/// 	Retrieves the rows matching the where clause.
		/// 	Use it if you want to query for a record that does not necessarily need to be Found.
		/// </summary>
		/// <param name="whereClause">This is an sql where clause without the 'WHERE' keyword</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A strongly typed collection of Search objects.</returns>
		public override TList<Search> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
		    totalCount = -1;
			
			TList<Search> list = null;
			TransactionManager tm = null;
			try
			{				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				list = _dataProvider.SearchProvider.Find(tm, whereClause, start, pageLength, out totalCount);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		/// <summary>
		/// 	Retrieves the rows matching the filter parameters.
		/// 	Use it if you want to query for a record that does not necessarily need to be Found.
		/// </summary>
		/// <param name="parameters">This is an IFilterParameterCollection containing the parameter collection to filter data on.</param>
		/// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload. A bare null would be ambiguous with
			// the ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}
		
        /// <summary>
        /// 	Finds rows in the database table tht match the criteria in the filter parameters collection and return them
        /// sorted as specified in the sort collection. 
        /// </summary>
        /// <param name="parameters">This is an IFilterParameterCollection containing the parameter collection to filter data on.</param>
        /// <param name="sortColumns">This is an ISortColumnCollection containing information regarding sort orders for the query.</param>
        /// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString is called before the authorization check and
			// before any transaction, so a null here throws NullReferenceException.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Retrieves the rows matching the filter parameters.
		/// 	Use it if you want to query for a record that does not necessarily need to be Found.
		/// </summary>
		/// <param name="parameters">This is an IFilterParameterCollection containing the parameter collection to filter data on.</param>
        /// <param name="orderBy">Specifications about how to sort the data returned by the query.</param>
		/// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<Search> list = null;
			try
			{				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				list = _dataProvider.SearchProvider.Find(tm, parameters, orderBy);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		
        /// <summary>
        /// 	Finds rows in the database table tht match the criteria in the filter parameters collection and return them
        /// sorted as specified in the sort collection. 
        /// </summary>
        /// <param name="parameters">This is an IFilterParameterCollection containing the parameter collection to filter data on.</param>
        /// <param name="sortColumns">This is an ISortColumnCollection containing information regarding sort orders for the query.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
        /// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null. Its ToString becomes the orderBy text passed to the
			// string overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
        /// <summary>
        /// 	Finds rows in the database table tht match the criteria in the filter parameters collection and return them
        /// sorted as specified in the sort collection. 
        /// </summary>
        /// <param name="parameters">This is an IFilterParameterCollection containing the parameter collection to filter data on.</param>
        /// <param name="orderBy">Specifications about how to sort the data returned by the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
        /// <returns>A strongly typed collection of Search objects.</returns>
		public virtual TList<Search> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// Set before the try so the out value is defined even when a swallowed exception skips
			// the provider call.
			count = -1;
			TransactionManager tm = null;
			TList<Search> list = null;
			try
			{				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				list = _dataProvider.SearchProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
				
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		
		#endregion
		
		#endregion
	#region Insert Methods
		
		#region Insert

		/// <summary>
		/// 	Inserts a Search object.
		/// </summary>
		/// <param name="entity">Search instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Search entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, and outside the try. An invalid
			// entity therefore throws EntityNotValidException directly, without the exception
			// policy and without touching the database.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
            bool retResult = false;
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                // This flag must be read before ValidateOrCreateTransaction. After that call a
                // transaction always exists, and reading the flag then would make every call look
                // nested, so nothing would ever commit.
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction; 
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				retResult = _dataProvider.SearchProvider.Insert(tm,entity);
				
                // Commits only when this call opened the transaction itself. If the caller already
                // had one, committing stays with the caller, so several service calls can share
                // one unit of work.
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{				
				// Rolls back on any failure, even a transaction the caller opened. The caller's
				// unit of work is then no longer open for later steps.
				if(tm != null && tm.IsOpen) tm.Rollback();
				// HandleException applies the "ServiceLayerExceptionPolicy" policy. When it
				// returns true, the bare throw rethrows the original exception with its stack
				// trace. When it returns false, the exception is swallowed and the method returns
				// false, because retResult is still unset.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
            return retResult;
		}

		/// <summary>
		/// 	<para>Inserts a TList&lt;Search&gt; object.</para>
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;Search&gt;"/> instance</param>		
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<Search> Insert(TList<Search> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			if (!entityCollection.IsValid)
			{
				// Every entity in the collection must be valid. The errors of all invalid entries
				// are gathered into one exception, so none of them is inserted.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<Search>(entityCollection));
			}
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                _dataProvider.SearchProvider.Insert(tm, entityCollection);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{				
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Returns the same collection instance that was passed in. Any values the provider
			// writes back to the entities are visible through it.
			return entityCollection;
		}
		
		#endregion
		
	#endregion

	#region Update Methods
		
		#region Update

        /// <summary> 
        /// 	Updates an existing row in the Search table.
		/// </summary>
		/// <param name="entity">Search instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Search entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Checked before the transaction starts, so an invalid entity never begins a write.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
            bool retVal = false;
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                // Captured before the transaction is validated or created, for the same reason as
                // in Insert. Only the outermost call commits.
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                retVal = _dataProvider.SearchProvider.Update(tm,entity);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				// On failure the method returns false, unless the policy rethrows.
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}	
            return retVal;
		}
		
		/// <summary>
		/// 	<para>Updates a list of <see cref="Search"/> objects.</para>
		/// </summary>
        /// <param name="entityCollection">TList&lt;Search&gt; instance</param>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Search> Update(TList<Search> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				// All entities must be valid before any row is updated.
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<Search>(entityCollection));
			}
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                _dataProvider.SearchProvider.Update(tm, entityCollection);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Save

        /// <summary> 
        /// 	Saves a row in the Search table.
		/// </summary>
		/// <param name="entity">Search instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Search Save(Search entity)
		{
			// The authorization key is "Save", not "Insert" or "Update", whichever the provider
			// ends up doing.
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			bool hasAnyActiveTran = false;
			TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                _dataProvider.SearchProvider.Save(tm,entity);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}	
			// Returns the instance that was passed in, not a reloaded copy.
			return entity;
		}

		/// <summary>
		/// 	<para>Saves a list of <see cref="Search"/> objects.</para>
		/// </summary>
        /// <param name="entityCollection">Search instance</param>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Search> Save(TList<Search> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<Search>(entityCollection));
			}
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                _dataProvider.SearchProvider.Save(tm, entityCollection);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
	
		#endregion
		
	#endregion		
		#region Delete Methods

		#region Delete
		/// <summary>
		/// 	Deletes a row from the Search display using PK value.
		/// </summary>
		/// <param name="entity">Search instance</param>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Search entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity, even though only its key identifies the row.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			bool result = false;
            bool hasAnyActiveTran = false;
			TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                result = _dataProvider.SearchProvider.Delete(tm,entity);

                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exc)
			{
				// The original exception is rethrown only when the policy says so. Otherwise the
				// method returns false.
				if(tm != null && tm.IsOpen) tm.Rollback();
				// throw the orginal exception
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;				
			}		
			return result;
		}

		/// <summary>
		/// 	<para>Deletes a list of <see cref="Search"/> objects.</para>
		/// </summary>
        /// <param name="entityCollection">TList&lt;Search&gt; instance</param>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Search> Delete(TList<Search> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<Search>(entityCollection));
			}
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				_dataProvider.SearchProvider.Delete(tm, entityCollection);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the Search table using its unique index.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>This method returns true if the row is sucessfully deleted, false otherwise.</returns>
		/// <remarks>
		/// This method is a wrapper to the <see cref="Delete(System.Int16)"/> method that takes an object 
		/// instance of the type SearchKey.
		/// </remarks>
		public bool Delete(SearchKey key)
		{
			// key must not be null. The delete goes through the id overload, including its
			// authorization and transaction handling.
			return Delete(key.SearchId);
		}

		/// <summary>
		/// 	Deletes a row from the Search table using its unique index.
		/// </summary>
		/// <param name="_searchId">Identity. Holds the value of the Unique ID of this Query/Search. The Stored Procedure increments the provided MAX ID and return the new value.</param>
		/// <returns>This method returns true if the row is sucessfully deleted, false otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _searchId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
            bool hasAnyActiveTran = false;
            TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
				// This calls the parameterless ValidateOrCreateTransaction, not the
				// noTranByDefault overload that the other methods use.
				tm = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
					// Returns the provider's result. It is false if no row was deleted or a
					// swallowed failure occurred.
					result = _dataProvider.SearchProvider.Delete(tm, _searchId);

                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				// throw the orginal exception
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
		
		#endregion	
		#region DeepLoad Methods
		
		#region DeepLoadBySearchId
        /// <summary>
        /// 	<para>Deep Loads a single instance <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="_searchId">Identity. Holds the value of the Unique ID of this Query/Search. The Stored Procedure increments the provided MAX ID and return the new value.</param>
        /// <param name="deep">DAO level parameter. Not used by default.</param>
        /// <param name="deepLoadType">Type of deep load method we'd like to use.</param>
        /// <param name="childTypes">
        /// 	<para>Array of <c cref="Type"/> objects.</para>
        ///     <para>For example: DeepLoad(key, deep, deepLoadType, typeof(NestedEntity1), typeof(NestedEntity2))</para>
        /// </param>
		/// <returns>Search instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Search DeepLoadBySearchId(System.Int16 _searchId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadBySearchId");
			// Read here but not used further. GetBySearchId and DeepLoad each manage their own
			// transaction.
			bool hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
			// GetBySearchId does its own authorization check, so this path checks both
			// "DeepLoadBySearchId" and "GetBySearchId".
			Search entity = GetBySearchId(_searchId);
			// An id with no row returns null, and no deep load is tried.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		#endregion

        #region DeepLoad FillAllList
        #region DeepLoad

        /// <summary>
        /// 	<para>Deep Loads a single instance <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entity">Search instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Search entity)
		{
			// An empty child-type list with IncludeChildren is passed on to the provider. What it
			// loads for that combination is decided there.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// 	<para>Deep Loads a single instance <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entity">Search instance</param>
        /// <param name="deep">DAO level parameter. Not used by default.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Search entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
        /// <summary>
        /// 	<para>Deep Loads a single instance <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entity">Search instance</param>
        /// <param name="deep">DAO level parameter. Not used by default.</param>
        /// <param name="deepLoadType">Type of deep load method we'd like to use.</param>
        /// <param name="childTypes">
        /// 	<para>Array of <c cref="Type"/> objects.</para>
        ///     <para>For example: DeepLoad(key, deep, deepLoadType, typeof(NestedEntity1), typeof(NestedEntity2))</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Search entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			
			TransactionManager tm = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                // Fills related data on the passed entity in place. Nothing is returned, so on a
                // swallowed failure the entity may be only partly loaded.
                _dataProvider.SearchProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
		}


        /// <summary>
        /// 	<para>Deep Loads a list of <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entityCollection">TList&lt;Search&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Search> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// 	<para>Deep Loads a list of <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entityCollection">TList&lt;Search&gt; instance</param>
        /// <param name="deep">DAO level parameter. Not used by default.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Search> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
        /// <summary>
        /// 	<para>Deep Loads a list of <see cref="Search"/> class.</para>
        /// </summary>
        /// <param name="entityCollection">TList&lt;Search&gt; instance</param>
        /// <param name="deep">DAO level parameter. Not used by default.</param>
        /// <param name="deepLoadType">Type of deep load method we'd like to use.</param>
        /// <param name="childTypes">
        /// 	<para>Array of <c cref="Type"/> objects.</para>
        ///     <para>For example: DeepLoad(key, deep, deepLoadType, typeof(NestedEntity1), typeof(NestedEntity2))</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Search> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                // Loads children for every entity in the collection in one provider call, under
                // the same transaction.
                _dataProvider.SearchProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		#endregion		
		#endregion
		#region DeepSave methods

		#region DeepSave

        /// <summary>
        /// Deep Save <see cref="Search"/> object using the DeepSaveType Object passed in as a parameter.
        /// </summary>
        /// <param name="entity">Search Instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Search entity)
		{
			// IncludeChildren with no child types. Which related objects are saved is left to the
			// provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Save <see cref="Search"/> object, using the DeepSaveType and Child Types as parameters.
        /// </summary>
        /// <param name="entity">Search Instance</param>
        /// <param name="deepSaveType">Type of deep save method we'd like to use.</param>
        /// <param name="childTypes">
        /// 	<para>Array of Type objects that are allowed if the DeepSaveType is "IncludeChildren".  All other types are ignored. </para>
        /// 	<para>Array of Type objects that are ignored if the DeepSaveType is "ExcludeChildren".</para>
        ///     <para>For example: DeepSave(entity, deepSaveType, typeof(NestedEntity1), typeof(NestedEntity2))</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Search entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// An invalid entity throws before any transaction starts. Unlike Save, no error text
			// is passed to the exception.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool result = false;
			bool hasAnyActiveTran = false;
			TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless ValidateOrCreateTransaction, so the parent row and its
				// children are written in one transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                result = _dataProvider.SearchProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
                // The parent and children commit together only when this call opened the
                // transaction. A failure in any child rolls back the whole graph.
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				// throw the orginal exception
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}


        /// <summary>
        /// Deep Save <see cref="TList&lt;Search&gt;"/> collection using the DeepSaveType Object passed in as a parameter.
        /// </summary>
        /// <param name="entityCollection">Search Instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Search> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Save <see cref="TList&lt;Search&gt;"/> object, using the DeepSaveType and Child Types as parameters.
        /// </summary>
        /// <param name="entityCollection">Search Instance</param>
        /// <param name="deepSaveType">Type of deep save method we'd like to use.</param>
        /// <param name="childTypes">
        /// 	<para>Array of Type objects that are allowed if the DeepSaveType is "IncludeChildren".  All other types are ignored. </para>
        /// 	<para>Array of Type objects that are ignored if the DeepSaveType is "ExcludeChildren".</para>
        ///     <para>For example: DeepSave(entity, deepSaveType, typeof(NestedEntity1), typeof(NestedEntity2))</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Search> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The whole collection must be valid before anything is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool result = false;
			bool hasAnyActiveTran = false;
			TransactionManager tm = null;
			try
			{
                hasAnyActiveTran = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
                NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

                // All entities and their children are saved in one provider call, so the
                // collection commits or rolls back as a unit.
                result = _dataProvider.SearchProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
                if (!hasAnyActiveTran && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				// throw the orginal exception
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
		#endregion

		#region Fields
		/// <summary>
		/// Static, so one security context is shared by every instance of this service and its
		/// subclasses. Changes made through SecurityContext affect all of them.
		/// </summary>
		private static SecurityContext<Search> securityContext = new SecurityContext<Search>();
		/// <summary>
		/// Name of the Enterprise Library exception-handling policy that decides whether a caught
		/// exception is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	}
}
