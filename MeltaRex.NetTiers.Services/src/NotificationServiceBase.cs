using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using MeltaRex.NetTiers.Data;

using MeltaRex.NetTiers.Data.Bases;
namespace MeltaRex.NetTiers.Services
{

	/// <summary>
	/// The service object for the <see cref="Notification"/> type.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class NotificationServiceBase : ServiceBase<Notification, NotificationKey>
	{
		#region | Creator |
			  
		/// <summary>
		/// Creates a new <see cref="MeltaRex.NetTiers.Entities.Notification"/> instance and populates it with the specified values/>.
		/// </summary>
		/// <returns>A new <see cref="MeltaRex.NetTiers.Entities.Notification"/> instance.</returns>		
		public static Notification CreateNotification(System.String _message, System.Boolean _isRead, System.Boolean _isOpened, System.Nullable<System.Int16> _sentByUserId, System.Nullable<System.Int16> _sentToUserId, System.Nullable<System.Int16> _savedSearchId, System.Nullable<System.DateTime> _sentOn, System.Nullable<System.DateTime> _recievedOn)
		{ 
			// The entity is only built in memory. Nothing is written until Insert or Save is
			// called with it.
			Notification entity = new Notification();
			entity.Message = _message;
			entity.IsRead = _isRead;
			entity.IsOpened = _isOpened;
			entity.SentByUserId = _sentByUserId;
			entity.SentToUserId = _sentToUserId;
			entity.SavedSearchId = _savedSearchId;
			entity.SentOn = _sentOn;
			entity.RecievedOn = _recievedOn;
			return entity;
		}
		
		#endregion
		
		#region SecurityContext
		/// <summary>
		/// The security context is static, so every instance of this service checks rights through
		/// the same object.
		/// </summary>
		private static SecurityContext<Notification> securityContext = new SecurityContext<Notification>();
		/// <summary>
		/// This name selects the exception-handling policy from configuration. Changing it changes
		/// how every failure in this service is logged, wrapped or rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// false is passed to ValidateOrCreateTransaction on every call that uses it, so those
		/// calls do not ask to run without a transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Gets the IService Security Context for checking user rights.
		/// </summary>
		public static new SecurityContext<Notification> SecurityContext
		{
			// The property hides the base member with new, so access through the base type reaches
			// the base context, not this one.
			get { return NotificationServiceBase.securityContext; }
		}
		
		#endregion
				 
	
		#region Custom Methods

		///<summary>
		/// Gets a collection of Notification items by IX_Notification_SavedSearchId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySavedSearchId(System.Nullable<System.Int16> _savedSearchId)
		{
			// The method name is the right being checked. Each paged overload shares its right
			// with the unpaged one, so one grant covers both forms.
			SecurityContext.IsAuthorized("GetBySavedSearchId"); 
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try	
			{
				// Read methods join the ambient transaction or open one as the scope decides, but
				// they never commit it. This method only rolls back on error, which is when it
				// touches the transaction's state.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The provider is cast to the base type because the index lookups are defined
				// there. The result is copied into a fresh TList so the caller does not get the
				// provider's own collection.
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySavedSearchId(transactionManager, _savedSearchId));
			}
			catch (Exception ex)
			{
				// IsOpen guards against rolling back a transaction that has already ended, and the
				// null check covers a failure inside ValidateOrCreateTransaction itself, before
				// any manager exists.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				// HandleException decides the outcome: when it returns true the original exception
				// is rethrown with its stack intact, and when it returns false the error is
				// swallowed and the method goes on to return null. Callers must therefore treat a
				// null result as a possible handled failure, not only as "no rows".
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
			
		}
		
		///<summary>
		/// Gets a page collection of Notification items by IX_Notification_SavedSearchId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySavedSearchId(System.Nullable<System.Int16> _savedSearchId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySavedSearchId"); 
			// The count is preset to -1 so that a caller can tell a failed or swallowed call apart
			// from a real count of zero; the provider overwrites it only when the query succeeds.
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;

			try	
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// start and pageLength go to the provider unchanged, and no range check is made
				// here. The provider writes totalCount as the number of all matching rows, not
				// only the rows on this page.
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySavedSearchId(transactionManager, _savedSearchId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		
		///<summary>
		/// Gets a collection of Notification items by IX_Notification_SentToUserId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySentToUserId(System.Nullable<System.Int16> _sentToUserId)
		{
			SecurityContext.IsAuthorized("GetBySentToUserId"); 
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try	
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySentToUserId(transactionManager, _sentToUserId));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
			
		}
		
		///<summary>
		/// Gets a page collection of Notification items by IX_Notification_SentToUserId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySentToUserId(System.Nullable<System.Int16> _sentToUserId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySentToUserId"); 
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;

			try	
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySentToUserId(transactionManager, _sentToUserId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		
		///<summary>
		/// Gets a collection of Notification items by IX_Notification_SentByUserId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySentByUserId(System.Nullable<System.Int16> _sentByUserId)
		{
			SecurityContext.IsAuthorized("GetBySentByUserId"); 
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try	
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySentByUserId(transactionManager, _sentByUserId));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
			
		}
		
		///<summary>
		/// Gets a page collection of Notification items by IX_Notification_SentByUserId index.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Notification> GetBySentByUserId(System.Nullable<System.Int16> _sentByUserId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySentByUserId"); 
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;

			try	
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = new TList<Notification>(((NotificationProviderBase)_dataProvider.NotificationProvider).GetBySentByUserId(transactionManager, _sentByUserId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		#endregion
		
		#region GetById

		/// <remarks>Table "Notification" Primary Key ColumnName: "Id".</remarks>
		/// <param name="key">The entity associated with this type.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Notification"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Notification Get(NotificationKey key)
		{
		    // Only the Id part of the key is used. The lookup then goes through GetById, so the
		    // "GetById" right is checked rather than a separate one for Get.
		    return GetById(key.Id);
		}
		
		/// <remarks>Table "Notification" Primary Key ColumnName: "Id".</remarks>
		/// <param name="_id">The Id: The Notification’s ID field.</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Notification"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Notification GetById(System.Int16 _id)
		{
			// GetById checks its own right, and Get and DeepLoadById also route through it.
			SecurityContext.IsAuthorized("GetById"); 
			Notification returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = ((NotificationProviderBase)_dataProvider.NotificationProvider).GetById(transactionManager, _id);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		/// <remarks>Table "Notification" Primary Key ColumnName: "Id".</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="MeltaRex.NetTiers.Entities.Notification"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Notification GetById(System.Int16 _id, int start, int pageLength, out int totalCount)		
		{
			SecurityContext.IsAuthorized("GetById"); 
			totalCount = -1;
			Notification returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// A primary-key lookup matches at most one row, so the paging arguments only
				// affect totalCount. They are passed through to keep the same shape as the other
				// paged calls.
				returnData = ((NotificationProviderBase)_dataProvider.NotificationProvider).GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		
		#endregion GetById
		
		#region GetAll				
		
		/// <summary>
		///	Gets All Notification objects.
		/// </summary>
		/// <returns>A Collection of <see cref="Notification"/> objects.</returns>
		public override TList<Notification> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll"); 
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Unlike the index lookups, the provider's list is returned as it is, without
				// being copied into a new TList.
				returnData = _dataProvider.NotificationProvider.GetAll(transactionManager);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		
		/// <summary>
		/// Gets a page of Notification objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="totalCount">out parameter to get total records for query</param> 		
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
		public virtual TList<Notification> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll"); 
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = _dataProvider.NotificationProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}
		
		#endregion GetAll
		
		#region GetPaged
		/// <summary>
		///	Gets All Notification objects.
		/// </summary>
		/// <returns>A Collection of <see cref="Notification"/> objects.</returns>
		public virtual TList<Notification> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row in one page, with
			// no filter and no ordering. The total still comes back through totalCount.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of Notification objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
		public virtual TList<Notification> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a collection of Notification objects.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause.</param>
		/// <param name="orderBy">Specify the ORDER BY clause.</param>  
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>		
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
		public override TList<Notification> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged"); 
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as text. Null for both means
				// no filter and the provider's default order.
				returnData = _dataProvider.NotificationProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		} 
			
		/// <summary>
		/// Gets the total items for a query.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause.</param>
		/// <param name="totalCount">The total number of items.</param>
		/// <returns>Returns the total number of items for the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched and discarded; only the count is kept. The full matching set is
			// read from 0 to Int32.MaxValue, so the cost grows with the number of matching rows.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			// The returned value and the out value are the same number. It is -1 when the query
			// failed and the policy swallowed the error.
			return totalCount;
		}
		#endregion
		
        #region Find
        /// <summary>
        /// 	<para> Gets a collection of Notification objects. </para>
        /// </summary>
        /// <param name="whereClause">Specify the WHERE clause.</param>
        /// <returns>A collection of <see cref="Notification"/> objects.</returns>
        public virtual TList<Notification> Find(string whereClause)
        {
            SecurityContext.IsAuthorized("Find"); 
            TList<Notification> returnData = null;
            TransactionManager transactionManager = null;
            NetTiersProvider _dataProvider = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                _dataProvider = ConnectionScope.Current.DataProvider;
                // The where clause is handed to the provider unchanged. Whatever escaping or
                // parameterising happens is left to the provider.
                returnData = _dataProvider.NotificationProvider.Find(transactionManager, whereClause);
            }
            catch (Exception ex)
            {
                if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
            return returnData;
        }
        
		/// <summary>
		/// 	<para> Gets a collection of Notification objects. </para>
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
		public override TList<Notification> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find"); 
			totalCount = -1;
			TList<Notification> returnData = null;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = _dataProvider.NotificationProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}

        /// <summary>
        /// 	Gets a collection of Notification objects matching the filter parameters.
        /// </summary>
        /// <param name="parameters">The Parameters values to be queried.</param>
        /// <returns>A collection of <see cref="Notification"/> objects.</returns>
        public virtual TList<Notification> Find(IFilterParameterCollection parameters)
        {
            // The cast to string selects the orderBy overload instead of the ISortColumnCollection
            // one. Without it, a null literal would be an ambiguous call.
            return Find(parameters, (string)null);
        }
        
		/// <summary>
		/// 	Gets a collection of Notification objects matching the filter parameters.
		/// </summary>
		/// <param name="parameters">The Parameters values to be queried.</param>
		/// <param name="sortColumns">An instance of the <see cref="ISortColumnCollection"/> class containing the SortColumns to be applied for Sorting the query.</param>
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
		public virtual TList<Notification> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{    
			// sortColumns must not be null, because ToString is called on it before any other
			// check. The collection's text form becomes the ORDER BY clause.
			return Find(parameters, sortColumns.ToString());
		}
		
        /// <summary>
        /// 	Gets a collection of Notification objects matching the filter parameters.
        /// </summary>
        /// <param name="parameters">The Parameters values to be queried.</param>
        /// <param name="orderBy">Specify the ORDER BY clause.</param>
        /// <returns>A collection of <see cref="Notification"/> objects.</returns>
        public virtual TList<Notification> Find(IFilterParameterCollection parameters, string orderBy)
        {
            SecurityContext.IsAuthorized("Find"); 
            TransactionManager transactionManager = null;
            TList<Notification> returnData = null;
            NetTiersProvider _dataProvider = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                _dataProvider = ConnectionScope.Current.DataProvider;
                returnData = _dataProvider.NotificationProvider.Find(transactionManager, parameters, orderBy);
            }
            catch (Exception ex)
            {
                if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
            }
            return returnData;
        }
        
