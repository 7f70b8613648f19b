namespace MeltaRex.NetTiers.Services
{
	#region using directives
	using System;
	using System.ComponentModel;
	using System.Security.Principal;
	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Data.Bases;
	using MeltaRex.NetTiers.Entities;
	//Prefer using Enterprise Library Logging functionality
	#endregion
		
	/// <summary>
	///this service contains all extra logic coming
	///from wrappers around the services, which
	///provide more enhanced functionality and correctness checking
	///</summary>
	[System.ComponentModel.DataObject(),
	CLSCompliant(true)]
	public class DocumentPropertyValueXuserGroupServiceBase : ServiceBase<DocumentPropertyValueXuserGroup, DocumentPropertyValueXuserGroupKey>
	{	
		#region Constructors		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroupServiceBase"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroupServiceBase() : base()
		{
		}
		#endregion Constructors
		
		#region Custom Methods
		
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueXuserGroup"/> class.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_groupId"></param>
		/// <returns></returns>
		public static DocumentPropertyValueXuserGroup CreateDocumentPropertyValueXuserGroup(int _valueId, short _groupId)
		{			
			// Only the two key fields are set. The new entity is not stored until it is passed to
			// Insert or Save.
			DocumentPropertyValueXuserGroup entity  = new DocumentPropertyValueXuserGroup();
			entity.ValueId = _valueId;
			entity.GroupId = _groupId;
			return entity;
		}

		
		/// <summary>
		/// This field is static, so every instance of this service, and every thread, shares one
		/// security context.
		/// </summary>
		static SecurityContext<DocumentPropertyValueXuserGroup> securityContext = new SecurityContext<DocumentPropertyValueXuserGroup>(); 

		/// <summary>
		/// Gets the current security context instance.
		/// </summary>
		public static SecurityContext<DocumentPropertyValueXuserGroup> SecurityContext
		{
			get { return securityContext; }
		}



		// ValueId
		/// <summary>
		///		Gets a TList&lt;DocumentPropertyValueXuserGroup&gt; class.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <returns>Returns a TList&lt;DocumentPropertyValueXuserGroup&gt;</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> GetByValueId(int _valueId)
		{
			// The rights check comes before any transaction or data access, so a refused call
			// never touches the database. The string names the right being checked.
			SecurityContext.IsAuthorized("GetByValueId");
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is wrapped in a new TList, so the list returned belongs to
				// this call.
				returnValue = new TList<DocumentPropertyValueXuserGroup>(dataProvider.DocumentPropertyValueXuserGroupProvider.GetByValueId(tm, _valueId));
			}
			catch(Exception ex)
			{
				// The rollback is guarded because tm stays null if the failure happens before a
				// transaction is obtained, and because a transaction may already be closed.
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				// When the policy swallows the exception, execution falls through and returns
				// null. Callers of the read methods must therefore treat null as "failed and
				// handled", not only as "no rows".
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}
		/// <summary>
		///		Gets a TList&lt;DocumentPropertyValueXuserGroup&gt; class.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="start">A start for records.</param>
		/// <param name="pageLength">A length of page for records.</param>
		/// <param name="totalCount">A total count of rows</param>
		/// <returns>Returns a TList&lt;DocumentPropertyValueXuserGroup&gt;</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> GetByValueId(int _valueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByValueId");
			// totalCount is set before the try block so the out parameter holds a value even when
			// the provider throws and the policy swallows the exception. -1 means no count was
			// obtained, which is different from 0 matching rows.
			totalCount = -1;
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills totalCount with the number of rows before paging, while the
				// list holds only the requested page.
				returnValue = new TList<DocumentPropertyValueXuserGroup>( dataProvider.DocumentPropertyValueXuserGroupProvider.GetByValueId(tm, _valueId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code

			return returnValue;
		}
		
		// GroupId
		/// <summary>
		///		Gets a TList&lt;DocumentPropertyValueXuserGroup&gt; class.
		/// </summary>
		/// <param name="_groupId">. Primary Key.</param>
		/// <returns>Returns a TList&lt;DocumentPropertyValueXuserGroup&gt;</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> GetByGroupId(short _groupId)
		{
			// This uses the separate "GetByGroupId" right, so granting rights to read by value
			// does not allow reading by group.
			SecurityContext.IsAuthorized("GetByGroupId");
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				returnValue = new TList<DocumentPropertyValueXuserGroup>(dataProvider.DocumentPropertyValueXuserGroupProvider.GetByGroupId(tm, _groupId));
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}
		/// <summary>
		///		Gets a TList&lt;DocumentPropertyValueXuserGroup&gt; class.
		/// </summary>
		/// <param name="_groupId">. Primary Key.</param>
		/// <param name="start">A start for records.</param>
		/// <param name="pageLength">A length of page for records.</param>
		/// <param name="totalCount">A total count of rows</param>
		/// <returns>Returns a TList&lt;DocumentPropertyValueXuserGroup&gt;</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> GetByGroupId(short _groupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByGroupId");
			totalCount = -1;
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// totalCount counts every link for this group, not just the requested page.
				returnValue = new TList<DocumentPropertyValueXuserGroup>( dataProvider.DocumentPropertyValueXuserGroupProvider.GetByGroupId(tm, _groupId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code

			return returnValue;
		}
		
		/// <summary>
		///	Returns an instance of the entity based on the primary key values given
		/// 
		///</summary>
		/// <param name="key">The primary key of the entity.</param>
		/// <returns></returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override DocumentPropertyValueXuserGroup Get(DocumentPropertyValueXuserGroupKey key)
		{
			// key must not be null, since its parts are read directly. This path goes through
			// GetByValueIdGroupId, so it is checked against that method's right, not a separate
			// "Get" right.
			return GetByValueIdGroupId(key.ValueId, key.GroupId);
		}
		/// <summary>
		///		Gets a DocumentPropertyValueXuserGroup object from the DataSource <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup"/> class.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="_groupId">. Primary Key.</param>
		/// <returns>Returns a DocumentPropertyValueXuserGroup object.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueXuserGroup GetByValueIdGroupId(int _valueId, short _groupId)
		{
			SecurityContext.IsAuthorized("GetByValueIdGroupId");
			DocumentPropertyValueXuserGroup entity = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// entity is null when no row has this pair of key values.
				entity = dataProvider.DocumentPropertyValueXuserGroupProvider.GetByValueIdGroupId(tm, _valueId, _groupId);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return entity;
		}
		
		
		/// <summary>
		///		Gets a DocumentPropertyValueXuserGroup object from the DataSource <see cref="DocumentPropertyValueXuserGroup"/> class.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="_groupId">. Primary Key.</param>
		/// <param name="start">A Start for records.</param>
		/// <param name="pageLength">A length of page for records.</param>
		/// <param name="totalCount">A total count of rows</param>
		/// <returns>Returns a DocumentPropertyValueXuserGroup object.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueXuserGroup GetByValueIdGroupId(int _valueId, short _groupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByValueIdGroupId");
			totalCount = -1;
			DocumentPropertyValueXuserGroup entity = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// The paged form still returns a single entity, because the two key values
				// identify at most one row. totalCount reports what the provider counted.
				entity = dataProvider.DocumentPropertyValueXuserGroupProvider.GetByValueIdGroupId(tm, _valueId, _groupId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code

			return entity;
		}
		
		#endregion Custom Methods

		#region GetAll

		/// <summary>
		/// 	Gets All DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
		public override TList<DocumentPropertyValueXuserGroup> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// Every row of the table is loaded in one call, and there is no paging.
				returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.GetAll(tm);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}
		#endregion GetAll

		#region GetPaged
		/// <summary>
		/// 	Gets All DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
		public virtual TList<DocumentPropertyValueXuserGroup> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// This is checked against the "GetAll" right, not "GetPaged", even though it
				// pages.
				returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}

        /// <summary>
        /// 	Gets All DocumentPropertyValueXuserGroup objects
        /// </summary>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> GetPaged(out int totalCount)
        {
            // Null where and order clauses, start 0 and a page length of int.MaxValue together
            // mean "every row in default order". totalCount then equals the number of rows
            // returned.
            return GetPaged(null, null, 0, int.MaxValue, out totalCount);
        }

        /// <summary>
        /// 	Gets All DocumentPropertyValueXuserGroup objects
        /// </summary>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> GetPaged(int start, int pageLength, out int totalCount)
        {
            // Null where and order clauses page over the whole table in default order. For
            // example, start 20 with pageLength 10 asks for the slice after the first 20 rows,
            // while totalCount still reports the size of the whole table.
            return GetPaged(null, null, start, pageLength, out totalCount);
        }

		/// <summary>
		/// 	Gets All DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause of the DataBase query.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY clause of the DataBase query.</param>
		/// <param name="start">Skip the first n results.</param>
		/// <param name="pageLength">Return only n results.</param>
		/// <param name="totalCount">Out. The total number of rows (as if no paging was applied).</param>
		/// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public override TList<DocumentPropertyValueXuserGroup> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code
                        
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed through as given. Whatever the provider does
				// with them decides how the text reaches the database.
				returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}


		/// <summary>
		/// 	Gets All DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause of the DataBase query.</param>
		/// <param name="totalCount">Out. The total number of rows (as if no paging was applied).</param>
		/// <returns>Int type</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches every matching row (page from 0 with length int.MaxValue) only to learn
			// the count. The return value and the out parameter always hold the same number, which
			// is -1 if the query failed and the failure was swallowed.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion GetPaged

		#region Find
		/// <summary>
		/// 	Finds DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause of the DataBase query.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyValueXuserGroup&gt;"/> objects.</returns>
		public virtual TList<DocumentPropertyValueXuserGroup> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code

			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm =  ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// An empty or null whereClause is passed as is, and its meaning is left to the
				// provider.
				returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.Find(tm, whereClause);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}

		/// <summary>
		/// 	Finds DocumentPropertyValueXuserGroup objects
		/// </summary>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause of the DataBase query.</param>
		/// <param name="start">Skip the first n results.</param>
		/// <param name="pageLength">Return only n results.</param>
		/// <param name="totalCount">Out. The total number of rows (as if no paging was applied).</param>
		/// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
		public override TList<DocumentPropertyValueXuserGroup> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentPropertyValueXuserGroup> returnValue = null;
			#region Generated DataProvider Code

			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Get current transaction
				tm =  ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// totalCount counts every row matching whereClause, not just the page that is
				// returned.
				returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.Find(tm, whereClause,start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			#endregion Generated DataProvider Code
			return returnValue;
		}
		
        /// <summary>
        /// 	Returns a typed collection of DocumentPropertyValueXuserGroup objects based on a dynamic filter
        /// </summary>
        /// <param name="parameters">An instance of IFilterParameterCollection containing the filter collections to use in the query.</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> Find(IFilterParameterCollection parameters)
        {
            // The null order clause is cast to string so the compiler picks the string overload
            // rather than the ISortColumnCollection one. An uncast null would make the call
            // ambiguous.
            return Find(parameters, (string) null);
        }

        /// <summary>
        /// 	Returns a typed collection of DocumentPropertyValueXuserGroup objects based on a dynamic filter
        /// </summary>
        /// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> filters to use in the query.</param>
        /// <param name="sortColumns">The columns to sort the results by.</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
        {
            // sortColumns must not be null. Calling ToString on a null reference throws a
            // NullReferenceException here, before the authorization check in the overload below
            // runs.
            return Find(parameters, sortColumns.ToString());
        }

        /// <summary>
        /// 	Returns a typed collection of DocumentPropertyValueXuserGroup objects based on a dynamic filter
        /// </summary>
        /// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> filters to use in the query.</param>
        /// <param name="orderBy">The columns to sort the results by.</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> Find(IFilterParameterCollection parameters, string orderBy)
        {
			SecurityContext.IsAuthorized("Find");
            TList<DocumentPropertyValueXuserGroup> returnValue = null;
            #region Generated DataProvider Code
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;

            try
            {
                // Get current transaction
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Get a NetTiers Data Provider
                dataProvider = ConnectionScope.Current.DataProvider;
                // No paging applies here, so every row that matches the filter collection is
                // returned.
                returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.Find(tm, parameters, orderBy);
            }
            catch(Exception ex)
            {
                if ( tm != null && tm.IsOpen ) tm.Rollback();
                if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
            }
            #endregion Generated DataProvider Code
            return returnValue;
        }

        /// <summary>
        /// 	Returns a typed collection of DocumentPropertyValueXuserGroup objects based on a dynamic filter
        /// </summary>
        /// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> filters to use in the query.</param>
        /// <param name="sortColumns">The columns to sort the results by.</param>
        /// <param name="start">Skip the first n results.</param>
        /// <param name="pageLength">Return only n results.</param>
        /// <param name="count">Out. The total number of rows (as if no paging was applied).</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
        {
            // As above, a null sortColumns throws before authorization or any data access takes
            // place.
            return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
        }

        /// <summary>
        /// 	Returns a typed collection of DocumentPropertyValueXuserGroup objects based on a dynamic filter
        /// </summary>
        /// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> filters to use in the query.</param>
        /// <param name="orderBy">The columns to sort the results by.</param>
        /// <param name="start">Skip the first n results.</param>
        /// <param name="pageLength">Return only n results.</param>
        /// <param name="count">Out. The total number of rows (as if no paging was applied).</param>
        /// <returns>A <see cref="TList`%leaf%" /> of <see cref="DocumentPropertyValueXuserGroup"/> objects.</returns>
        public virtual TList<DocumentPropertyValueXuserGroup> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
			SecurityContext.IsAuthorized("Find");
			count = -1;
            TList<DocumentPropertyValueXuserGroup> returnValue = null;
            #region Generated DataProvider Code
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;

            try
            {
                // Get current transaction
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Get a NetTiers Data Provider
                dataProvider = ConnectionScope.Current.DataProvider;
                // count is the total number of matching rows before paging. It stays -1 if the
                // query fails and the failure is swallowed.
                returnValue = dataProvider.DocumentPropertyValueXuserGroupProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
            }
            catch(Exception ex)
            {
                if ( tm != null && tm.IsOpen ) tm.Rollback();
                if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
            }
            #endregion Generated DataProvider Code
            return returnValue;
        }

		#endregion Find

		#region Insert
		/// <summary>
		/// 	Inserts a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <remarks>It's not recommended to use the source object parameter after this method has been called.</remarks>
		/// <param name="entity">A DocumentPropertyValueXuserGroup object to insert.</param>
		/// <returns>Success or Failure.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentPropertyValueXuserGroup entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly: nothing is rolled back and the exception policy is
			// never consulted.
			if( !entity.IsValid)	
				throw new EntityNotValidException( entity, "Insert", entity.Error);
			
			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Insert Code
				// HasTransaction has to be read before ValidateOrCreateTransaction runs, because
				// that call leaves a transaction on the scope. Read afterwards, it would always be
				// true and the commit below would never run. The flag records whether a caller
				// outside this method already owns the transaction.
				HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				result = dataProvider.DocumentPropertyValueXuserGroupProvider.Insert(tm, entity);
				
				// The commit runs only when this method opened the transaction itself. If an outer
				// caller opened it, the insert stays pending until that caller commits or rolls
				// back, so several service calls can be grouped into one unit of work.
				if( !HasTransaction &&  tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Insert Code
			}
			catch(Exception ex)
			{
				// The rollback also runs when the transaction belongs to an outer caller. A
				// failure here therefore undoes everything the outer scope has done so far, not
				// just this insert.
				if ( tm != null && tm.IsOpen )
					tm.Rollback();

				// When the exception policy returns true, the original exception is rethrown with
				// its stack intact. When it returns false, the exception is swallowed and the
				// method returns false, so callers cannot tell a handled failure from a row that
				// was not inserted.
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
			return result;
		}

		/// <summary>
		/// 	Inserts a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <remarks>It's not recommended to use the source object parameter after this method has been called.</remarks>
		/// <param name="entityCollection">A DocumentPropertyValueXuserGroup Collection to insert.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> Insert(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{		
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated up front. One invalid item stops the call before
			// any row is written, and the error text combines the errors of every invalid item.
			if( !entityCollection.IsValid)
			{	
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Insert Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// The provider's result is not kept. The method reports success only by returning
				// without an exception, and it returns the same collection instance that was
				// passed in.
				dataProvider.DocumentPropertyValueXuserGroupProvider.Insert(tm, entityCollection);			
				
				if( !HasTransaction &&  tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Insert Code
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
			// This is the caller's own collection object, not a copy. It is returned even when a
			// failure was swallowed by the policy.
			return entityCollection;
		}

		#endregion Insert
		
		#region Update
		
		/// <summary>
		/// 	Updates an existing DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <returns>Success or Failure.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentPropertyValueXuserGroup entity)
		{
			SecurityContext.IsAuthorized("Update");

			if( !entity.IsValid)	
				throw new EntityNotValidException( entity, "Update", entity.Error);
			
			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Update Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				// result is the provider's report, and it stays false if a failure was swallowed.
				result = dataProvider.DocumentPropertyValueXuserGroupProvider.Update(tm, entity);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Update Code
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();

				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			return result;
		}

		/// <summary>
		/// 	Updates an existing DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <returns>The updated collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]		
		public virtual TList<DocumentPropertyValueXuserGroup> Update(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if( !entityCollection.IsValid)
			{	
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}


			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Update Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				// As with the collection insert, the provider's result is dropped and the same
				// collection instance is returned.
				dataProvider.DocumentPropertyValueXuserGroupProvider.Update(tm, entityCollection);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Update Code

			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();

				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Saves a DocumentPropertyValueXuserGroup object (performs an INSERT if it's a new item, an UPDATE otherwise).
		/// </summary>
		/// <remarks>It's not recommended to use the source object parameter after this method has been called. Use the result parameter instead.</remarks>
		/// <param name="entity">A DocumentPropertyValueXuserGroup object having been initialized by a call to Find() or any other query method.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override DocumentPropertyValueXuserGroup Save(DocumentPropertyValueXuserGroup entity)
		{
			SecurityContext.IsAuthorized("Save");

			if( !entity.IsValid)	
				throw new EntityNotValidException( entity, "Save", entity.Error);
	
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Save Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Whether this becomes an INSERT or an UPDATE is decided by the provider from the
				// entity's state. The same instance is returned, and the remark above advises
				// using the returned object rather than the source.
				dataProvider.DocumentPropertyValueXuserGroupProvider.Save(tm, entity);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Save Code
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();

				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Saves a DocumentPropertyValueXuserGroup object (performs an INSERT if it's a new item, an UPDATE otherwise).
		/// </summary>
		/// <remarks>It's not recommended to use the source object parameter after this method has been called. Use the result parameter instead.</remarks>
		/// <param name="entityCollection">A DocumentPropertyValueXuserGroup collection having been initialized by a call to Find() or any other query method.</param>
		/// <returns>The saved collection.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> Save(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if( !entityCollection.IsValid)
			{	
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Save Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Get current transaction
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Get a NetTiers Data Provider
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Each item is inserted or updated according to its own state, all on the same
				// transaction.
				dataProvider.DocumentPropertyValueXuserGroupProvider.Save(tm, entityCollection);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Save Code
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();

				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		
		#endregion Update		
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <param name="entity">DocumentPropertyValueXuserGroup object.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentPropertyValueXuserGroup entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation. An entity whose fields are
			// invalid cannot be removed through this overload, although deleting by key still
			// works.
			if( !entity.IsValid)	
				throw new EntityNotValidException( entity, "Delete", entity.Error);
			
			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Delete Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				// result is whatever the provider reports. It stays false when a failure is
				// swallowed by the policy.
				result = dataProvider.DocumentPropertyValueXuserGroupProvider.Delete(tm, entity);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Delete Code
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
	        return result;
		}

		/// <summary>
		/// 	Deletes a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <returns>The deleted collection.</returns>
		/// <param name="entityCollection">DocumentPropertyValueXuserGroup collection object.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentPropertyValueXuserGroup> Delete(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{
			// One rights check covers the whole collection.
			SecurityContext.IsAuthorized("Delete");

			if( !entityCollection.IsValid)
			{	
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				#region Generated Delete Code
				HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				// All items are deleted on one transaction, so either every row goes or, on
				// failure, none do.
				dataProvider.DocumentPropertyValueXuserGroupProvider.Delete(tm, entityCollection);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
				#endregion Generated Delete Code

			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
            return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <param name="key">The unique identifier of the row we wish to remove.</param>
		/// <returns>Success or Failure.</returns>
		public bool Delete(DocumentPropertyValueXuserGroupKey key)
		{
			// key must not be null. The call is checked against the "Delete" right of the overload
			// it forwards to.
			return Delete(key.ValueId, key.GroupId);
		}

		/// <summary>
		/// 	Deletes a DocumentPropertyValueXuserGroup object.
		/// </summary>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="_groupId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int _valueId, short _groupId)
		{
			// This overload checks the same "Delete" right as the entity and collection overloads.
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			try
			{
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike most methods here, this one calls ValidateOrCreateTransaction without the
				// noTranByDefault argument. The transaction it gets comes from the parameterless
				// overload.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				#region Generated Custom Delete Code
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		
				// Deleting by key needs no loaded entity, so no IsValid check comes first. The row
				// is removed even if a stale entity elsewhere in memory would fail validation.
				result = dataProvider.DocumentPropertyValueXuserGroupProvider.Delete(tm, _valueId, _groupId);
				#endregion Generated Custom Delete Code
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
			
            return result;
		}
		
		#endregion Delete Methods

		#region DeepLoad

		/// <summary>
		/// Deep Loads by ValueIdGroupId with the following optional types; The entity must already have been loaded.
		/// </summary>
		/// <remarks>
		/// <para><b>Note.</b> Child objects that are already loaded in the current object graph will not be loaded again.</para>
		/// 
		/// </remarks>
		/// <param name="_valueId">. Primary Key.</param>
		/// <param name="_groupId">. Primary Key.</param>
		/// <param name="deep">Tells if we should process the complete object hierarchy, or only the first level. Setting this parameter to true, could mean that all records from the database will be loaded.</param>
		/// <param name="deepLoadType">DeepLoad Type (Including or Excluding the given types)</param>
		/// <param name="childTypes">DocumentPropertyValueXuserGroup Property Collection Type Array To Include or Exclude from DeepLoad</param>
		/// <returns>Returns a DocumentPropertyValueXuserGroup object.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueXuserGroup DeepLoadByValueIdGroupId(int _valueId, short _groupId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{ // Get Current Connection State
			SecurityContext.IsAuthorized("DeepLoadByValueIdGroupId");
			// HasTransaction is captured here but nothing else in this method reads it. The data
			// work happens inside GetByValueIdGroupId and DeepLoad, and each of those handles its
			// own transaction.
			bool HasTransaction = ConnectionScope.Current.HasTransaction;
			// This call runs its own "GetByValueIdGroupId" authorization check, and DeepLoad runs
			// a "DeepLoad" check. The caller therefore needs all three rights, not just
			// "DeepLoadByValueIdGroupId".
			DocumentPropertyValueXuserGroup entity = GetByValueIdGroupId(_valueId, _groupId);
			// entity is null when no row matches or when the read failed and its exception was
			// swallowed. In both cases the deep load is skipped and null is returned.
			if(entity != null)
			DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		/// Deep Load the entity graph with the following optional types; Shallow Load (not loading child objects), loads all properties.
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserGroup entity)
		{
			#region Generated DataProvider Code
			// A shallow load (deep is false) with IncludeChildren and no types named. Only the
			// first level of related objects is considered.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
			#endregion Generated DataProvider Code
		}

		/// <summary>
		/// Deep Load the entity graph with the following optional types; Optional deep loading of every property, all types are loaded (including lookups).
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserGroup entity, bool deep)
		{
			#region Generated DataProvider Code
			// With deep set to true, the whole related hierarchy may be walked, which can pull in
			// a large share of the database.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
			#endregion Generated DataProvider Code
		}
		
		/// <summary>
		/// Deep Load the entity graph with the following optional types; Optional deep loading of every property and property collection types, load lookups.
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueXuserGroup entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			#region Generated DataProvider Code
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// This runs inside a transaction but never commits it. Only reads are expected
				// here, and on failure it is rolled back.
				dataProvider.DocumentPropertyValueXuserGroupProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;	
			}
			#endregion Generated DataProvider Code
		}
		
		/// <summary>
		/// Deep Load the entity graph with the following optional types; Optional deep loading of collection type. Shallow Load (not loading child objects), loads all properties.
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{
			// A shallow load applied to every item in the collection.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity graph with the following optional types; Optional deep loading of collection type, all types are loaded (including lookups).
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueXuserGroup> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load the entity graph with the following optional types; Optional deep loading of collection and child types, load lookups.
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueXuserGroup> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// One rights check covers every item in the collection.
			SecurityContext.IsAuthorized("DeepLoad");
			#region Generated DataProvider Code
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole collection is loaded through one provider call on one transaction. A
				// failure rolls back and, if swallowed, leaves some items loaded and others not.
				dataProvider.DocumentPropertyValueXuserGroupProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen ) tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;	
			}

			#endregion Generated DataProvider Code
		}
		#endregion DeepLoad
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entity object graph with the following  DeepSaveType option; All Children (Full Graph)
		/// </summary>
		/// <param name="entity">DocumentPropertyValueXuserGroup object to be saved</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueXuserGroup entity)
		{
			// The defaults are to include children, and an empty type list means no types are
			// named for inclusion or exclusion.
			return DeepSave(entity, MeltaRex.NetTiers.Data.DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		
		/// <summary>
		/// Deep Save the entity object graph with the using the following DeepSaveType option; All Children (Full Graph), Or Exclude Children; PropertyCollection Types are optional.
		/// </summary>
		/// <remarks>Uses Transaction if transaction scope is not defined.</remarks>
		/// <param name="entity">DocumentPropertyValueXuserGroup object to be saved</param>
		/// <param name="deepSaveType">Including or excluding related object property collection types when saving.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueXuserGroup entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Generated DataProvider Code
			// The rights check comes before validation, so an unauthorized caller learns nothing
			// about whether the entity is valid.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert, Update and Save, this exception is raised without the entity's error
			// text.
			if( !entity.IsValid)	
				throw new EntityNotValidException( entity, "DeepSave");

			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction, so a deep save follows
				// that overload's transaction rule, not noTranByDefault. The whole graph is
				// written inside the one transaction, and it is committed only if this method
				// opened it.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;			
		
				// The related objects are saved on the same tm. A failure anywhere in the graph
				// rolls back every part of it that was written.
				result = dataProvider.DocumentPropertyValueXuserGroupProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
	        return result;
			#endregion Generated DataProvider Code
		}
		
		/// <summary>
		/// Deep Save the entity object graph with the following  DeepSaveType option; All Children (Full Graph)
		/// </summary>
		/// <param name="entityCollection">DocumentPropertyValueXuserGroup collection to be saved</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueXuserGroup> entityCollection)
		{
			// Same defaults as the single-entity DeepSave: include children, with an empty type
			// list.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Save the entity object graph with the using the following DeepSaveType option; All Children (Full Graph), Or Exclude Children; PropertyCollection Types are optional.
		/// </summary>
		/// <remarks>Uses Transaction if transaction scope is not defined.</remarks>
		/// <param name="entityCollection">DocumentPropertyValueXuserGroup collection to be saved</param>
		/// <param name="deepSaveType">Including or excluding related object property collection types when saving.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentPropertyValueXuserGroup> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Generated DataProvider Code
			// One rights check covers the whole collection.
			SecurityContext.IsAuthorized("DeepSave");
			
			if( !entityCollection.IsValid)
			{	
				// As with the single-entity deep save, no error text is attached, and the
				// collection is checked as a whole before any row is saved.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool result = false;
			bool HasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				HasTransaction = ConnectionScope.Current.HasTransaction;
				// Same transaction rule as the single-entity deep save: the parameterless
				// overload, and a commit only when no outer transaction existed.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;			

				result = dataProvider.DocumentPropertyValueXuserGroupProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				if( !HasTransaction && tm != null && tm.IsOpen )
					tm.Commit();
			}
			catch(Exception ex)
			{
				if ( tm != null && tm.IsOpen )
					tm.Rollback();
				if ( DomainUtil.HandleException(ex, LayerExceptionPolicy) ) throw;
			}
	        return result;
			#endregion Generated DataProvider Code
		}
		#endregion DeepSave Methods

		#region Private Members
		
		/// <summary>
		/// LayerExceptionPolicy property.
		/// </summary>		
		private static readonly string LayerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Every ValidateOrCreateTransaction call that takes an argument receives this one value.
		/// Changing it changes how all those methods obtain their transaction at once.
		/// </summary>
		static readonly bool noTranByDefault = false;
				
		#endregion Private Members
		
	} // end class
} // end namespace
