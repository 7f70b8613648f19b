#region Using Directives
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion
	
namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the base class for any <see cref="UserInfoService"/> implementation.
	/// It exposes methods to manage the life cycle of <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects
	/// and their relations to other business objects.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class UserInfoServiceBase : ServiceBase<UserInfo, UserInfoKey>
	{
		#region Static members
		
		/// <summary>
		/// One security context is shared across every instance of this service and every thread.
		/// Each public entry point asks it about an operation name before doing any work.
		/// </summary>
		private static SecurityContext<UserInfo> securityContext = new SecurityContext<UserInfo>();
		/// <summary>
		/// The name of the exception handling policy applied to every error in this layer. It must
		/// match a policy defined in configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = @"ServiceLayerExceptionPolicy";
		/// <summary>
		/// false is passed to ValidateOrCreateTransaction, which decides whether a transaction is
		/// started when none exists yet.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		///		Factory method for the creation of a <see cref="MeltaRex.NetTiers.Entities.UserInfo" /> instance.
		/// </summary>
		public static UserInfo CreateUserInfo(string _userLoginName, string _userPassword, String _firstName, String _middleName, String _lastName, String _displayName, String _title, String _gender, DateTime _dob, Boolean _userActive, System.Nullable<DateTime> _loginTime, Boolean _isPasswordEncrypted, String _emailAddress, String _activeDirectoryLogonName, String _salt)
		{
			// Only fields are set here. Nothing is validated or written, so the returned entity
			// still has to pass IsValid before Insert or Save accept it.
			UserInfo entity = new UserInfo();
			entity.UserLoginName = _userLoginName;
			entity.UserPassword = _userPassword;
			entity.FirstName = _firstName;
			entity.MiddleName = _middleName;
			entity.LastName = _lastName;
			entity.DisplayName = _displayName;
			entity.Title = _title;
			entity.Gender = _gender;
			// Dob is not nullable, while LoginTime may be null.
			entity.Dob = _dob;
			entity.UserActive = _userActive;
			entity.LoginTime = _loginTime;
			// This flag is stored exactly as given. Nothing in this method hashes or encrypts the
			// password, and it does not use Salt.
			entity.IsPasswordEncrypted = _isPasswordEncrypted;
			entity.EmailAddress = _emailAddress;
			entity.ActiveDirectoryLogonName = _activeDirectoryLogonName;
			entity.Salt = _salt;
			return entity;
		}
		
		/// <summary>
		/// Gets the security context.
		/// </summary>
		public static SecurityContext<UserInfo> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		#endregion
		
		#region Query Methods
		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by <see cref="MeltaRex.NetTiers.Entities.UserInfoKey"/>. 
		/// </summary>
		/// <param name="key">The unique identifier of the entity object.</param>
		/// <returns>An instance of <c>UserInfo</c> class if found, <c>null</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override UserInfo Get(UserInfoKey key)
		{
			// The key holds only UserId, so this is the same lookup as GetByUserId, including its
			// security check under the name "GetByUserId".
			return GetByUserId(key.UserId);
		}
		
		///<summary>
		///	Gets rows from the datasource by the ActiveDirectoryLogonName column.
		///</summary>
		///<returns>A <see cref="TList&lt;UserInfo&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByActiveDirectoryLogonName(String _activeDirectoryLogonName)
		{
			SecurityContext.IsAuthorized("GetByActiveDirectoryLogonName");
			TList<UserInfo> entity = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Read methods never commit. If this call opened the transaction, it stays open on
				// the current connection scope after the method returns.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserInfoProvider.GetByActiveDirectoryLogonName(transactionManager, _activeDirectoryLogonName);
			}
			catch (Exception ex)
			{
				// The rollback runs only while the transaction is still open, so an error raised
				// after a commit or on an already closed transaction does not cause a second
				// failure inside the handler.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// When the exception policy reports that the error should be rethrown, a bare
				// throw keeps the original stack trace; when it reports otherwise, the exception
				// is swallowed and the method returns null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		///<summary>
		///	Gets paged rows from the datasource by the ActiveDirectoryLogonName column.
		///</summary>
		///<returns>A <see cref="TList&lt;UserInfo&gt;"/> instance.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByActiveDirectoryLogonName(String _activeDirectoryLogonName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByActiveDirectoryLogonName");
			// totalCount starts at -1 so a caller can tell a failed or swallowed query apart from
			// a query that matched zero rows.
			totalCount = -1;
			TList<UserInfo> entity = null;

			TransactionManager transactionManager = null;			
            try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// start and pageLength go straight to the provider. The provider defines how start
				// is counted and what happens with values out of range.
				entity = provider.UserInfoProvider.GetByActiveDirectoryLogonName(transactionManager, _activeDirectoryLogonName, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entity;
		}
		
		///<summary>
		///	Gets a row from the datasource using a unique constraint.<br />
		///	The method throws an exception when more than one row are found, which is not supposed to happen.
		///</summary>
		///<returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo GetByUserId(Int16 _userId)
		{
			// The operation name passed here is what the security context checks. Renaming it
			// changes which permission applies.
			SecurityContext.IsAuthorized("GetByUserId");
			UserInfo entity = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserInfoProvider.GetByUserId(transactionManager, _userId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		///<summary>
		///	Gets paged rows from the datasource using a unique constraint.<br />
		///	The method throws an exception when more than one row are found, which is not supposed to happen.
		///</summary>
		///<returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo GetByUserId(Int16 _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserId");
			totalCount = -1;
			UserInfo entity = null;

			TransactionManager transactionManager = null;			
            try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// A lookup on a unique key still takes paging arguments. With a single match,
				// totalCount is expected to be 1, or 0 when no row matches.
				entity = provider.UserInfoProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entity;
		}
		
		///<summary>
		///	Gets a row from the datasource using a unique constraint.<br />
		///	The method throws an exception when more than one row are found, which is not supposed to happen.
		///</summary>
		///<returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo GetByUserLoginName(String _userLoginName)
		{
			SecurityContext.IsAuthorized("GetByUserLoginName");
			UserInfo entity = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserInfoProvider.GetByUserLoginName(transactionManager, _userLoginName);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		///<summary>
		///	Gets paged rows from the datasource using a unique constraint.<br />
		///	The method throws an exception when more than one row are found, which is not supposed to happen.
		///</summary>
		///<returns>An instance of the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo GetByUserLoginName(String _userLoginName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserLoginName");
			totalCount = -1;
			UserInfo entity = null;

			TransactionManager transactionManager = null;			
            try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserInfoProvider.GetByUserLoginName(transactionManager, _userLoginName, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entity;
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects.
		/// </summary>
		/// <returns>A <see cref="TList&lt;UserInfo&gt;"/> instance of all available entities.</returns>
		public override TList<UserInfo> GetAll()
		{
			// GetAll loads every user row without paging. On large tables, GetPaged is the way to
			// bound the result.
			SecurityContext.IsAuthorized("GetAll");
			TList<UserInfo> entityList = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entityList = provider.UserInfoProvider.GetAll(transactionManager);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects using the available paging information.
		/// </summary>
		/// <returns>A <see cref="TList&lt;UserInfo&gt;"/> instance of all available entities.</returns>
		public virtual TList<UserInfo> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<UserInfo> entityList = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				entityList = provider.UserInfoProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;		
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects using the available paging information.
		/// </summary>
		/// <param name="totalCount">The total number of records.</param>
		/// <returns>A <see cref="TList&lt;UserInfo&gt;"/> instance of all available entities.</returns>
		public virtual TList<UserInfo> GetPaged(out int totalCount)
		{
			// A start of 0 with a page length of int.MaxValue asks for every row in one page, so
			// totalCount equals the number of rows returned.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects using the available paging information.
		/// </summary>
		/// <returns>A <see cref="TList&lt;UserInfo&gt;"/> instance of all available entities.</returns>
		public virtual TList<UserInfo> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets All <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects using the available paging information.
		/// </summary>
		/// <returns>A <see cref="TList&lt;UserInfo&gt;"/> instance of all available entities.</returns>
		public override TList<UserInfo> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<UserInfo> entityList = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as text. A null for either
				// means no filter or no ordering, as the overloads above rely on.
				entityList = provider.UserInfoProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Gets the total number of items in the datasource, given a particular where clause.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched only to fill totalCount and are then discarded. With a page
			// length of int.MaxValue the whole matching set is still loaded.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// If the exception policy swallows a failure, this returns -1 rather than a count.
			return totalCount;
		}
		
		#region Find Methods
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <paramref name="whereClause"/>.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause.</param>
		public virtual TList<UserInfo> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<UserInfo> uList = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// whereClause is passed as SQL text. Callers must build it so that no user input
				// becomes part of the statement.
				uList = provider.UserInfoProvider.Find(transactionManager, whereClause);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return uList;
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <paramref name="whereClause"/>.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause.</param>
		/// <param name="start">Gets the starting point to fetch from.</param>
		/// <param name="pageLength">Gets the max row count to fetch..</param>
		/// <param name="totalCount">The total number of records affected by the query without taking the <paramref name="pageLength"/> into account.</param>
		public override TList<UserInfo> Find(string whereClause, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;			
			TList<UserInfo> uList = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				uList = provider.UserInfoProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return uList;
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <code>FilterParameter</code> collection.
		/// </summary>
		/// <param name="parameters">The query parameters.</param>
		public virtual TList<UserInfo> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, since a bare null would be ambiguous
			// between string and ISortColumnCollection.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <code>FilterParameter</code> collection.
		/// </summary>
		/// <param name="parameters">The query parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		public virtual TList<UserInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before any provider
			// work and before the security check in the overload it forwards to.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <code>FilterParameter</code> collection.
		/// </summary>
		/// <param name="parameters">The query parameters.</param>
		/// <param name="orderBy">ORDER BY clause.</param>
		public virtual TList<UserInfo> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			
			TList<UserInfo> uList = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				uList = provider.UserInfoProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return uList;
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <code>FilterParameter</code> collection.
		/// </summary>
		/// <param name="parameters">The query parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <param name="start">Gets the starting point to fetch from.</param>
		/// <param name="pageLength">Gets the max row count to fetch..</param>
		/// <param name="count">The total number of records affected by the query without taking the <paramref name="pageLength"/> into account.</param>
		public virtual TList<UserInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either. Its text form becomes the ORDER BY clause.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets a <see cref="TList&lt;UserInfo&gt;"/> instance using the passed <code>FilterParameter</code> collection.
		/// </summary>
		/// <param name="parameters">The query parameters.</param>
		/// <param name="orderBy">ORDER BY clause.</param>
		/// <param name="start">Gets the starting point to fetch from.</param>
		/// <param name="pageLength">Gets the max row count to fetch..</param>
		/// <param name="count">The total number of records affected by the query without taking the <paramref name="pageLength"/> into account.</param>
		public virtual TList<UserInfo> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager transactionManager = null;
			
			TList<UserInfo> uList = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				uList = provider.UserInfoProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return uList;
		}
		#endregion
				
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object in the datasource and validates it. 
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object to insert.</param>
		/// <returns>
		/// 	Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(UserInfo entity)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// Validation happens before any transaction is opened, so an invalid entity throws
			// straight to the caller and bypasses the exception policy.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);		
			
			bool insertStatus = false;
						
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// HasTransaction has to be read before ValidateOrCreateTransaction runs, because
				// that call may open a transaction and the flag would then always read true, so
				// nothing would ever be committed here.
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				insertStatus = provider.UserInfoProvider.Insert(transactionManager, entity);
				
				// The commit happens only when this call opened the transaction itself; when a
				// caller already had one open, committing is left to that caller so the insert can
				// be part of a larger unit of work.
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// false covers both a provider that reported failure and an exception the policy
			// swallowed.
			return insertStatus;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects in the datasource. 
		/// </summary>
		/// <param name="entityCollection">The collection of objects to insert.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<UserInfo> Insert(TList<UserInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// The whole collection is rejected if any item is invalid, and the errors of every
			// item are gathered into one message.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
				
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider writes into the items of this same list, and the list is returned,
				// so callers read the results from the objects they passed in.
				provider.UserInfoProvider.Insert(transactionManager, entityCollection);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// If the policy swallows a failure, the collection is still returned, and its items
			// may not have been written.
			return entityCollection;
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates a <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object in the datasource and validates it.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object to update.</param>
		/// <returns>
		/// 	Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(UserInfo entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool updateStatus = false;
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// false covers both a provider that reported no row updated and an exception the
				// policy swallowed.
				updateStatus = provider.UserInfoProvider.Update(transactionManager, entity);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return updateStatus;
		}
		
		/// <summary>
		/// 	Updates a collection of <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects in the datasource. 
		/// </summary>
		/// <param name="entityCollection">The collection of objects to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserInfo> Update(TList<UserInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Every item is updated within one transaction, so a failure rolls back the
				// updates of earlier items as well.
				provider.UserInfoProvider.Update(transactionManager, entityCollection);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion Update Methods
		
		#region Save Methods	

		/// <summary>
		///		Saves the specified entity by performing an insert or update operation.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object to save.</param>
		/// <returns>The saved <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override UserInfo Save(UserInfo entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Save decides between insert and update inside the provider. The same entity is
				// returned with the results of the write applied.
				provider.UserInfoProvider.Save(transactionManager, entity);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The entity is returned even if the policy swallowed a failure, so a returned object
			// does not prove the save happened.
			return entity;
		}

		/// <summary>
		///		Saves the specified collection by performing an insert or update operation.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;UserInfo&gt;"/> instance that contains the <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects to save.</param>
		/// <returns>The saved <see cref="TList&lt;UserInfo&gt;"/> instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserInfo> Save(TList<UserInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Each item is inserted or updated by the provider within one transaction.
				provider.UserInfoProvider.Save(transactionManager, entityCollection);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion Save Methods
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object from the datasource. 
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object to delete.</param>
		/// <returns>
		/// 	Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(UserInfo entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// A delete by entity also requires the entity to be valid, so an entity that fails
			// validation cannot be deleted through this overload. The overload that takes a key
			// skips this check.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool deleteStatus = false;
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The return value is whatever the provider reports for the delete. It stays false
				// when an exception is swallowed.
				deleteStatus = provider.UserInfoProvider.Delete(transactionManager, entity);

				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return deleteStatus;
		}
		
		/// <summary>
		/// 	Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource. 
		/// </summary>
		/// <param name="entityCollection">The collection of objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<UserInfo> Delete(TList<UserInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
				
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Every item is deleted within one transaction, so a failure rolls back the
				// deletes of earlier items as well.
				provider.UserInfoProvider.Delete(transactionManager, entityCollection);
				

				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object from the datasource. 
		/// </summary>
		/// <param name="key">A <see cref="MeltaRex.NetTiers.Entities.UserInfoKey"/> instance that references the entity to delete.</param>
		/// <returns>
		/// 	Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.
		/// </returns>
		public bool Delete(UserInfoKey key)
		{
			// Forwards to the UserId overload, which skips entity validation and reaches the
			// provider with only the id.
			return Delete(key.UserId);
		}

		/// <summary>
		/// 	Deletes a <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object from the datasource. 
		/// </summary>
		/// <param name="_userId"></param>
		/// <returns>
		/// 	Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int16 _userId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool deleteStatus = false;
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;

			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				// This overload is the only single-entity write that calls
				// ValidateOrCreateTransaction without passing noTranByDefault, so the default of
				// that method applies.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				deleteStatus = provider.UserInfoProvider.Delete(transactionManager, _userId);

				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return deleteStatus;	
		}
		#endregion Delete Methods
		
		#region Custom Methods

		#region GetByValueIdFromDocumentPropertyValueXuserInfo
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by ValueId in the DocumentPropertyValueXuserInfos table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(Int32 _valueId)
		{
			SecurityContext.IsAuthorized("GetByValueIdFromDocumentPropertyValueXuserInfo");
			
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Users are matched through the DocumentPropertyValueXuserInfos link table, so a
				// value id with no links gives an empty list or null, depending on the provider.
				tmpEntity = provider.UserInfoProvider.GetByValueIdFromDocumentPropertyValueXuserInfo(transactionManager, _valueId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by ValueId in the DocumentPropertyValueXuserInfos table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByValueIdFromDocumentPropertyValueXuserInfo(Int32 _valueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByValueIdFromDocumentPropertyValueXuserInfo");
			
			totalCount = -1;
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmpEntity = provider.UserInfoProvider.GetByValueIdFromDocumentPropertyValueXuserInfo(transactionManager, _valueId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}
		
		#endregion

		#region GetByGroupIdFromUserGroupRecord
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by GroupId in the UserGroupRecords table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByGroupIdFromUserGroupRecord(Int16 _groupId)
		{
			SecurityContext.IsAuthorized("GetByGroupIdFromUserGroupRecord");
			
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Users are matched through the UserGroupRecords link table. A group with no
				// members yields no users.
				tmpEntity = provider.UserInfoProvider.GetByGroupIdFromUserGroupRecord(transactionManager, _groupId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by GroupId in the UserGroupRecords table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByGroupIdFromUserGroupRecord(Int16 _groupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByGroupIdFromUserGroupRecord");
			
			totalCount = -1;
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmpEntity = provider.UserInfoProvider.GetByGroupIdFromUserGroupRecord(transactionManager, _groupId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}
		
		#endregion

		#region GetByDocumentIdFromUserViewAccessToDocumentInfo
		
		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by DocumentId in the UserViewAccessToDocumentInfos table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdFromUserViewAccessToDocumentInfo");
			
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Users are matched through the UserViewAccessToDocumentInfos link table for the
				// given document.
				tmpEntity = provider.UserInfoProvider.GetByDocumentIdFromUserViewAccessToDocumentInfo(transactionManager, _documentId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}

		/// <summary>
		/// 	Gets <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects from the datasource by DocumentId in the UserViewAccessToDocumentInfos table.
		/// </summary>
		/// <returns>An instance of the <see cref="TList&lt;UserInfo&gt;"/> class.</returns>
		/// <remarks>
		/// 	<para>Operation Conditions: None.</para>
		/// 	<para>Access Level: Anonymous.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> GetByDocumentIdFromUserViewAccessToDocumentInfo(Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdFromUserViewAccessToDocumentInfo");
			
			totalCount = -1;
			TList<UserInfo> tmpEntity = null;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				tmpEntity = provider.UserInfoProvider.GetByDocumentIdFromUserViewAccessToDocumentInfo(transactionManager, _documentId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntity;
		}
		
		#endregion

		#endregion
		
		#region DeepLoad Methods

		#region DeepLoadByActiveDirectoryLogonName
		
		/// <summary>
		/// <para>Deep Loads the specified <see cref="TList&lt;UserInfo&gt;"/> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deep">A boolean flag that allows load child items.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of Types to include when deep loading.
		///		<para>Example: <c>DeepLoad(type1, type2, ..., typeN)</c></para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<UserInfo> DeepLoadByActiveDirectoryLogonName(String _activeDirectoryLogonName, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoadByActiveDirectoryLogonName");
			
			// The value read here is not used by the steps that follow.
			bool transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
			// The lookup runs its own security check and transaction handling, so two checks are
			// made: this method's and the lookup's.
			TList<UserInfo> entity = GetByActiveDirectoryLogonName(_activeDirectoryLogonName);
			
			// A null result, whether nothing was found or an error was swallowed, skips the deep
			// load and is returned as it is.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		#endregion 
		
		#region DeepLoadByUserId
		
		/// <summary>
		/// <para>Deep Loads the specified <see cref="UserInfo"/> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deep">A boolean flag that allows load child items.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of Types to include when deep loading.
		///		<para>Example: <c>DeepLoad(type1, type2, ..., typeN)</c></para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo DeepLoadByUserId(Int16 _userId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoadByUserId");
			
			bool transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
			// If no user has this id, null is returned and no child loading is attempted.
			UserInfo entity = GetByUserId(_userId);
			
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		#endregion 
		
		#region DeepLoadByUserLoginName
		
		/// <summary>
		/// <para>Deep Loads the specified <see cref="UserInfo"/> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deep">A boolean flag that allows load child items.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of Types to include when deep loading.
		///		<para>Example: <c>DeepLoad(type1, type2, ..., typeN)</c></para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserInfo DeepLoadByUserLoginName(String _userLoginName, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoadByUserLoginName");
			
			bool transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
			UserInfo entity = GetByUserLoginName(_userLoginName);
			
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		#endregion 
		
		#region DeepLoad by entity
		/// <summary>
		/// <para>Deep Loads the <see cref="UserInfo"/> object using the default <see cref="DeepLoadType"/> enumeration.</para>
		/// <para>When not specified, all properties are deep loaded.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserInfo entity)
		{
			// A deep value of false with IncludeChildren loads the child objects named by the
			// provider without recursing into their own children.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	<para>Deep Loads the specified <see cref="UserInfo"/> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deep">A boolean flag that allows load child items.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserInfo entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}

		#endregion

		/// <summary>
		/// <para>Deep Load the <see cref="UserInfo"/> object using the DeepLoadType enumeration.</para>
		/// </summary>
		/// <param name="deepLoadType">Using DeepLoadType enumeration</param>
		/// <param name="childTypes">Type array of Types to include when deep loading</param>
		/// <param name="entity">The <see cref="UserInfo"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserInfo entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This check is made again for each deep load, even when a DeepLoadBy method has
			// already been authorized.
			SecurityContext.IsAuthorized("DeepLoad");
						
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The entity passed in is filled in place. Nothing is returned, so a swallowed
				// error leaves it only partly loaded.
				provider.UserInfoProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#region DeepLoad by TList
		
		/// <summary>
		/// <para>Deep Loads the <c>TList&lt;UserInfo&gt;</c> object using the default <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;UserInfo&gt;"/> to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserInfo> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// <para>Deep Loads the specified <c>TList&lt;UserInfo&gt;</c> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deep">A boolean flag that allows load child items.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserInfo> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}

		#endregion
		
		/// <summary>
		/// <para>Deep Load the entire hierarchy of child property for each <see cref="UserInfo"/> object using the <see cref="DeepLoadType"/> enumeration.</para>
		/// </summary>
		/// <param name="deepLoadType">Using DeepLoadType enumeration</param>
		/// <param name="childTypes">Type array of Types to include when deep loading</param>
		/// <param name="entityCollection">The <see cref="UserInfo"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserInfo> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Every item in the collection is filled in place within the same transaction.
				provider.UserInfoProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// <para>Saves a UserInfo object and all Child property, as well as Child Collections in depth.</para>
		/// </summary>
		/// <param name="entity">The <see cref="UserInfo"/> object to save.</param>
		/// <returns>Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserInfo entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		/// <para>Deep Saves the specified <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> object.</para>
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> instance.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type array of Types to include when deep saving.</param>
		/// <returns>Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserInfo entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other writes, this exception carries no error text from the entity.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool deepSaveStatus = false;
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				// Deep saves also call ValidateOrCreateTransaction without an argument, so every
				// child row is written inside the same transaction as the parent row.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				deepSaveStatus = provider.UserInfoProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// Child rows are committed together with the parent, or rolled back together if
				// any of them fails.
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return deepSaveStatus;
		}
		
		/// <summary>
		/// <para>Saves a UserInfo collection and all Child property, as well as Child Collections in depth.</para>
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.UserInfo"/> objects.</param>
		/// <returns>Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserInfo> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}

		/// <summary>
		/// <para>Deep Saves the specified <see cref="TList&lt;UserInfo&gt;"/> object.</para>
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;UserInfo&gt;"/> instance.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type array of Types to include when deep saving.</param>
		/// <returns>Returns <c>true</c> if operation suceeded, <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserInfo> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Only the collection's own validity is checked here. The child rows are left for the
			// provider's deep save to handle.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool deepSaveStatus = false;
			
			bool transactionAlreadyExists = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider;
				// The return value reflects the provider's result for the whole collection, not
				// for each item.
				deepSaveStatus = provider.UserInfoProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return deepSaveStatus;
		}
		#endregion
	}
}
