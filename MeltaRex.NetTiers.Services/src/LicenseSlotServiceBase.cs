using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.CodeDom.Compiler;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///  This class is the base class for any <see cref="LicenseSlotService"/> implementation.
	///  It exposes all public Data methods implemented in the Concrete.
 	///  The implementation also performs optional validation, by calling the Concrete implementation of
 	///  the method named with the prefix "Validate" ie: ValidateUpdate, ValidateInsert and ValidateDelete.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class LicenseSlotServiceBase : ServiceBase<LicenseSlot, LicenseSlotKey>
	{		
		/// <summary>
		/// One static instance serves every service instance, so authorization rules set on it
		/// apply process-wide for LicenseSlot.
		/// </summary>
		private static SecurityContext<LicenseSlot> securityContext = new SecurityContext<LicenseSlot>();
		/// <summary>
		/// Name of the exception-handling policy passed to DomainUtil.HandleException in every
		/// catch block of this class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// By set this property to <c>true</c>, the calls to insert, update, delete and deepsave
		///  are executed without a transaction by default. Currently, this operations are encapsulated by default within
		/// a transaction.
		///</summary>
		///<remarks>
		/// You can also explictly specify the transaction outside the scope of the data service method.
		/// </remarks>
		private static readonly bool noTranByDefault = false;
		
		///<summary>
		/// Create an instance of type <see cref="LicenseSlot" />
		///</summary>
		public static LicenseSlot CreateLicenseSlot(System.Nullable<System.Int16> _userId, System.Nullable<System.DateTime> _lastActivity)
		{
			// Builds an entity in memory only. There is no authorization check, transaction or
			// data access here, so the record exists in the data source only after Insert, Save or
			// DeepSave.
			LicenseSlot entity = new LicenseSlot();
			entity.UserId = _userId;
			entity.LastActivity = _lastActivity;
			return entity;
		}
		
		/// <summary>
		///	The Security Context class for the related entity
		/// </summary>
		public static SecurityContext<LicenseSlot> SecurityContext
		{
			get { return securityContext; }
		}

		///<summary>
		///	Returns an instance of type <see cref="TList&lt;LicenseSlot&gt;"/>  by foreign key UserId   
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<LicenseSlot> GetByUserId(System.Nullable<System.Int16> _userId)
		{
			// Authorization runs before any transaction or provider work, so a call stops here
			// before it touches the connection scope.
			SecurityContext.IsAuthorized("GetByUserId");
			TList<LicenseSlot> tmp  = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				// Joins the transaction already on the current ConnectionScope, or opens one
				// according to noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Wraps the provider result in a new TList, so the caller gets a separate list
				// object rather than the one the provider returned.
				tmp = new TList<LicenseSlot>(dataProvider.LicenseSlotProvider.GetByUserId(transactionManager, _userId));
			}
			catch (Exception exc) 
			{	
				// Rolls back only a transaction that exists and is still open. If the failure
				// happened before ValidateOrCreateTransaction returned, the variable is still null
				// and nothing is rolled back.
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				// When the policy reports that the exception should be rethrown, the bare throw
				// keeps the original stack trace. Otherwise the exception is swallowed and the
				// method returns whatever was assigned so far, here null.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		} 
		
		///<summary>
		///	Returns an instance of type <see cref="TList&lt;LicenseSlot&gt;"/>  by foreign key UserId   
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<LicenseSlot> GetByUserId(System.Nullable<System.Int16> _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserId");
			// The out parameter is set before the try block so it is assigned on every path. If
			// the provider throws and the policy swallows the exception, the caller sees -1 and a
			// null list.
			totalCount = -1;
			TList<LicenseSlot> tmp  = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = new TList<LicenseSlot>(dataProvider.LicenseSlotProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount));
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		} 
		
		/// <summary>
		///	Returns an instance of type <see cref="LicenseSlot"/>
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retrieve</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override LicenseSlot Get(LicenseSlotKey key)
		{
			// Delegates to GetById, which does its own authorization check. A null key throws
			// NullReferenceException here, before authorization and outside the exception policy.
			return GetById(key.Id);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key
		/// generates the tier <c>GetById</c> Function
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual LicenseSlot GetById(int _id)
		{
			SecurityContext.IsAuthorized("GetById");
			LicenseSlot entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.LicenseSlotProvider.GetById(transactionManager, _id);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// A swallowed failure returns null. That is the same value as a row that was not
				// found, so callers cannot tell the two cases apart from the return value alone.
				return entity;
			}
			 			
			return entity;
		}

		/// <summary>
		///	Returns an instance of type <see cref="LicenseSlot"/>
		/// </summary>
		/// <param name="_id"></param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual LicenseSlot GetById(int _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			// Stays -1 if the provider call fails and the policy swallows the error.
			totalCount = -1;
			LicenseSlot entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.LicenseSlotProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return entity;
			}
			 			
			return entity;
		}
		
		/// <summary>
		///	Gets All rows from the DataSource.
		///</summary>
		public override TList<LicenseSlot> GetAll()
		{			
			// The collection overloads below follow the same pattern as GetByUserId: authorize,
			// join or open a transaction, query, and on failure roll back and consult the policy.
			SecurityContext.IsAuthorized("GetAll");
			TList<LicenseSlot> entityCollection  = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = dataProvider.LicenseSlotProvider.GetAll(transactionManager);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// When the exception is swallowed, the result is null rather than an empty list.
				return entityCollection;
			}
			
			return entityCollection;
		}
		
		///<summary>
		///	Gets All rows from the DataSource
		///</summary>
		public virtual TList<LicenseSlot> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// Preset so the out parameter is assigned even when the exception is swallowed. In
			// that case -1 means no count was obtained.
			totalCount = -1;			
			TList<LicenseSlot> entityCollection  = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = dataProvider.LicenseSlotProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return entityCollection;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		///	Gets All rows from the DataSource.
		///</summary>
		///<remarks>
		///	Operators must be one of '=', '&lt;', '&gt;', '&lt;=', '&gt;=', 'LIKE', '&lt;&gt;' 
		///</remarks>
		///<param name="totalCount">out parameter to get total records for query</param>
		///<returns>A <see cref="TList&lt;LicenseSlot&gt;"/> instance.</returns>
		public virtual TList<LicenseSlot> GetPaged(out int totalCount)
		{
			// Start 0 with page length int.MaxValue asks for every row as a single page. With no
			// filter and no sort, totalCount becomes the row count of the whole table.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		///	Gets All rows from the DataSource.
		///</summary>
		///<remarks>
		///	Operators must be one of '=', '&lt;', '&gt;', '&lt;=', '&gt;=', 'LIKE', '&lt;&gt;' 
		///</remarks>
		///<param name="start">row number to start from</param>
		///<param name="pageLength">number of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		///<returns>A <see cref="TList&lt;LicenseSlot&gt;"/> instance.</returns>
		public virtual TList<LicenseSlot> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null where clause and a null order-by mean no filter and no explicit sort.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		/// Gets a page of data from the DataSource using the supplied filter and sort expression
		///</summary>
		///<remarks>
		///	Operators must be one of '=', '&lt;', '&gt;', '&lt;=', '&gt;=', 'LIKE', '&lt;&gt;'
		/// </remarks>
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.GetPaged"/>
		public override TList<LicenseSlot> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Stays -1 if the query fails and the exception policy swallows the failure.
			totalCount = -1;
			TList<LicenseSlot> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as given. Operators must be
				// among those listed in the remarks.
				tmp = dataProvider.LicenseSlotProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		}
		
		///<summary>
		///	Gets the total number of records based on the query
		///</summary>
		///<param name="whereClause">filter</param>
		///<param name="totalCount">out parameter to get the total number of records</param>
		///<seealso cref="LicenseSlotService.GetPaged"/>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches every matching row as one page (0, int.MaxValue) and then discards the list.
			// Only the count from the out parameter is used. If the query fails and the exception
			// is swallowed, this returns -1.
			this.GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
				
		///<summary>
		/// Gets a page of data from the DataSource using the supplied filter 
		///</summary>
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>
		public virtual TList<LicenseSlot> Find(string whereClause)
		{
			// Unlike the paged overload, this one sets no count and returns the full matching set.
			SecurityContext.IsAuthorized("Find");
			TList<LicenseSlot> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.LicenseSlotProvider.Find(transactionManager, whereClause);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		}

		///<summary>
		/// Gets a page of data from the DataSource using the supplied filter and sort expression
		///</summary>
		public override TList<LicenseSlot> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 if the provider throws and the exception is swallowed.
			totalCount = -1;
			TList<LicenseSlot> tmp = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.LicenseSlotProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		}

		///<summary>
		///	Gets a <see cref="TList&lt;LicenseSlot&gt;"/> instance based on <see cref="IFilterParameterCollection"/>
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance</param>
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>		
		public virtual TList<LicenseSlot> Find(IFilterParameterCollection parameters)
		{	
			// The string cast selects the orderBy overload rather than the ISortColumnCollection
			// one. A null order-by means no explicit sort.
			return Find(parameters, (string)null);
		}

		///<summary>
		///	Gets a <see cref="TList&lt;LicenseSlot&gt;"/> instance based on <see cref="IFilterParameterCollection"/>
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance</param>	
		/// <param name="sortColumns"></param>	
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>		
		public virtual TList<LicenseSlot> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{	
			// sortColumns must not be null. ToString is called before delegating, so a null
			// argument throws NullReferenceException outside the try block and bypasses the
			// exception policy.
			return Find(parameters, sortColumns.ToString());
		}

		///<summary>
		///	Gets a <see cref="TList&lt;LicenseSlot&gt;"/> instance based on <see cref="IFilterParameterCollection"/>
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance</param>	
		/// <param name="orderBy">Sort expression</param>	
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>		
		public virtual TList<LicenseSlot> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// The filter-parameter overloads share the authorize, transaction, rollback and policy
			// pattern of the string-filter Find.
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<LicenseSlot> tmp = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.LicenseSlotProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		}

		///<summary>
		///	Gets a page of <see cref="TList&lt;LicenseSlot&gt;"/> instance based on <see cref="IFilterParameterCollection"/>
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance</param>	
		/// <param name="sortColumns">A <see cref="ISortColumnCollection"/> instance</param>	
		/// <param name="count">return the number of records based on the query</param>
		/// <param name="pageLength">number of rows</param>
		/// <param name="start">row number to start from</param>
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>
		public virtual TList<LicenseSlot> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{	
			// As with the unpaged overload, a null sortColumns throws NullReferenceException here
			// before any authorization or transaction work.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		///<summary>
		///	Gets a page of <see cref="TList&lt;LicenseSlot&gt;"/> instance based on <see cref="IFilterParameterCollection"/>
		/// </summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance</param>	
		/// <param name="orderBy">Sort expression</param>	
		/// <param name="count">return the number of records based on the query</param>
		/// <param name="pageLength">number of rows</param>
		/// <param name="start">row number to start from</param>
		///<seealso cref="ServiceBase&lt;LicenseSlot, LicenseSlotKey&gt;.Find"/>
		public virtual TList<LicenseSlot> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count is preset to -1 so it is assigned even when a swallowed exception skips the
			// provider call.
			count = -1;			
			TransactionManager transactionManager = null;
			TList<LicenseSlot> tmp = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				tmp = dataProvider.LicenseSlotProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return tmp;
			}
			
			return tmp;
		}
			
		/// <summary>
		///	Inserts a LicenseSlot instance.
		/// </summary>
		/// <param name="entity">LicenseSlot instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(LicenseSlot entity)
		{
			// Authorization comes first, then validation. Both run before any transaction is
			// opened.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation failures are thrown outside the try block. They never reach the rollback
			// or the exception policy, and the caller always receives EntityNotValidException with
			// the entity's error text.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
                
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			try 
			{
				// The transaction state is captured before ValidateOrCreateTransaction. This tells
				// whether the caller already owns a transaction on the ConnectionScope or whether
				// this call is about to open one.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.LicenseSlotProvider.Insert(transactionManager, entity);
				// This call commits only a transaction it opened itself. A caller-owned
				// transaction is left open so the caller can group several operations and commit
				// or roll back once.
				if (!hasTransaction)
					if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Commit();				
			}
			catch (Exception exc) 
			{	
				// A rollback here also discards a caller-owned transaction, so every earlier work
				// in the same scope is undone as well.
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// When the policy swallows the error, the method returns false.
				return result;
			}
			
			return result;
		}
		
		///<summary>
		///	Inserts many LicenseSlot instances into the datasource.
		///	If there is an identity field it will be populated.
		///</summary>
        ///<param name="entityCollection">The list of <see cref="LicenseSlot"/> instances to insert</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<LicenseSlot> Insert(TList<LicenseSlot> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked as a unit. One invalid entity rejects the batch
			// before anything is written, and the message gathers the errors from every item.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider writes into the same collection instance. That instance is what the
				// method returns on success, and also on a swallowed failure.
				dataProvider.LicenseSlotProvider.Insert(transactionManager, entityCollection);
				// As with single-entity Insert, a commit happens only when no transaction existed
				// before this call.
				if (!hasTransaction)
					if ((transactionManager != null) && (transactionManager.IsOpen)) 
						transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// On a swallowed failure, the caller receives its own collection back. It may hold
				// partly applied changes that the rollback has undone in the data source.
				return entityCollection;
			}
			
			return entityCollection;
		}
			
		///<summary>
		///	Updates an instance of <see cref="LicenseSlot"/> in the datasource
		///</summary>
		///<param name="entity">The <see cref="LicenseSlot"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(LicenseSlot entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Invalid entities are rejected before a transaction is opened. The rejection is not
			// routed through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			bool result = false;
            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try 
			{
                // Captured before ValidateOrCreateTransaction so that only a transaction opened by
                // this call is committed below.
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.LicenseSlotProvider.Update(transactionManager, entity);
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen))
                        transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// A swallowed failure yields false.
				return result;
			}
			
			return result;
		} 
		
		///<summary>
		///	Updates a list of <see cref="LicenseSlot"/> instances in the datasource.
		///</summary>
        ///<param name="entityCollection">The list of <see cref="LicenseSlot"/> instances</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<LicenseSlot> Update(TList<LicenseSlot> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// One invalid item rejects the whole batch before any update is sent.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.LicenseSlotProvider.Update(transactionManager, entityCollection);
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen))
                        transactionManager.Commit();
			}
			catch (Exception exc) 
			{				
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return entityCollection;
			}
			
			return entityCollection;
		}

		///<summary>
		///	Saves an instance of <see cref="LicenseSlot"/> in the datasource.
		///</summary>
		///<param name="entity">The <see cref="LicenseSlot"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override LicenseSlot Save(LicenseSlot entity)
		{
			// Save defers to the provider, which decides whether to insert, update or delete based
			// on the entity's state.
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try 
			{
                // Only a transaction opened here is committed. An outer transaction stays open for
                // its owner.
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.LicenseSlotProvider.Save(transactionManager, entity);
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen))
                        transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// The entity is returned whether the save succeeded or a failure was swallowed.
				// The return value therefore does not indicate success.
				return entity;
			}
			
			return entity;
		} 
			
		///<summary>
		///	Saves a list of <see cref="LicenseSlot"/> instances in the datasource.
		///</summary>
        ///<param name="entityCollection">The list of <see cref="LicenseSlot"/> instances</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<LicenseSlot> Save(TList<LicenseSlot> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// The batch is validated as a whole before any transaction is opened.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
            bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Each item is saved through the same transaction, so a failure on any item rolls
				// back the items already written in this scope.
				dataProvider.LicenseSlotProvider.Save(transactionManager, entityCollection);
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen))
                        transactionManager.Commit();
			}
			catch (Exception exc) 
			{				
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return entityCollection;
			}
			
			return entityCollection;
		}


		///<summary>
		///	Deletes a <see cref="LicenseSlot"/> instance from the datasource
		///</summary>
		///<param name="entity">The <see cref="LicenseSlot"/> instance</param>
		///<returns>Returns true if operation suceeded, otherwise  false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(LicenseSlot entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation. An invalid entity cannot be
			// deleted through this overload, although Delete(int) would still delete the same row
			// by key.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
                
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The result from the provider is returned as is. A swallowed exception yields
				// false.
				result = dataProvider.LicenseSlotProvider.Delete(transactionManager, entity);
				if (!hasTransaction)
					if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return result;
			}
			
			return result;
		}	
		
		///<summary>
		///	Deletes a list of <see cref="LicenseSlot"/> instances from the datasource.
		///</summary>
        ///<param name="entityCollection">The list of <see cref="LicenseSlot"/> instances</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<LicenseSlot> Delete(TList<LicenseSlot> entityCollection) 
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item blocks deletion of the whole list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// All deletions share one transaction. When this call opened it, they commit
				// together or roll back together.
				dataProvider.LicenseSlotProvider.Delete(transactionManager, entityCollection);
				if (!hasTransaction)
					if ((transactionManager != null) && (transactionManager.IsOpen)) 
						transactionManager.Commit();
			}
			catch (Exception exc) 
			{				
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return entityCollection;
			}
			
			return entityCollection;
		}
		
        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="key">A <see cref="LicenseSlotKey"/> instance that points to the row to delete.</param>
        /// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(LicenseSlotKey key)
		{
			// Delegates to Delete(int), which does its own authorization check. A null key throws
			// NullReferenceException before that check.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _id)
		{
			// Deleting by key skips entity validation, since only the primary key is supplied.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try 
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless ValidateOrCreateTransaction overload, not the
				// noTranByDefault argument passed by the other writes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.LicenseSlotProvider.Delete(transactionManager, _id);
				// A commit happens only when this call created the transaction.
				if (!hasTransaction)
					if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return result;
			}
			
			return result;
		}


		#region DeepLoad Methods
		
		///<summary>
		///	Deep Loads the <see cref="LicenseSlot"/> object based on a specified filter.
		/// 	Based on _id, call deep load for all the nested properties.
		///</summary>
		/// <param name="_id">_id</param>
		/// <param name="deep">Specifies if you want a deep load, by default false</param>
		/// <param name="deepLoadType">Type of deep load <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Types of property collection for exclusion during the deep load. You must use in conjunction with <see cref="DeepLoadType.IncludeChildren"/></param>
		///<returns><see cref="LicenseSlot"/> object</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual LicenseSlot DeepLoadById(int _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorizes DeepLoadById here. The GetById and DeepLoad calls below run their own
			// checks, so the caller needs all three permissions.
			SecurityContext.IsAuthorized("DeepLoadById");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetById and DeepLoad each join or open a transaction separately. A failure in one
			// that the policy swallows does not stop the other from being attempted on what was
			// returned.
			LicenseSlot entity = GetById(_id);
			// A missing row, or a failure swallowed inside GetById, leaves entity null. Deep
			// loading is then skipped and null is returned.
			if (entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
			
		///<summary>
		///	Deep Loads the <see cref="LicenseSlot"/> object.
		///</summary>
		///<param name="entity"><see cref="LicenseSlot"/> object for which related data should be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(LicenseSlot entity)
		{
			// Defaults are a shallow load, IncludeChildren, and no excluded child types.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///	Deep Loads the <see cref="LicenseSlot"/> object.
		///</summary>
		/// <param name="entity"><see cref="LicenseSlot"/> object for which related data should be loaded.</param>
		/// <param name="deep">Specifies if you want a deep load, by default false</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(LicenseSlot entity, bool deep)
		{
			// Uses IncludeChildren with an empty type list, so no child collection is singled out.
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="LicenseSlot"/> object.
		/// </summary>
		/// <param name="entity"><see cref="LicenseSlot"/> object for which related data should be loaded.</param>
		/// <param name="deep">Specifies if you want a deep load, by default false</param>	
		/// <param name="deepLoadType">Type of deep load <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Types of property collection for exclusion during the deep load. You must use in conjunction with <see cref="DeepLoadType.IncludeChildren"/></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(LicenseSlot entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Related data is loaded into the entity passed in. There is no return value, so a
				// swallowed failure leaves the entity partly loaded with no signal beyond the
				// policy's own handling.
				dataProvider.LicenseSlotProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				// Being void, the method simply falls through when the policy swallows the
				// exception.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
			}

		}

		
		///<summary>
		/// Deep Loads the <see cref="TList&lt;LicenseSlot&gt;"/> object.
		///</summary>
		/// <param name="entityCollection"><see cref="TList&lt;LicenseSlot&gt;"/> object for which related data should be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<LicenseSlot> entityCollection)
		{
			// Defaults are a shallow load, IncludeChildren, and no excluded child types.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="TList&lt;LicenseSlot&gt;"/> object.
		///</summary>
		/// <param name="entityCollection"><see cref="TList&lt;LicenseSlot&gt;"/> object for which related data should be loaded.</param>
		/// <param name="deep">Specifies if you want a deep load, by default false</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<LicenseSlot> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		/// <summary>
		/// The false argument stops this overload from being reported as the default Select method
		/// to data source designers.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<LicenseSlot> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Every entity in the list is loaded through the same transaction.
				dataProvider.LicenseSlotProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
			}
			
		}
		#endregion
		
		#region DeepSave Methods

		///<summary>
		/// Deep Save the entire object graph of the <see cref="LicenseSlot"/> object with a DeepSaveType of IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]	
		public override bool DeepSave(LicenseSlot entity)
		{
			// IncludeChildren with an empty type list saves the whole object graph.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Save the entire object graph of the <see cref="LicenseSlot"/> object with a DeepSaveType of IncludeChildren.
		///</summary>
		/// <param name="entity"><see cref="LicenseSlot"/> instance</param>
		/// <param name="deepSaveType">Type of deep load <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Types of property collection to insert, not strictly necessary, and if not set then it will save the entire object graph</param>
		/// <remarks>Using this method, you can get control over the Deep Save operation by using the <see cref="DeepSaveType"/> enum. See <see cref="DeepSaveType"/> for more information.
		///</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]	
		public override bool DeepSave(LicenseSlot entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The exception is thrown without the entity's error text, unlike Insert, Update and
			// Save.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;
		 	TransactionManager transactionManager = null;
		 	NetTiersProvider dataProvider = null;
			
			try
			{
                // Captured before the transaction is created, so the commit below happens only
                // when this call opened the transaction.
                hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless ValidateOrCreateTransaction overload rather than
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity and its related objects are written in one transaction. A failure
				// anywhere in the graph rolls back all of it.
				result = dataProvider.LicenseSlotProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				// A swallowed failure returns false, after the rollback above.
				return result;
			}
			
			return result;
		}

		///<summary>
		/// Deep Saves the <see cref="TList&lt;LicenseSlot&gt;"/> object with a DeepSaveType of IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<LicenseSlot> entityCollection) 
		{
			// IncludeChildren with no child types saves every entity in the list with its full
			// graph.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		///<summary>
		/// Deep Saves the <see cref="TList&lt;LicenseSlot&gt;"/> object with the specified <see cref="DeepSaveType"/>.
		///</summary>
		/// <param name="entityCollection"><see cref="TList&lt;LicenseSlot&gt;"/> instance</param>
		/// <param name="deepSaveType">Type of deep load <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Types of property collection to insert, not strictly necessary, and if not set then it will save the entire object graph</param>
		/// <remarks>Using this method, you can get control over the Deep Save operation by using the <see cref="DeepSaveType"/> enum. See <see cref="DeepSaveType"/> for more information.
		///</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<LicenseSlot> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{			
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole batch. The message carries no per-item errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
                hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole list and its graphs share one transaction, so they are committed
				// together or rolled back together.
				result = dataProvider.LicenseSlotProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                // A commit happens only when this call opened the transaction. Otherwise the outer
                // owner decides.
                if (!hasTransaction)
                    if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exc) 
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw ;
				return result;
			}
			
			return result;
		}
		
		#endregion		
	} // end class
} // end namespace
