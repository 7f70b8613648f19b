using System;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The base class service implementation of the <see cref="UserGroupRecord"/> entity.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class UserGroupRecordServiceBase : ServiceBase<UserGroupRecord, UserGroupRecordKey>
	{
    #region "Static Factory methods"

        /// <summary>
		/// Create a new <see cref="UserGroupRecord"/> instance.
		/// </summary>
		/// <returns>A new UserGroupRecord instance.</returns>
		public static UserGroupRecord CreateUserGroupRecord(Int16 _userId, Int16 _groupId, DateTime _dateStart, DateTime? _dateEnd)
		{
			// The factory only fills the four fields and does not touch the datasource, so the
			// record is not validated or saved until it is passed to Insert or Save.
			UserGroupRecord _userGroupRecord = new UserGroupRecord();
			_userGroupRecord.UserId = _userId;
			_userGroupRecord.GroupId = _groupId;
			_userGroupRecord.DateStart = _dateStart;
			_userGroupRecord.DateEnd = _dateEnd;
			return _userGroupRecord;
		}

		#endregion Static Factory methods

		#region Page Method Wrappers

		/// <summary>
        /// Gets the security context.
        /// </summary>
        /// <value>The security context.</value>
        public static SecurityContext<UserGroupRecord> SecurityContext
       {
            // Every public method here checks this shared static context first, so a permission
            // rule set on it applies to all instances of this service at once.
            get { return _securityContext; }
        }

		/// <summary>
		///	Gets rows from the datasource based on the primary key parameter.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_groupId"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<UserGroupRecord> GetByGroupId(Int16 _groupId)
        {

			// The permission check runs before any connection or transaction is opened, so a
			// refused call never touches the datasource.
			SecurityContext.IsAuthorized("GetByGroupId");		
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
			
			try
			{
				// Read methods never commit. They reuse the caller's transaction when there is
				// one, so reads see that caller's uncommitted changes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the caller gets a list of its
				// own rather than the provider's collection.
				_userGroupRecordCollection = new TList<UserGroupRecord>(dataProvider.UserGroupRecordProvider.GetByGroupId(transactionManager, _groupId));
			}
			catch(Exception exc)
			{
				// A failed read rolls back whatever transaction is open, including one the caller
				// started, so the caller's pending writes are lost too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// HandleException decides the outcome. When it returns true the original exception
				// is rethrown with its stack intact. When it returns false the error is swallowed
				// and the method returns null.
				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			// Null here means the lookup failed and the exception policy swallowed the error. It
			// does not mean no rows matched.
			return _userGroupRecordCollection;
			
        }
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key parameter 
		///	and fill the value into a total count variable.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_groupId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<UserGroupRecord> GetByGroupId(Int16 _groupId, int start, int pageLength, out int totalCount)
        {
		
			SecurityContext.IsAuthorized("GetByGroupId");		
			// The out parameter is set to -1 before the try block, so it is assigned even when the
			// provider throws and the error is swallowed. Callers can read -1 as "no count
			// available".
			totalCount = -1;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider writes totalCount directly, so on success it holds the full match
				// count rather than the number of rows in this page.
				_userGroupRecordCollection = new TList<UserGroupRecord>(dataProvider.UserGroupRecordProvider.GetByGroupId(transactionManager, _groupId, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _userGroupRecordCollection;
			
        }

		/// <summary>
		///	Gets rows from the datasource based on the primary key parameter.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_userId"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<UserGroupRecord> GetByUserId(Int16 _userId)
        {

			SecurityContext.IsAuthorized("GetByUserId");		
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = new TList<UserGroupRecord>(dataProvider.UserGroupRecordProvider.GetByUserId(transactionManager, _userId));
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _userGroupRecordCollection;
			
        }
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key parameter 
		///	and fill the value into a total count variable.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_userId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<UserGroupRecord> GetByUserId(Int16 _userId, int start, int pageLength, out int totalCount)
        {
		
			SecurityContext.IsAuthorized("GetByUserId");		
			totalCount = -1;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = new TList<UserGroupRecord>(dataProvider.UserGroupRecordProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _userGroupRecordCollection;
			
        }

		/// <summary>
		///	Gets rows from the datasource based on the composite primary key.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>
		/// <param name="key">composite key</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public override UserGroupRecord Get(UserGroupRecordKey key)
		{
			// The composite key is split into its two parts and goes through the same permission
			// check and error policy as GetByUserIdGroupId.
			return GetByUserIdGroupId(key.UserId, key.GroupId);
		}

		/// <summary>
		///	Gets rows from the datasource based on the 'PK_UserGroup' index.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual UserGroupRecord GetByUserIdGroupId(Int16 _userId, Int16 _groupId)
        {

			SecurityContext.IsAuthorized("GetByUserIdGroupId");		
			UserGroupRecord _entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Null comes back both when no row has this key pair and when an error was
				// swallowed by the exception policy.
				_entity = dataProvider.UserGroupRecordProvider.GetByUserIdGroupId(transactionManager, _userId, _groupId);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _entity;
			
        }
		
		/// <summary>
		///	Gets rows from the datasource based on the 'PK_UserGroup' index 
		///	and fill the value into a total count variable.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual UserGroupRecord GetByUserIdGroupId(Int16 _userId, Int16 _groupId, int start, int pageLength, out int totalCount)
        {
		
			SecurityContext.IsAuthorized("GetByUserIdGroupId");		
			totalCount = -1;
			UserGroupRecord _entity = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// This overload takes paging arguments but still returns a single record.
				// totalCount carries the provider's count for the key pair.
				_entity = dataProvider.UserGroupRecordProvider.GetByUserIdGroupId(transactionManager, _userId, _groupId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _entity;
			
        }

		/// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
		/// <remarks>	
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///	Use the <see cref='GetAll(int start, int pageLength, out int count)'/> overload method 
		/// with paging parameters for best performance and when expecting large number of records.
		/// </remarks>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
        public override TList<UserGroupRecord> GetAll()
        {
  			SecurityContext.IsAuthorized("GetAll");		
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's collection is returned as is, without the copy the key lookups
				// make.
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.GetAll(transactionManager);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
        } 
        
        /// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
        /// <remarks>	
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>
		/// <returns>Returns a typed collection of <see cref="UserGroupRecord"/> instance.</returns>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> GetAll(int start, int pageLength, out int totalCount)
        {
  			SecurityContext.IsAuthorized("GetAll");		
			totalCount = -1;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
        }
		
		/// <summary>
		///	Gets a Page of rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>		
		public virtual TList<UserGroupRecord> GetPaged(out int totalCount)
		{
			// A start of 0 and a page length of Int32.MaxValue turn the paged query into a fetch
			// of every row, while still filling totalCount.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets a Page of rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		public virtual TList<UserGroupRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///	Gets a Page of rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe'), formated like a SQL WHERE clause</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set, formated like a SQL ORDER BY clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
        public override TList<UserGroupRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("GetPaged");		
			totalCount = -1;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as raw SQL fragments, so
				// their text has to come from code rather than from user input.
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
        }

		/// <summary>
        /// Gets the total items.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns></returns>		
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count is got by reading every matching row, so the cost of this call grows with
			// the size of the result. The out parameter and the return value always hold the same
			// number.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
            return totalCount;
		}

		/// <summary>
		///	Finds rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe'), formated like a SQL WHERE clause</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
		public virtual TList<UserGroupRecord> Find(string whereClause) 
		{
			SecurityContext.IsAuthorized("Find");
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The raw where clause goes to the provider without a permission filter beyond the
				// "Find" check above.
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
		}
		
		/// <summary>
		///	Finds rows from the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe'), formated like a SQL WHERE clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of <see cref="UserGroupRecord"/> class.</returns>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public override TList<UserGroupRecord> Find(string whereClause, int start, int pageLength, out int totalCount) 
        {
			SecurityContext.IsAuthorized("Find");
			TList<UserGroupRecord> _userGroupRecordCollection = null;
			// -1 is set before the query for the same reason as in the paged getters: the out
			// value stays defined if the error is swallowed.
			totalCount = -1;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
        }
		
		/// <summary>
		/// Gets rows from the datasource based on a parameterized filter.
		/// </summary>
		/// <remarks>
		/// This method may be modified by customizing the ProviderBase classes.<br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///  </remarks>
		/// <param name="parameters">Specifies the parameters (SqlFilterParameters or WhereParameter) for the rows returned by the query.</param>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload rather than the ISortColumnCollection
			// one, which would otherwise be ambiguous for a null literal.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a parameterized filter.
		/// </summary>
		/// <remarks>
		/// This method may be modified by customizing the ProviderBase classes.<br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///  </remarks>
		/// <param name="parameters">Specifies the parameters (SqlFilterParameters or WhereParameter) for the rows returned by the query.</param>
		/// <param name="sortColumns">Specifies the sort columns parameters (SqlSortColumns) for the rows in the result set.</param>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// The sort columns are turned into an ORDER BY string through ToString before the
			// string overload is called.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a parameterized filter.
		/// </summary>
		/// <remarks>
		/// This method may be modified by customizing the ProviderBase classes.<br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///  </remarks>
		/// <param name="parameters">Specifies the parameters (SqlFilterParameters or WhereParameter) for the rows returned by the query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set, formated like a SQL ORDER BY clause</param>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
		
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a parameterized filter.
		/// </summary>
		/// <remarks>
		/// This method may be modified by customizing the ProviderBase classes.<br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///  </remarks>
		/// <param name="parameters">Specifies the parameters (SqlFilterParameters or WhereParameter) for the rows returned by the query.</param>
		/// <param name="sortColumns">Specifies the sort columns parameters (SqlSortColumns) for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// Sort columns become an order string here, and the paging arguments pass through
			// unchanged.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a parameterized filter.
		/// </summary>
		/// <remarks>
		/// This method may be modified by customizing the ProviderBase classes.<br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///  </remarks>
		/// <param name="parameters">Specifies the parameters (SqlFilterParameters or WhereParameter) for the rows returned by the query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set, formated like a SQL ORDER BY clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="UserGroupRecord"/> class.</returns>
        public virtual TList<UserGroupRecord> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count is set to -1 up front so it keeps a defined value if the provider fails and
			// the policy swallows the error.
			count = -1;
			TransactionManager transactionManager = null;
			TList<UserGroupRecord> _userGroupRecordCollection = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_userGroupRecordCollection = dataProvider.UserGroupRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _userGroupRecordCollection;
		
		}
		
		#region Insert

        /// <summary>
		///	Inserts a <see cref="UserGroupRecord"/> instance into the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance to insert into the datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(UserGroupRecord entity)
		{
			// The result starts as false, so a swallowed failure is reported as false rather than
			// as an exception.
			bool _result = false;
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs outside the try block. An invalid entity throws
			// EntityNotValidException directly, bypassing the exception policy, and no transaction
			// is opened for it.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
		
			bool _callerHadTransaction = false;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				// Whether the caller already had a transaction must be read before
				// ValidateOrCreateTransaction. Reading it afterwards would always see a
				// transaction and the commit below would never run.
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_result = dataProvider.UserGroupRecordProvider.Insert(transactionManager, entity);

				// The commit happens only when this call created the transaction. When the caller
				// owns the transaction, the caller commits it, so several service calls can be
				// grouped into one unit.
				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// Rollback also runs on a transaction the caller owns, so one failed insert undoes
				// everything the caller did in that transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _result;
		}
        
       /// <summary>
		///	Inserts a <see cref="UserGroupRecord"/> instance into the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <returns>Returns the inserted <see cref="UserGroupRecord"/> collection.</returns>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection to insert into the datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<UserGroupRecord> Insert(TList<UserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// The whole collection is checked first. One invalid item rejects the whole batch
			// before anything is written, and the error text gathers every item's errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserGroupRecord>(entityCollection));
			}
		
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// All items are inserted inside one transaction, so when this call owns the
				// transaction a failure on any item rolls back the items written before it.
				dataProvider.UserGroupRecordProvider.Insert(transactionManager, entityCollection);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			// The same collection instance passed in is returned. Any values the provider set on
			// the items during the insert are visible through it.
			return entityCollection;
		}
		#endregion

		#region Update

		/// <summary>
		///	Updates an existing row in the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entity"><see cref="UserGroupRecord"/> instance to update in the datasource.</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(UserGroupRecord entity)
		{			
			SecurityContext.IsAuthorized("Update");
			
			// An invalid entity is rejected before any connection is used, with the entity's own
			// error text.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
		
			bool _result = false;
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				// This is read before the transaction is created so that only a transaction
				// started by this call gets committed here.
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's boolean is returned unchanged. False with no exception comes
				// either from the provider or from a swallowed error.
				_result = dataProvider.UserGroupRecordProvider.Update(transactionManager, entity);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _result;
		}
        
		/// <summary>
		///	Updates an existing row in the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection to update in the datasource.</param>
		/// <returns>Returns the updated <see cref="UserGroupRecord"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<UserGroupRecord> Update(TList<UserGroupRecord> entityCollection)
		{			
			SecurityContext.IsAuthorized("Update");
			
			// One invalid item blocks the update of the whole collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserGroupRecord>(entityCollection));
			}
			
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result for the batch is not used. Success is signalled only by
				// the absence of an exception.
				dataProvider.UserGroupRecordProvider.Update(transactionManager, entityCollection);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Save

		/// <summary>
        ///	Saves the their values from a <see cref="UserGroupRecord"/> instance into the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entity"><see cref="UserGroupRecord"/> instance to save into the datasource.</param>
		/// <returns>Returns the saved <see cref="UserGroupRecord"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override UserGroupRecord Save(UserGroupRecord entity)
		{
			SecurityContext.IsAuthorized("Save");
			TransactionManager transactionManager = null;
			bool _callerHadTransaction = false;
			
			// Validation happens after the permission check and before the transaction, so an
			// invalid entity leaves no transaction open.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Save lets the provider choose between inserting and updating the entity. The
				// same entity instance is returned below.
				dataProvider.UserGroupRecordProvider.Save(transactionManager, entity);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			// The entity is returned even when the save failed and the error was swallowed, so a
			// returned entity does not prove that it was saved.
			return entity;
		}
        
		/// <summary>
		///	Saves the their values from a <see cref="UserGroupRecord"/> collection into the datasource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection to save into the datasource.</param>
		/// <returns>Returns the saved <see cref="UserGroupRecord"/> collection.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<UserGroupRecord> Save(TList<UserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Every item must pass validation before any is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserGroupRecord>(entityCollection));
			}
			
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Items are saved in one transaction that is committed only when this call created
				// it.
				dataProvider.UserGroupRecordProvider.Save(transactionManager, entityCollection);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion

		#region Delete

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entity"><see cref="UserGroupRecord"/> instance to delete.</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(UserGroupRecord entity)
        {
		
			SecurityContext.IsAuthorized("Delete");
			
			// The entity must pass validation even to be deleted, so an entity with invalid field
			// values cannot be removed through this overload.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
		
			bool _result = false;
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is passed back, so false can mean nothing was deleted as
				// well as a swallowed error.
				_result = dataProvider.UserGroupRecordProvider.Delete(transactionManager, entity);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _result;
        }
        
		/// <summary>
		///	Deletes rows from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection to delete.</param>
		/// <returns>Returns the deleted <see cref="UserGroupRecord"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual TList<UserGroupRecord> Delete(TList<UserGroupRecord> entityCollection)
        {
		
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item stops the whole batch delete before anything is removed.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserGroupRecord>(entityCollection));
			}
			
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.UserGroupRecordProvider.Delete(transactionManager, entityCollection);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			// The same collection is returned whether or not its rows were removed, so the
			// returned value does not show success.
			return entityCollection;
        }
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		///	Delete based on the composite primary key.
		/// </remarks>
		/// <param name="key">composite key</param>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		public bool Delete(UserGroupRecordKey key)
		{
			// The key is split into its two parts, so deleting by key skips the entity validation
			// that Delete(entity) applies.
			return Delete(key.UserId, key.GroupId);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method may be modified by customizing the ProviderBase classes. <br/>
		/// Go to the 'Advanced/Services/ProviderBase' section in the NetTiers.config.
		/// </remarks>		
		/// <param name="_userId">. Primary Key.</param>
		/// <param name="_groupId">. Primary Key.</param>
		/// <remarks>Deletes based on table unique indexes.</remarks>
		/// <returns>Returns <c>true</c> if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual bool Delete(Int16 _userId, Int16 _groupId)
        {
			SecurityContext.IsAuthorized("Delete");
			bool _result = false;
			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless ValidateOrCreateTransaction rather than passing
				// _noTranByDefault as the other methods do.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The delete is by key alone, with no entity, so no validation takes place before
				// the row is removed.
				_result = dataProvider.UserGroupRecordProvider.Delete(transactionManager, _userId, _groupId);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}

			return _result;
		}
		
		#endregion

		#region DeepLoad Methods
		
		/// <summary>
		///	Deep Loads based on primary key and the property name to loads in the current instance based on the specified criteria.
		/// </summary>					
		/// <param name="_userId"></param>
		/// <param name="_groupId"></param>
		/// <param name="deep">Flag to recurse into inner reference even when it is not restricted by attribute.</param>
		/// <param name="deepLoadType">Type used to shape loaded object graph based on deep loading filter information.</param>
		/// <param name="childTypes">Typed list of inner reference types that restricts loading of a subset only of the type graph.</param>
		/// <returns><see cref="UserGroupRecord"/> instance.</returns>
         [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual UserGroupRecord DeepLoadByUserIdGroupId(Int16 _userId, Int16 _groupId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {		
			SecurityContext.IsAuthorized("DeepLoadByUserIdGroupId");
			bool _callerHadTransaction = ConnectionScope.Current.HasTransaction;
			
			// The lookup goes through GetByUserIdGroupId, so it is subject to that method's own
			// permission check and error policy in addition to the check above.
			UserGroupRecord entity = GetByUserIdGroupId(_userId, _groupId);

			// When no record matches, or the lookup error was swallowed, the deep load is skipped
			// and null is returned.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;				
        }
		
		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupRecord entity)
		{
			// The defaults are no recursion, IncludeChildren, and an empty type list, so only the
			// record's directly related objects are considered.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance</param>
		/// <param name="deep">A flag to provide deep loading of nested objects and collections</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupRecord entity, bool deep)
		{
			// Only the recursion flag is taken from the caller. The load type and the child types
			// keep their defaults.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance</param>
		/// <param name="deep">Flag to recurse into inner reference even when it is not restricted by attribute.</param>
		/// <param name="deepLoadType">Type used to shape loaded object graph based on deep loading filter information.</param>
		/// <param name="childTypes">Typed list of inner reference types that restricts loading of a subset only of the type graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserGroupRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				// Deep loading, like the other reads, never commits. It joins the caller's
				// transaction when there is one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills the related objects into the passed entity in place, so
				// nothing is returned.
				dataProvider.UserGroupRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				// A failed deep load rolls back the open transaction, even one the caller owns.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserGroupRecord> entityCollection)
		{
			// The collection overloads use the same defaults as the single-entity ones, applied to
			// every item.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection</param>
		/// <param name="deep">A flag to provide deep loading of nested objects and collections</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserGroupRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="UserGroupRecord"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> collection</param>
		/// <param name="deep">Flag to recurse into inner reference even when it is not restricted by attribute.</param>
		/// <param name="deepLoadType">Type used to shape loaded object graph based on deep loading filter information.</param>
		/// <param name="childTypes">Typed list of inner reference types that restricts loading of a subset only of the type graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserGroupRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// All items are loaded inside one transaction scope.
				dataProvider.UserGroupRecordProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserGroupRecord"/> object with criteria based of a <see cref="DeepSaveType"/> flag parameter.
		/// </summary>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance</param>
		/// <returns><c>true</c> if the <see cref="UserGroupRecord"/> instance has been rown in Save Mode.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(UserGroupRecord entity)
		{
			// The default saves the entity together with its children, with no restriction on
			// child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserGroupRecord"/> object with criteria based of a <see cref="DeepSaveType"/> flag parameter.
		/// </summary>
		/// <param name="entity"><see cref="UserGroupRecord"/> instance</param>
		/// <param name="deepSaveType">Flag to determine deep save behaviour.</param>
		/// <param name="childTypes">Type array to determine child Type to be deep saved.</param>
		/// <returns><c>true</c> if the <see cref="UserGroupRecord"/> instance has been done in Save Mode.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserGroupRecord entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// This validation failure carries no error text, unlike the one in Save.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			bool _result = false;

			try
			{
				// The caller's transaction state is read before one may be created, so the commit
				// below only closes a transaction this call opened.
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				// This call also uses the parameterless ValidateOrCreateTransaction overload.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity and its selected children are saved in one transaction. When this
				// call owns it, a failure on any child rolls back the whole graph.
				_result = dataProvider.UserGroupRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			// False means either the provider reported no save or an error was swallowed by the
			// exception policy.
			return _result;
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserGroupRecord"/> object with criteria based of a <see cref="DeepSaveType"/> flag parameter.
		/// </summary>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> instance</param>
		/// <returns><c>true</c> if the <see cref="UserGroupRecord"/> instance has been rown in Save Mode.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserGroupRecord> entityCollection)
		{
			// Every item in the collection is deep saved with all child types included.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="UserGroupRecord"/> object with criteria based of a <see cref="DeepSaveType"/> flag parameter.
		/// </summary>
		/// <param name="entityCollection"><see cref="UserGroupRecord"/> instance</param>
		/// <param name="deepSaveType">Flag to determine deep save behaviour.</param>
		/// <param name="childTypes">Type array to determine child Type to be deep saved.</param>
		/// <returns><c>true</c> if the <see cref="UserGroupRecord"/> instance has been done in Save Mode.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserGroupRecord> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item stops the deep save of the whole collection before anything is
			// written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool _callerHadTransaction = false;
			TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

			bool _result = false;

			try
			{
				_callerHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole collection and its children are written within one transaction scope.
				_result = dataProvider.UserGroupRecordProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!_callerHadTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(exc, _layerExceptionPolicy)) throw;
			}
			
			return _result;
		}
		#endregion

		#endregion

		#region Private Members 

		/// <summary>
		/// This is one static instance shared by all service instances and threads, and it is
		/// exposed through the SecurityContext property.
		/// </summary>
		private static SecurityContext<UserGroupRecord> _securityContext = new SecurityContext<UserGroupRecord>();
		/// <summary>
		/// This name selects the error-handling policy that DomainUtil.HandleException applies in
		/// every catch block, and it decides whether an error is rethrown or swallowed.
		/// </summary>
		private static readonly string _layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This value is passed to ValidateOrCreateTransaction in most methods and is the same for
		/// all of them, because it is static and readonly.
		/// </summary>
		private static readonly bool _noTranByDefault = false;

		#endregion
	}	
}
