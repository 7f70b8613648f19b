#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion Using Directives

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// DocumentLockServiceBase
	///	</summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentLockServiceBase : ServiceBase<DocumentLock, DocumentLockKey>
	{
		#region Factory Methods
		/// <summary>
		/// Creates a new <see cref="DocumentLock"/> object initialized with the primary key property values.</summary>
		/// <param name="_documentId"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="_lockType"> A <see cref="System.String"/> instance.</param>
		/// <param name="_lockingUserId"> A <see cref="System.Int16"/> instance.</param>
		/// <param name="_timeStart"> A <see cref="System.DateTime"/> instance.</param>
		/// <param name="_timeOutSecond"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="_timeLastActivity"> A <see cref="System.DateTime"/> instance.</param>
		/// <returns>A new <see cref="DocumentLock"/> instance.</returns>
		public static DocumentLock CreateDocumentLock(System.Int32 _documentId, System.String _lockType, System.Int16 _lockingUserId, System.DateTime _timeStart, System.Int32 _timeOutSecond, System.DateTime _timeLastActivity)
		{
			// The factory only copies values and does no validation. An invalid combination is
			// caught later, by the IsValid checks in Insert, Update, Save and Delete.
			DocumentLock newInstance = new DocumentLock();
			newInstance.DocumentId = _documentId;
			newInstance.LockType = _lockType;
			newInstance.LockingUserId = _lockingUserId;
			newInstance.TimeStart = _timeStart;
			newInstance.TimeOutSecond = _timeOutSecond;
			newInstance.TimeLastActivity = _timeLastActivity;
			return newInstance;
		}
		#endregion Factory Methods 

		#region Security Context

		/// <summary>
		/// This field is static, so one security context is shared by every instance of this
		/// service and its subclasses.
		/// </summary>
		private static SecurityContext< DocumentLock > securityContext = new SecurityContext< DocumentLock >();
		/// <summary>
		/// The name must match an exception policy configured for Enterprise Library exception
		/// handling. HandleException looks the policy up by this string.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This is passed to ValidateOrCreateTransaction by most methods to say whether a
		/// transaction is created when none exists.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Gets the SecurityContext.
		/// </summary>
		/// <value>The SecurityContext.</value>
		public static SecurityContext<DocumentLock> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion
		
		#region Custom Methods

		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects.
		/// </summary>
		/// <returns>Returns a <see cref="TList&lt;DocumentLock&gt;"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentLock> GetByLockingUserId(System.Int16 _lockingUserId)
		{
			// Each public entry point checks authorization under its own operation name. Overloads
			// that delegate inherit the check of the method they call.
			SecurityContext.IsAuthorized("GetByLockingUserId");

			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				// Reads join the current transaction when there is one. This method has no commit
				// step.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider result is wrapped in a new TList, so the caller receives a TList
				// even if the provider returns another collection type.
				tmp = new TList<DocumentLock>(currentProvider.DocumentLockProvider.GetByLockingUserId(transactionManager, _lockingUserId));
			}
			catch(Exception ex)
			{
				// Rollback is guarded by IsOpen, because the failure may have happened before a
				// transaction existed, or after it was closed.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// DomainUtil.HandleException decides, through the named Enterprise Library policy,
				// whether the error is rethrown. When it returns false the exception is swallowed
				// and the method falls through to return tmp, which is still null. Every method in
				// this class follows the same rule, so callers must treat a null or default result
				// as a possible failure, not only as "nothing found".
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects.
		/// </summary>
		/// <returns>Returns a <see cref="TList&lt;DocumentLock&gt;"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentLock> GetByLockingUserId(System.Int16 _lockingUserId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLockingUserId");

			// The out parameter must be assigned before the try. If the exception policy swallows
			// an error, the caller receives -1 rather than a real count.
			totalCount = -1;
			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				tmp = new TList<DocumentLock>(currentProvider.DocumentLockProvider.GetByLockingUserId(transactionManager, _lockingUserId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// Direct call, no catch here to avoid multiple try / catch block
		/// </summary>
		/// <param name="key">The DocumentLock Key</param>
		/// <returns>Returns an instance of the Entity class.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentLock Get(DocumentLockKey key)
		{
			// Only DocumentId is taken from the key. The lookup is by document, so a key is
			// expected to match at most one lock.
			return GetByDocumentId(key.DocumentId);
		}

		/// <summary>
		/// 	Returns a <see cref="DocumentLock"/> object.
		/// </summary>
		/// <returns>Returns a <see cref="DocumentLock"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentLock GetByDocumentId(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");

			DocumentLock tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// This returns null when no lock exists for the document, the same value seen when
				// an error is swallowed.
				tmp = currentProvider.DocumentLockProvider.GetByDocumentId(transactionManager, _documentId);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}

		/// <summary>
		/// 	Returns a <see cref="DocumentLock"/> object.
		/// </summary>
		/// <returns>Returns a <see cref="DocumentLock"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentLock GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");

			totalCount = -1;
			DocumentLock tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The paged overload still returns a single lock. totalCount comes from the
				// provider.
				tmp = currentProvider.DocumentLockProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}

		#endregion
	
		#region itemMethods
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		public override TList<DocumentLock> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Every lock row is loaded in one call. Use the paged overloads for large tables.
				tmp = currentProvider.DocumentLockProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}
		
		/// <summary>
		///  Gets a collection of DocumentLock objects from the DataSource with paging.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		public virtual TList<DocumentLock> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				tmp = currentProvider.DocumentLockProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			
			return tmp;
		}
		 
		/// <summary>
		///  Gets a collection of DocumentLock objects from the DataSource with paging. 
		/// </summary>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		/// <remarks>The following functions allow data to be accessed in an n-Tier fashion
		/// Use SelectPaged to support paged datasets on an ASP Datagrid Control</remarks>
		public virtual TList<DocumentLock> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue fetches every row as one page, with no
			// filter and no ordering. For example, 40 rows come back as a list of 40 with
			// totalCount 40.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of DocumentLock objects from the DataSource by paging.
		/// </summary>
		/// <remarks>The following functions allow data to be accessed in an n-Tier fashion
		/// Use SelectPaged to support paged datasets on an ASP Datagrid Control</remarks>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to to be reader</param>
		/// <param name="totalCount">The total count</param>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		public virtual TList<DocumentLock> GetPaged(System.Int32 start, System.Int32 pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of DocumentLock objects from the DataSource by paging.
		/// </summary>
		/// <remarks>The following functions allow data to be accessed in an n-Tier fashion
		/// Use SelectPaged to support paged datasets on an ASP Datagrid Control</remarks>
		/// <param name="whereClause">The filter clause.</param>
		/// <param name="orderBy">The order by clause.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to to be reader</param>
		/// <param name="totalCount">The total count</param>
		/// <returns>Returns a typed collection of DocumentLock objects.</returns>
		public override TList<DocumentLock> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			// -1 is what the caller sees when the provider call fails and the error is swallowed,
			// so it must not be read as a row count.
			totalCount = -1;
			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				tmp = currentProvider.DocumentLockProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}

		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">The filter clause.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns>An int value representing the total count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows fetched here are discarded, and only the count is used. The same number is
			// returned and also written to the out parameter. On a swallowed error both are -1.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#region Find methods
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)       
		/// </remarks>
		/// <code>
		/// return MyNetTiersService.Find("Name = 'Value1' OR Name = 'Value2' OR Name = 'M%'");
		/// </code>
		public virtual TList<DocumentLock> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The where clause goes to the provider as text. Operators must be capitalized, as
				// the example above shows.
				tmp = currentProvider.DocumentLockProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}

		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)       
		/// </remarks>
		/// <code>
		/// return MyNetTiersService.Find("Name = 'Value1' OR Name = 'Value2' OR Name = 'M%'");
		/// </code>
		public override TList<DocumentLock> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<DocumentLock> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				tmp = currentProvider.DocumentLockProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;	
		}

		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		/// 	The <c>parameters</c> collection is a list of <see cref="IFilterParameter"/> objects. This method always
		///		joins all the predicate expressions by the AND operand.
		/// </remarks>
		public virtual TList<DocumentLock> Find(IFilterParameterCollection parameters)
		{
			// The cast selects the string overload. A bare null would be ambiguous between the
			// string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		/// 	The <c>parameters</c> collection is a list of <see cref="IFilterParameter"/> objects. This method always
		///		joins all the predicate expressions by the AND operand.
		/// </remarks>
		public virtual TList<DocumentLock> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString() is called before the authorization check,
			// so a null here throws NullReferenceException before any security or transaction
			// handling.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		/// 	The <c>parameters</c> collection is a list of <see cref="IFilterParameter"/> objects. This method always
		///		joins all the predicate expressions by the AND operand.
		/// </remarks>
		public virtual TList<DocumentLock> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<DocumentLock> tmp = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// All filter parameters are joined with AND. A null orderBy leaves the ordering to
				// the provider.
				tmp = currentProvider.DocumentLockProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}

		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		/// 	The <c>parameters</c> collection is a list of <see cref="IFilterParameter"/> objects. This method always
		///		joins all the predicate expressions by the AND operand.
		/// </remarks>
		public virtual TList<DocumentLock> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// The same rule applies here: a null sortColumns throws before Find is authorized.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Returns a collection of <see cref="DocumentLock"/> objects from the DataSource based on a search criteria.  
		/// </summary>
		/// <returns>Returns a collection of <see cref="DocumentLock"/> objects.</returns>
		/// <remarks>
		/// 	The <c>parameters</c> collection is a list of <see cref="IFilterParameter"/> objects. This method always
		///		joins all the predicate expressions by the AND operand.
		/// </remarks>
		public virtual TList<DocumentLock> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentLock> tmp = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The count is set to -1 before the try, so a swallowed error reports -1.
				tmp = currentProvider.DocumentLockProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return tmp;
		}
		
		#endregion Find methods
		
		#endregion
		
		#region itemDeepMethods
		
		#region GetByDocumentId
		
		/// <summary>
		/// 	Returns a <see cref="DocumentLock"/> object.
		/// </summary>
		/// <returns>Returns a <see cref="DocumentLock"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentLock DeepLoadByDocumentId(System.Int32 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;			
			// GetByDocumentId runs its own authorization check, so this path checks two operation
			// names.
			DocumentLock tmp = GetByDocumentId(_documentId);  
			// Children are loaded only when a lock was found. A missing lock, or a swallowed read
			// error, returns null without calling DeepLoad.
			if (tmp != null) DeepLoad(tmp, deep, deepLoadType, childTypes);

			return tmp;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entity specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentLock entity)
		{
			// The defaults are a shallow load that includes children, with no child type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">if set to <c>true</c> [deep].</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entity specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentLock entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep load the IDataReader and nested collection property type objects.
		/// Default Depth is 1.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deepLoadType">The deep load type.</param>
		/// <param name="childTypes">The child types.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entity specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentLock entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place, so the method returns nothing. A null entity
				// fails inside the try and goes to the exception policy.
				currentProvider.DocumentLockProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
		}
		
		#region DeepLoad Overrides
		/// <summary>
		/// Deep Loads the specified entity collection.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entityCollection specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentLock> entityCollection)
		{
			// The collection overloads use the same defaults as the single-entity DeepLoad.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the specified entity collection.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <param name="deep">if set to <c>true</c> [deep].</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entityCollection specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentLock> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the specified entity collection.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <param name="deep">if set to <c>true</c> [deep].</param>
		/// <param name="deepLoadType">The deep load type.</param>
		/// <param name="childTypes">The child types.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the entityCollection specified is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentLock> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Every entity in the collection is filled in place within the same transaction.
				currentProvider.DocumentLockProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
		}
		#endregion
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DocumentLock object with criteria based of a DocumentLock instance
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Returns true if save is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentLock entity)
		{
			// This saves children of every type, because EmptyTypes places no restriction on the
			// child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the DocumentLock object with criteria based of a DocumentLock instance
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">The child types.</param>
		/// <returns>Returns true if save is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentLock entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Validation runs before any transaction is opened and outside the try. An invalid
			// entity therefore throws EntityNotValidException directly, without rollback and
			// without passing through the exception policy. A null entity fails here with a
			// NullReferenceException.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				// This is read before ValidateOrCreateTransaction on purpose, since that call may
				// create a transaction. Read afterwards, it would always report one, and the
				// commit below would never run.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike the other methods, this call passes no noTranByDefault flag. Keep the two
				// DeepSave overloads and Delete(int) in step if that is changed.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				bool tmp = currentProvider.DocumentLockProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// The commit happens only when this call started the transaction. A transaction
				// the caller opened is left open for the caller to commit or roll back, so several
				// saves can share one unit of work.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();	
				return tmp;
			}
			catch(Exception ex)
			{
				// Rollback runs whether or not this call opened the transaction, so a failure here
				// also undoes earlier work in a caller's transaction.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// This line is reached only when the exception policy swallows the error. The
			// successful path returns from inside the try.
			return false;
		}
		
		/// <summary>
		/// Save an entire object graph to the datasource. DocumentLockCollection cannot be null or empty.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <returns>Returns true if save is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentLock> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Save an entire object graph to the datasource. DocumentLockCollection cannot be null or empty.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">The child types.</param>
		/// <returns>Returns true if save is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentLock> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// The whole collection is validated first, so nothing is saved if any item is invalid.
			// A null collection throws before any transaction exists.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// A failure on any item rolls back the whole collection, together with any caller
				// transaction.
				bool tmp = currentProvider.DocumentLockProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();	
				return tmp;
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return false;
		}
		#endregion 
		#endregion
		#region itemCRUD
		
		#region Insert methods
		
		/// <summary>
		/// Inserts a DocumentLock object into the database and updates its primary key property if
		/// the primary key is an identity, sequence ot if a transform/provider exists.
		/// </summary>
		/// <param name="entity">The ToInsert.</param>
		/// <returns><c>True</c> if operation is sucessful else <c>False</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentLock entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// An invalid entity is rejected with its Error text before any transaction is opened.
			// This check sits outside the try, so the exception policy never sees it.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}		
			bool result = false;
			bool hasTransaction = false;	
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				result = currentProvider.DocumentLockProvider.Insert(transactionManager, entity);
				// The commit happens only if no transaction existed before this call. Otherwise
				// the surrounding scope owns the commit.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// This is false either when the provider reports failure or when an error was
			// swallowed by the exception policy.
			return result;
		}
		
		/// <summary>
		/// Inserts a MeltaRex.NetTiers.Entities.DocumentLock object into the database and updates its primary key property if
		///	the primary key is an identity, sequence ot if a transform/provider exists. 
		///	Insert several object and return Network primary keys.
		///	Using transaction if transactionManager is NULL or parameter if transactionManager is available
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentLock</c> to insert</param>
		/// <remarks>a collection of <c>DocumentLock</c> to insert</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentLock> Insert(TList<DocumentLock> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// A single invalid item rejects the whole batch. The errors from every item are
			// gathered into one exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DocumentLockProvider.Insert(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// The same collection instance passed in is returned. The provider may have changed
			// its entities, for example by filling generated keys. Nothing in the return value
			// distinguishes a swallowed failure from success.
			return entityCollection;	
		}
		#endregion 
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing DocumentLock object to the database.
		/// </summary>
		/// <param name="entity">The ToUpdate.</param>
		/// <returns><c>True</c> if operation is sucessful else <c>False</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentLock entity)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}		
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The result is false when the provider updated nothing, or when an error was
				// swallowed.
				result = currentProvider.DocumentLockProvider.Update(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return result;
		}

		/// <summary>
		/// Updates a list of MeltaRex.NetTiers.Entities.DocumentLock objects to the database.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentLock</c> to update</param>
		/// <returns>Returns a collection of enumerables.<c>DocumentLock</c></returns>
		/// <remarks> 
		/// A collection of <c>DocumentLock</c> to Update 
		///</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentLock> Update(TList<DocumentLock> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DocumentLockProvider.Update(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// The input collection is returned as-is, whether or not the update succeeded, when
			// the policy swallows an error.
			return entityCollection;
		}
		#endregion


		#region Save Functions
		
		/// <summary>
		///   Save an entity by calling the update method or the insert method 
		///   depending of the entity state. (Update method if identity of the entity is specified.
		/// </summary>
		/// <param name="entity">A <c>DocumentLock</c> to be saved (insert or updated)</param>
		/// <returns>The original Entity with possible modification from the BackEnd storage</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentLock Save(DocumentLock entity)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}		
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider chooses between insert and update from the entity's state. The
				// entity passed in is the one returned.
				currentProvider.DocumentLockProvider.Save(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			// The caller gets back the same instance it passed in, possibly changed by the
			// provider, even when the save failed and the error was swallowed.
			return entity;
		}
				
		/// <summary>
		///   Save an entity by calling the update method or the insert method 
		///   depending of the entity state. (Update method if identity of the entity is specified.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentLock</c> to save</param>
		/// <returns>Returns the saved collection of <c>DocumentLock</c></returns>
		/// <remarks>
		///		Returned collection can contains less items if a filter is used.
		///	</remarks>	
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentLock> Save(TList<DocumentLock> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DocumentLockProvider.Save(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a MeltaRex.NetTiers.Entities.DocumentLock object from the database.
		/// </summary>
		/// <param name="entity">A <c>DocumentLock</c> to Delete</param>
		///<remarks>If an item is deleted, its primary key value is set to null</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentLock entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Delete requires a valid entity, so an entity failing validation cannot be deleted
			// through this overload. Use Delete(int) with its DocumentId instead.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}		
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The result reflects the provider's delete of this entity. It is false when an
				// error was swallowed.
				result = currentProvider.DocumentLockProvider.Delete(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return result;
		}
		
		/// <summary>
		/// Deletes a list of MeltaRex.NetTiers.Entities.DocumentLock objects from the database.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentLock</c> to delete</param>
		/// <remarks> A collection of <c>DocumentLock</c> to Update</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentLock> Delete(TList<DocumentLock> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// All items are deleted in one transaction. A failure on one rolls back the rest.
				currentProvider.DocumentLockProvider.Delete(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return entityCollection;
		}

		/// <summary>
		/// Deletes a MeltaRex.NetTiers.Entities.DocumentLock object from the database using
		/// it's unique identifier.
		/// </summary>
		/// <param name="key">The unique identifier of the <c>DocumentLock</c> to delete.</param>
		public bool Delete(DocumentLockKey key)
		{
			// Only DocumentId from the key is used, which matches how Get resolves a key.
			return Delete(key.DocumentId);
		}
		
		/// <summary>
		/// Deletes a MeltaRex.NetTiers.Entities.DocumentLock object from the database using
		/// its unique index(es).
		/// </summary>
		/// <param name="_documentId">The document id of the lock to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _documentId)
		{
			// No entity is loaded or validated here. The delete goes straight to the provider by
			// document id.
			SecurityContext.IsAuthorized("Delete");

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This is another call made without the noTranByDefault flag, like DeepSave.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// The result is false when no lock row was deleted for the id, or when an error
				// was swallowed.
				result = currentProvider.DocumentLockProvider.Delete(transactionManager, _documentId);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}	
			return result;
		}
		
		#endregion Delete Methods

		#endregion
	}//End class
} // End namespace