		/// <summary>
		/// 	Gets a page of Notification objects matching the filter parameters.
		/// </summary>
		/// <param name="parameters">The Parameters values to be queried. (Query parameters in the WHERE clause)</param>
		/// <param name="sortColumns">An instance of the <see cref="ISortColumnCollection"/> class containing the SortColumns to be applied for Sorting the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>		
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
        public virtual TList<Notification> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// The same rule applies here: sortColumns must be non-null and is turned into ORDER BY
			// text before the call.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}		

		/// <summary>
		/// 	Gets a page of Notification objects matching the filter parameters.
		/// </summary>
		/// <param name="parameters">The Parameters values to be queried. (Query parameters in the WHERE clause)</param>
		/// <param name="orderBy">Specify the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>		
		/// <returns>A collection of <see cref="Notification"/> objects.</returns>
        public virtual TList<Notification> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find"); 
			// The count starts at -1 for the same reason as in the other paged calls: a handled
			// failure leaves -1 rather than 0.
			count = -1;
			TransactionManager transactionManager = null;
			TList<Notification> returnData = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				returnData = _dataProvider.NotificationProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnData;
		}

        #endregion
        
        #region Insert methods

		#region Insert
		/// <summary>
		/// Saves a record to the Notification table.
		/// </summary>
		/// <param name="entity">The entity to save.</param>
		/// <returns>Returns a flag indicating success.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(Notification entity)
		{
			// The rights check comes first, so an unauthorised caller does not even learn whether
			// the entity is valid.
			SecurityContext.IsAuthorized("Insert"); 
			
			// Validation runs before any transaction is opened, so an invalid entity never touches
			// the database. The exception it raises is thrown outside the try, so it bypasses the
			// rollback and the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool returnResult = false;
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction runs, because
				// afterwards the scope always has one. The captured value records whether an outer
				// caller owns the transaction, and the commit below happens only when it does not,
				// so an enclosing unit of work is never committed early.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				returnResult = _dataProvider.NotificationProvider.Insert(transactionManager, entity);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// The rollback runs even when the transaction belongs to an outer caller, so a
				// failed insert undoes the whole enclosing unit of work, not just this row.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// Returns false both when the provider reports no insert and when an exception was
			// handled without being rethrown.
			return returnResult;
		}
		
		/// <summary>
		/// Saves a list of <see cref="Notification"/> records to the Notification list.
		/// </summary>
		/// <param name="entityCollection">list to insert.</param>
		/// <returns>A list containing the new <see cref="Notification"/> objects.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<Notification> Insert(TList<Notification> entityCollection)
		{	
			SecurityContext.IsAuthorized("Insert"); 
			
			// The whole collection is checked first, and one invalid item blocks the entire batch.
			// The error text gathers the errors from every item in the list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<Notification>(entityCollection));
			}
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				// The provider's return value is ignored. Success shows up only as the absence of
				// an exception.
				_dataProvider.NotificationProvider.Insert(transactionManager, entityCollection);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// The same list instance that came in is returned, including when a handled exception
			// stopped the insert partway.
			return entityCollection;
		}
		#endregion
		#endregion
		#region Update methods

		#region Update
		/// <summary>
		/// Updates an existing record to the Notification table.
		/// </summary>
		/// <param name="entity">The entity to save.</param>
		/// <returns>Returns a flag indicating success.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(Notification entity)
		{
			SecurityContext.IsAuthorized("Update"); 
			
			// An invalid entity is rejected before any connection work starts, and the rejection
			// is not passed to the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool returnResult = false;
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				returnResult = _dataProvider.NotificationProvider.Update(transactionManager, entity);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// The result is false when the provider updated nothing, or when an error was
			// swallowed by the policy.
			return returnResult;
		}
		
		/// <summary>
		/// Updates a list of <see cref="Notification"/> records to the Notification list.
		/// </summary>
		/// <param name="entityCollection">list to Update.</param>
		/// <returns>A list containing the new <see cref="Notification"/> objects.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Notification> Update(TList<Notification> entityCollection)
		{
			SecurityContext.IsAuthorized("Update"); 
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<Notification>(entityCollection));
			}
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				_dataProvider.NotificationProvider.Update(transactionManager, entityCollection);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// The input list is returned unchanged in identity, whether or not the batch update
			// succeeded.
			return entityCollection;
		}
		#endregion
		#endregion
		#region Save method
		
		/// <summary>
		/// Saves a record from the Notification table. This will insert or update as required.
		/// </summary>
		/// <param name="entity">The entity to save.</param>
		/// <returns>Returns the saved <see cref="MeltaRex.NetTiers.Entities.Notification"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Notification Save(Notification entity)
		{
			SecurityContext.IsAuthorized("Save"); 
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// Save lets the provider choose between insert and update. The same entity
				// instance is returned, so any values the provider assigns, such as a new Id, are
				// visible through it.
				_dataProvider.NotificationProvider.Save(transactionManager, entity);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// The entity is returned even when the policy swallowed an error, so a returned
			// instance does not prove that the save happened.
			return entity;
		}
		
		/// <summary>
		/// Saves a list of <see cref="Notification"/> records to the Notification list.
		/// </summary>
		/// <param name="entityCollection">list to insert.</param>
		/// <returns>A list containing the saved <see cref="Notification"/> objects.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Notification> Save(TList<Notification> entityCollection)
		{
			SecurityContext.IsAuthorized("Save"); 
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<Notification>(entityCollection));
			}
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				_dataProvider.NotificationProvider.Save(transactionManager, entityCollection);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The same list instance is returned whether or not the save succeeded.
			return entityCollection;
		}
		#endregion
		#region Delete methods
		
	
		/// <summary>
		/// Deletes a <see cref="Notification"/> record from the Notification table.
		/// </summary>
		/// <param name="entity">The entity to delete.</param>
		/// <returns>Returns a flag indicating success.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Notification entity)
		{
			// Deleting requires the "Delete" right, which the entity, list and Id overloads all
			// share.
			SecurityContext.IsAuthorized("Delete");

			// Deletes also require a valid entity, so an entity whose other fields fail validation
			// cannot be deleted through this overload. Deleting by Id skips the check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool returnResult = false;
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				returnResult = _dataProvider.NotificationProvider.Delete(transactionManager, entity);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// The result is false when no row was deleted or when an error was handled without
			// being rethrown.
			return returnResult;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="Notification"/> records from the Notification table.
		/// </summary>
		/// <param name="entityCollection">list to delete.</param>
		/// <returns>A list containing the deleted <see cref="Notification"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Notification> Delete(TList<Notification> entityCollection)
		{					
			SecurityContext.IsAuthorized("Delete"); 
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<Notification>(entityCollection));
			}
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				// and we aren't specifically told to use no transaction by default
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				
				_dataProvider.NotificationProvider.Delete(transactionManager, entityCollection);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The list is returned as passed in; its items still hold their values after the rows
			// are deleted.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a record from the Notification table.
		/// </summary>
		/// <param name="key">The unique identifier of the record to delete.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public bool Delete(NotificationKey key)
		{
			// Only the Id of the key is used, and the call goes through the Id overload, which
			// checks the "Delete" right again.
			return Delete(key.Id);
		}

		/// <summary>
		/// Deletes a record from the Notification table.	
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Table "Notification" Primary Key ColumnName: "Id".</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _id)
		{
			SecurityContext.IsAuthorized("Delete"); 
			
			bool returnResult = false;
			
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// create a new transaction manager, if one isn't already part of the connection scope
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;

				// No validation step comes first: the row is removed by primary key alone.
				returnResult = _dataProvider.NotificationProvider.Delete(transactionManager, _id);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnResult;
		}
		#endregion
		#region DeepLoad methods
			
		/// <summary>
		/// Gets a record from the Notification table.
		/// </summary>
		/// <returns>Returns a <see cref="MeltaRex.NetTiers.Entities.Notification"/> class.</returns>
		/// <remarks>Table "Notification" Primary Key ColumnName: "Id".</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Notification DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById"); 
				
			// DeepLoadById makes two separately authorised calls, GetById and DeepLoad, so the
			// caller needs the "DeepLoadById", "GetById" and "DeepLoad" rights.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			Notification entity = GetById(_id);	
			
			// A missing row gives null back without any deep-load attempt. A null returned after a
			// failure swallowed in GetById looks the same.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
	
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <param name="entity"><see cref="Notification"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Notification entity)
		{
			// deep false with IncludeChildren and no types loads only the entity's direct
			// relations, without going further down.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <param name="entity"><see cref="Notification"/> object to load.</param>
		/// <param name="deep">If true, Deep loads the composite properties (other <see cref="IEntity"/> references 
		/// and <see cref="IEntity"/> collections) inside this instance's properties collection</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Notification entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepLoadType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entity"><see cref="Notification"/> object to load.</param>
		/// <param name="deep">If true, Deep loads the composite properties (other <see cref="IEntity"/> references 
		/// and <see cref="IEntity"/> collections) inside this instance's properties collection</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/>Type array to Include or Exclude from deep load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Notification entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad"); 
			
			// The assert only runs in debug builds. In release builds a null entity reaches the
			// provider.
			System.Diagnostics.Debug.Assert(entity != null);			
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Deep load fills the given entity in place and returns nothing, so a swallowed
				// error leaves the entity partly loaded with no signal to the caller.
				_dataProvider.NotificationProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <param name="entityCollection"><see cref="Notification"/> List of objects to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Notification> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <param name="entityCollection"><see cref="Notification"/> List of objects to load.</param>
		/// <param name="deep">If true, Deep loads the composite properties (other <see cref="IEntity"/> references 
		/// and <see cref="IEntity"/> collections) inside this instance's properties collection</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Notification> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="Notification"/> object with criteria based of the child
		/// objects type property. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepLoadType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entityCollection"><see cref="Notification"/> List of objects to load.</param>
		/// <param name="deep">If true, Deep loads the composite properties (other <see cref="IEntity"/> references 
		/// and <see cref="IEntity"/> collections) inside this instance's properties collection</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="System.Type"/>List of Types of the child objects to Include or Exclude from deep load</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Notification> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad"); 
				
			// As with the single-entity overload, the null check exists only in debug builds.
			System.Diagnostics.Debug.Assert(entityCollection != null);
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.NotificationProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepSave methods

		
		/// <summary>
		/// Deep Saves the <see cref="Notification"/> object with criteria based of the child
		/// Type property array. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepSaveType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entity"><see cref="Notification"/> Object to Deep Save</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Notification entity)
		{
			// IncludeChildren with no types saves the entity together with all of its child
			// relations.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Saves the <see cref="Notification"/> object with criteria based of the child
		/// Type property array. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepSaveType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entity"><see cref="Notification"/> Object to Deep Save</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Which Composite Properties to Include or Exclude from the Save</param>
		/// <param name="childTypes"><see cref="System.Type"/> Type Array</param>
		/// <returns>Returns a flag indicating success.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Notification entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave"); 
				
			if (!entity.IsValid)
			{
				// This exception carries no error text, unlike the Insert, Update and Save paths,
				// which pass entity.Error.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool returnResult = false;
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used here as well. Commit still depends on the
				// HasTransaction value read just above.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				// Parent and children are written in one transaction, so a failure in any child
				// rolls back the parent as well.
				returnResult = _dataProvider.NotificationProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// Returns the provider's success flag, or false when the policy swallowed an error.
			return returnResult;
		}
	
		/// <summary>
		/// Deep Saves the <see cref="Notification"/> object with criteria based of the child
		/// Type property array. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepSaveType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entityCollection"><see cref="Notification"/> Object to Deep Save</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Notification> entityCollection)
		{
			// All children of every item are included, because no child types are excluded.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Saves the <see cref="Notification"/> object with criteria based of the child
		/// Type property array. 
		/// </summary>
		/// <remarks>
		/// Use <see cref="DeepSaveType"/> enumeration to Include/Exclude deep loading child Types.
		/// </remarks>
		/// <param name="entityCollection"><see cref="Notification"/> List of objects to Deep Save.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Which Composite Properties to Include or Exclude from the Save</param>
		/// <param name="childTypes"><see cref="System.Type"/> Type Array</param>
		/// <returns>Flag to indicate if Save Operation was Successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Notification> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave"); 
				
			// One invalid item in the list stops the whole deep save before any data is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool returnResult = false;
			bool hasTransaction = true;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				// The whole collection and its children are saved inside one transaction, so a
				// single failure undoes everything in it.
				returnResult = _dataProvider.NotificationProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				// commit the transaction if not specified as part of a larger transaction
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if(DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return returnResult;
		}
		#endregion
	}
} // end namespace
