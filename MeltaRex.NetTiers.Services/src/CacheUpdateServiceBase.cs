namespace MeltaRex.NetTiers.Services
{
	using System;
	using System.ComponentModel;
	
	using MeltaRex.NetTiers;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Services;
	using Bases = MeltaRex.NetTiers.Data.Bases;
	
	/// <summary>
	///		The base service implementation for the <see cref="CacheUpdate"/> type.
	///		Use this class to add your own custom Business Service functionalities.
	/// </summary>
	[DataObject, CLSCompliant(true)]		
	public class CacheUpdateServiceBase : ServiceBase<CacheUpdate, CacheUpdateKey>
	{		
		#region Constructors
		/// <summary>
		/// Creates a New <see cref="CacheUpdate"/> instance.
		/// </summary>		
		public CacheUpdateServiceBase()
		{
		}	
		
				
		/// <summary>
		/// Creates and returns a new <see cref="CacheUpdate"/> instance
		/// with the given property values.
		/// </summary>
		/// <param name="_cacheUpdateTypeEnumId"></param> 
		/// <param name="_userIdFilter"></param> 
		public static CacheUpdate CreateCacheUpdate(System.Byte _cacheUpdateTypeEnumId, System.Int16? _userIdFilter)
		{
			// Only builds the object in memory; nothing is written until it is passed to Insert or
			// Save.
			CacheUpdate newCacheUpdate = new CacheUpdate();
			newCacheUpdate.CacheUpdateTypeEnumId = _cacheUpdateTypeEnumId;
			newCacheUpdate.UserIdFilter = _userIdFilter;
			return newCacheUpdate;
		}
		
		#endregion Constructors
	
		#region SecurityContext
		/// <summary>
		/// Returns the static SecurityContext for the business entity.
		/// </summary>
		public static new SecurityContext<MeltaRex.NetTiers.Entities.CacheUpdate> SecurityContext
		{
			// Hides the base member with "new" so callers get a context typed to CacheUpdate; the
			// one static instance is shared by every service instance and every thread.
			get { return securityContext; }
		}
		
		/// <summary>
		/// Created once per AppDomain when the type is first used, so authorization settings held
		/// in it apply to all CacheUpdateServiceBase instances.
		/// </summary>
		static private SecurityContext<MeltaRex.NetTiers.Entities.CacheUpdate> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.CacheUpdate>();
		#endregion
		
		/// <summary>
		/// Name of the Enterprise Library exception policy that every catch block hands to
		/// DomainUtil.HandleException; it must match a policy in the configuration.
		/// </summary>
		static readonly private string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here; the single-id Delete and
		/// both full DeepSave methods call the no-argument form instead.
		/// </summary>
		static readonly private bool noTranByDefault = false;
		
		#region Get By FK methods
		
		/// <summary>
		/// Gets a TList&lt;CacheUpdate&gt; class by CacheUpdateTypeEnumId using the following logic:
		/// <br />- matches IDs from First to Last - (no join).	
		/// </summary>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(System.Byte _cacheUpdateTypeEnumId)
		{
			#region Precondition(s)	
			
			// The result of IsAuthorized is not checked, so a refusal only stops the call if
			// IsAuthorized throws. Authorization runs before any connection or transaction is
			// opened.
			SecurityContext.IsAuthorized("GetByCacheUpdateTypeEnumId");
			
			#endregion Precondition(s)
			
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			TransactionManager transactionManager = null;			
			Bases.NetTiersProvider provider = null;
			
			try
			{
				// May join a transaction already held by the ConnectionScope or open a new one.
				// Read methods never commit, so a new transaction is left to the scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;

				// Wraps the provider result in a new TList, so the caller gets a separate list
				// object from the one the provider returned.
				results = new TList<CacheUpdate>(provider.CacheUpdateProvider.GetByCacheUpdateTypeEnumId(transactionManager, _cacheUpdateTypeEnumId));
			}
			catch(Exception ex)
			{
				// Rollback also runs when the transaction belonged to an outer ConnectionScope, so
				// a failed read rolls back the caller's earlier work too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Is null when HandleException returned false and the exception was swallowed; callers
			// must allow for a null list.
			return results;
		}
		
		/// <summary>
		/// Gets a TList&lt;CacheUpdate&gt; class by CacheUpdateTypeEnumId using the following logic:
		/// <br />- matches IDs from First to Last - (no join).	
		/// </summary>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <param name="_cacheUpdateTypeEnumId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="recordCount">Number of total records.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetByCacheUpdateTypeEnumId(System.Byte _cacheUpdateTypeEnumId, int start, int pageLength, out int totalCount)
		{
			#region Precondition(s)	

			// The paged overload authorizes under the same name as the unpaged one, so one
			// permission covers both.
			SecurityContext.IsAuthorized("GetByCacheUpdateTypeEnumId");
			
			#endregion Precondition(s)

			// Set total count to invalid value
			totalCount = -1;			
			
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			TransactionManager transactionManager = null;			
			Bases.NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// totalCount comes from the provider; if the call throws and the policy swallows
				// the exception, it stays at -1.
				results = new TList<CacheUpdate>(provider.CacheUpdateProvider.GetByCacheUpdateTypeEnumId(transactionManager, _cacheUpdateTypeEnumId, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			// A null result together with totalCount of -1 means the query failed and the
			// exception was swallowed.
			return results;			
		}

		/// <summary>
		/// Gets a CacheUpdate class from the datasource.
		/// </summary>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <param name="key">An instance of a <see cref="CacheUpdateKey"/> containing combined PK values specifying which entity to retrieve.</param>
		/// <returns>An instance of a <see cref="CacheUpdate"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override CacheUpdate Get(CacheUpdateKey key)
		{
			// Uses only key.Id. Authorization therefore runs under "GetById", not a separate "Get"
			// name. A null key throws NullReferenceException here, outside any exception policy.
			return GetById(key.Id);
		}

		#endregion Get By FK methods

		#region Get By Index methods
		
		/// <summary>
		/// Gets a CacheUpdate class from the datasource.
		/// </summary>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <param name="_id"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		virtual public CacheUpdate GetById(System.Int32 _id)
		{			
			#region Precondition(s)	

			// Checked before the transaction is opened, so an unauthorized call never touches the
			// data source.
			SecurityContext.IsAuthorized("GetById");
			
			#endregion Precondition(s)
			
			// Declare return variable
			CacheUpdate results = null;
			// Declared outside the try so the catch can see it; it stays null if
			// ValidateOrCreateTransaction itself throws, which is why the catch tests for null.
			TransactionManager transactionManager = null;
			
			// Get entity through the Provider
			Bases.NetTiersProvider provider = null;
		
			// The scope is read inside the try so that failures getting a connection also go
			// through rollback and the exception policy.
			try
			{
				// Get a transaction to run under
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider in the current scope
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch result
				results = provider.CacheUpdateProvider.GetById(transactionManager, _id);
					
				#region Post processing
				
				#endregion Post processing
			}
			catch (Exception ex)
			{
				// Rolls back only while the transaction is still open; a transaction already
				// closed by the provider is left alone.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Exception Handling -- Ent. Lib. 2.0
				
				// If a rethrow occurs, the subsequent code will not get
				// executed. If we're able to move past the rethrow, we'll
				// want to return a valid object. *SHOULD* never get here.
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy ) ) throw;
			}
			
			// Is null both when no row has this id and when an exception was swallowed by the
			// policy.
			return results;
		}
		
		/// <summary>
		/// Gets a CacheUpdate class from the datasource.
		/// </summary>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="count">Number of total records.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]			
		virtual public CacheUpdate GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{			
			#region Precondition(s)	

			// Same permission name as the unpaged GetById, so both overloads share one
			// authorization rule.
			SecurityContext.IsAuthorized("GetById");
			
			#endregion Precondition(s)
			
			// Set total count to out value
			totalCount = -1;
			
			// Declare return variable
			CacheUpdate results = null;
			// Declared before the try so the catch block can roll it back.
			TransactionManager transactionManager = null;
			
			// Get entity through the Provider
			Bases.NetTiersProvider provider = null;
		
			// totalCount was set to -1 before this block, so the out parameter is always assigned
			// even if the provider throws and the policy swallows it.
			try
			{
				// Get a transaction to run under
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider in the current scope
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch result
				results = provider.CacheUpdateProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
					
				#region Post processing
				
				#endregion Post processing
			}
			catch (Exception ex)
			{
				// Rollback affects any enclosing ConnectionScope transaction as well, not just
				// work done by this call.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Exception Handling -- Ent. Lib. 2.0
				
				// If a rethrow occurs, the subsequent code will not get
				// executed. If we're able to move past the rethrow, we'll
				// want to return a valid object. *SHOULD* never get here.
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy ) ) throw;
			}
			
			// Null means either no match or a swallowed failure; check totalCount for -1 to tell
			// them apart.
			return results;
		}
		
		#endregion Get By Index Methods
		
		#region GetAll methods
		
		/// <summary>
		/// Gets all CacheUpdate objects.
		/// </summary>
		/// <returns>
		/// Returns a typed collection of CacheUpdate objects.
		/// </returns>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetAll()
		{
			#region Precondition(s)	

			// GetAll and its paged overload share the "GetAll" permission name.
			SecurityContext.IsAuthorized("GetAll");
			
			#endregion Precondition(s)
			
			// Stays null if the exception policy swallows a failure.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			TransactionManager transactionManager = null;			
			Bases.NetTiersProvider provider = null;
			
			// Connection and provider errors are raised inside this try, so they reach rollback
			// and the exception policy.
			try
			{
				// Get a transaction to run under
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider in the current scope
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch results
				results = provider.CacheUpdateProvider.GetAll(transactionManager);
				
				#region Post processing
				
				#endregion Post processing
			}
			catch (Exception ex)
			{
				// A failed read still rolls back an enclosing transaction if one was open.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Exception Handling -- Ent. Lib. 2.0
				
				// If a rethrow occurs, the subsequent code will not get
				// executed. If we're able to move past the rethrow, we'll
				// want to return a valid object. *SHOULD* never get here.
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy ) ) throw;
			}
			
			// Unlike GetByCacheUpdateTypeEnumId, the provider's list is returned as is, not copied
			// into a new TList.
			return results;
		}
		
		/// <summary>
		/// Gets a page of CacheUpdate objects.
		/// </summary>		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="totalCount">Number of total records.</param>
		/// <returns></returns> 
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Precondition(s)	

			// Authorization runs before totalCount is set; if IsAuthorized throws, the out value
			// is never observed.
			SecurityContext.IsAuthorized("GetAll");
			
			#endregion Precondition(s)

			// Set total count to invalid value
			totalCount = -1;	
			
			// Null on a swallowed failure, with totalCount left at -1.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			TransactionManager transactionManager = null;			
			Bases.NetTiersProvider provider = null;
			
			// start and pageLength are passed to the provider unchanged; no range check is made
			// here.
			try
			{
				// Get a transaction to run under
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get an instance of the Provider in the current scope
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch results
				results = provider.CacheUpdateProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
				#region Post processing
			
				#endregion Post processing
			}
			catch (Exception ex)
			{
				// Only rolls back a transaction that is still open.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Exception Handling -- Ent. Lib. 2.0
				
				// If a rethrow occurs, the subsequent code will not get
				// executed. If we're able to move past the rethrow, we'll
				// want to return a valid object. *SHOULD* never get here.
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy ) ) throw;
			}
			
			// Null here together with totalCount of -1 marks a failure that the policy did not
			// rethrow.
			return results;
		}
		
		#endregion GetAll methods

		#region Paged methods

		/// <summary>
		///		Gets a count of rows in the datasource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="totalCount">Number of total records.</param>
		/// <returns>The total number of <see cref="CacheUpdate"/> objects.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Asks for every row (start 0, page length int.MaxValue) only to obtain the count, so
			// the rows are fetched as well. A null whereClause means no filter.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// Equals -1 when GetPaged failed and the policy swallowed the exception.
			return totalCount;
		}

		/// <summary>
		/// Gets a page of CacheUpdate objects.
		/// </summary>
		/// <returns></returns>
		public virtual MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetPaged(out int totalCount)
		{
			// No filter and no ordering, starting at row 0 with page length int.MaxValue, so this
			// returns all rows.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of CacheUpdate objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="recordCount">Number of total records.</param>
		/// <returns></returns>
		public virtual MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Passes null for both where and order by, so the page is taken from unfiltered,
			// unordered rows.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets a page of CacheUpdate objects.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="recordCount">Number of total records.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.TList<CacheUpdate> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Precondition(s)	

			// All GetPaged and GetTotalItems overloads end here, so they all use the "GetPaged"
			// permission name.
			SecurityContext.IsAuthorized("GetPaged");
			
			#endregion Precondition(s)
			
			// Set total count to invalid value
			totalCount = -1;	
			
			// Stays null if the exception is swallowed.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			TransactionManager transactionManager = null;			
			Bases.NetTiersProvider provider = null;
			
			// whereClause and orderBy are passed through as SQL text without any check here.
			try
			{
				// Joins the scope's transaction if one exists; nothing is committed by this read.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch data
				results = provider.CacheUpdateProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				
				#region Post processing

				#endregion Post processing
			}
			catch(Exception ex)
			{
				// Rolls back an open transaction, including one started by an outer scope.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Null with totalCount -1 signals a swallowed failure.
			return results;
		}


		#endregion Paged methods

		#region Find methods

		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified in whereClause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(string whereClause)
		{
			#region Precondition(s)	

			// Every Find overload checks the same "Find" name, whether it takes SQL text or a
			// parameter collection.
			SecurityContext.IsAuthorized("Find");
			
			#endregion Precondition(s)
			
			// Stays null when an exception is swallowed by the policy.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			// Kept outside the try so the catch can roll it back.
			TransactionManager transactionManager = null;						
			
			// Assigned inside the try so errors getting the provider go through the policy too.
			Bases.NetTiersProvider provider = null;
			
			// whereClause is handed to the provider as SQL text with no check here.
			try
			{
				//start a new transactionmanager or participate in the current one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// get an instance of the Provider in the ConnectionScope
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch results
				results = provider.CacheUpdateProvider.Find(transactionManager, whereClause);
				
				#region Post processing

				#endregion Post processing
			}
			catch(Exception ex)
			{
				// Rolls back only an open transaction; an outer scope's transaction is rolled back
				// as well.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Null on a swallowed failure.
			return results;
		}

		/// <summary>
		/// Gets a page of CacheUpdate objects using the search conditions specified in whereClause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="recordCount">Number of total records.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns> 
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public override MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Precondition(s)	

			// Same permission as the unpaged Find.
			SecurityContext.IsAuthorized("Find");
			
			#endregion Precondition(s)
			
			// Set total count to invalid value
			totalCount = -1;	
			
			// Together with totalCount of -1, a null result marks a swallowed failure.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			// Declared before the try so the catch block can use it.
			TransactionManager transactionManager = null;			
			// Set inside the try so provider lookup errors are handled by the policy.
			Bases.NetTiersProvider provider = null;

			// start and pageLength are not range checked here.
			try
			{
				// Reads never commit; a transaction created here is left to the ConnectionScope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// Fetch data
				results = provider.CacheUpdateProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

				#region Post processing
				
				#endregion Post processing
			}
			catch(Exception ex)
			{
				// Also rolls back any outer transaction that was open.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Null with totalCount -1 means the query failed without being rethrown.
			return results;
		}

		#endregion Find methods
		
		#region Find methods with parameters
		
		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified in a collection of parameters.
		/// </summary>
		/// <param name="parameters">A collection of parameters that make up the WHERE clause of the SQL statement.</param>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>		
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast to string picks the string orderBy overload; a bare null would be ambiguous
			// with the ISortColumnCollection overload and would not compile.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified
		/// in a collection of parameters.
		/// </summary>
		/// <param name="parameters">A collection of parameters that make up the WHERE clause of the SQL statement.</param>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>		
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null: ToString() is called before any try block, so a null
			// throws NullReferenceException that bypasses the exception policy.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified in a collection of parameters.
		/// </summary>
		/// <param name="parameters">A collection of parameters that make up the WHERE clause of the SQL statement.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			#region Precondition(s)	

			// Checked before the transaction is opened.
			SecurityContext.IsAuthorized("Find");
			
			#endregion Precondition(s)

			// Declared outside the try so the catch can roll it back.
			TransactionManager transactionManager = null;

			// Stays null when a failure is swallowed.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			
			//get the data provider from the current ConnectionScope
			Bases.NetTiersProvider provider = null;
			
			// parameters and orderBy go to the provider unchanged.
			try
			{
				// Joins or opens a transaction; this read never commits it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Fetched inside the try so its errors reach the exception policy.
				provider = ConnectionScope.Current.DataProvider;
				
				// The provider builds the WHERE clause from the parameter collection.
				results = provider.CacheUpdateProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				// Rolls back an open transaction, including an outer one.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Null on a swallowed failure.
			return results;
		}
		
		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified
		/// in a collection of parameters.
		/// </summary>
		/// <param name="parameters">A collection of parameters that make up the WHERE clause of the SQL statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="count">Number of total records.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; ToString() runs here, outside any try, and a null
			// would escape the exception policy.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a collection of CacheUpdate objects using the search conditions specified
		/// in a collection of parameters.
		/// </summary>
		/// <param name="parameters">A collection of parameters that make up the WHERE clause of the SQL statement.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use this to page the results.</param>
		/// <param name="recordCount">Number of total rows.</param>
		/// <returns>Returns a typed collection of CacheUpdate objects.</returns>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public virtual MeltaRex.NetTiers.Entities.TList<CacheUpdate> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Precondition(s)	

			// Same "Find" permission as every other Find overload.
			SecurityContext.IsAuthorized("Find");
			
			#endregion Precondition(s)
			
			// Set total count to invalid value
			count = -1;

			// Kept outside the try for the catch block.
			TransactionManager transactionManager = null;
			
			// Null together with count -1 marks a swallowed failure.
			MeltaRex.NetTiers.Entities.TList<CacheUpdate> results = null;
			
			//get the data provider from the current ConnectionScope
			Bases.NetTiersProvider provider = null;

			// start and pageLength are passed through without checks.
			try
			{
				// Read only; no commit is made.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Looked up inside the try so lookup errors are handled.
				provider = ConnectionScope.Current.DataProvider;
			
				// count is set by the provider; it stays -1 if the call throws.
				results = provider.CacheUpdateProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, outer or new.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// Null and count -1 mean the query failed and the exception was not rethrown.
			return results;
		}		
		
		#endregion Find methods with parameters
		
		#region Insert methods

		/// <summary>
		/// Inserts a CacheUpdate object.
		/// </summary>		
		/// <param name="entity">CacheUpdate object to insert. May not be null.</param>
		/// <remarks>After inserting into the datasource, the <see cref="CacheUpdate"/> object will be updated.
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules.</exception>
		/// <seealso cref="NetTiers.Entities.EntityBase.IsValid" />
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(CacheUpdate entity)
		{
			#region Precondition(s)	

			// Authorization comes before validation, so an unauthorized caller gets the
			// authorization outcome even for an invalid entity.
			SecurityContext.IsAuthorized("Insert");
			
			// A null entity throws NullReferenceException here, before the try, so it bypasses
			// rollback and the exception policy. The EntityNotValidException is also thrown
			// outside the try and is not passed through the policy.
			if ( !entity.IsValid )
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			
			#endregion Precondition(s)

			// Stays false if a failure is swallowed.
			bool result = false;
			// Records whether a transaction already existed before this call; only then is commit
			// left to the outer scope.
			bool currentlyInTransaction = false;
			// Declared outside the try so the catch can roll it back.
			TransactionManager transactionManager = null;
			
			// Everything from here on goes through rollback and the exception policy on failure.
			try
			{
				// Must be read before ValidateOrCreateTransaction: once that opens a transaction,
				// HasTransaction would report true and the commit below would never run.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Either joins the existing transaction or opens one this method now owns and must
				// commit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The provider is taken from the same scope that holds the transaction.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider updates the entity after insert, so the caller's object reflects
				// the stored row.
				result = provider.CacheUpdateProvider.Insert(transactionManager, entity);
				
				//If not in transaction -> commit the inserts
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back even a transaction owned by an outer scope, undoing the caller's
				// earlier work as well.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// False when the provider reports failure or when an exception was swallowed.
			return result;
		}
		
		/// <summary>
		/// Inserts a collection of <see cref="CacheUpdate"/> objects.
		/// </summary>		
		/// <param name="entityCollection"><see cref="CacheUpdate"/> object collection to insert. May not be null.</param>
		/// <remarks>After inserting into the datasource, the <see cref="CacheUpdate"/> object will be updated
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Insert(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection)
		{
			#region Precondition(s)	

			// Authorization comes before validation of the collection.
			SecurityContext.IsAuthorized("Insert");
			
			// A null collection throws NullReferenceException here, outside the try. Validation
			// covers the whole list: one invalid item stops the insert of all of them.
			if ( !entityCollection.IsValid )
			{
				// The message gathers errors from every invalid item in the list.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			#endregion Precondition(s)

			// Captured before a transaction may be created, so only a transaction opened here is
			// committed here.
			bool currentlyInTransaction = false;
			// Declared before the try for the catch block.
			TransactionManager transactionManager = null;
			
			// Provider and commit failures both go through rollback and the exception policy.
			try
			{
				// Must be read before ValidateOrCreateTransaction, or a newly created transaction
				// would look inherited and never be committed.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// The whole collection is inserted under this one transaction, so a failure rolls
				// back every item.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Taken from the same scope as the transaction.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored; success is only signalled by the absence
				// of an exception.
				provider.CacheUpdateProvider.Insert(transactionManager, entityCollection);
				
				//If not in transaction -> commit the inserts
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// On failure no item of the collection is kept, and an outer transaction is rolled
				// back too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// Returns the same collection that was passed in, with items updated by the provider,
			// even after a swallowed failure.
			return entityCollection;
		}

		#endregion Insert methods
		
		#region Update methods

		/// <summary>
		/// Updates an existing <see cref="CacheUpdate"/> object.
		/// </summary>	
		/// <param name="entity">CacheUpdate object to update. May not be null.</param>
		/// <remarks>After updating the datasource, the <see cref="CacheUpdate"/> object will be updated.
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(CacheUpdate entity)
		{
			#region Precondition(s)	

			// Checked before validation, as in every write method.
			SecurityContext.IsAuthorized("Update");
			
			// A null entity throws NullReferenceException here, outside the try and the exception
			// policy.
			if ( !entity.IsValid )
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Update", entity.Error);

			#endregion Precondition(s)

			// Stays false if the exception is swallowed.
			bool result = false;
			// Remembers whether an outer scope owns the transaction and therefore the commit.
			bool currentlyInTransaction = false;
			// Declared outside the try so the catch can use it.
			TransactionManager transactionManager = null;
			
			// Failures from here on are rolled back and sent to the policy.
			try
			{
				// Read before ValidateOrCreateTransaction; reading it afterwards would always be
				// true and skip the commit.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Joins the scope's transaction or opens one that this method commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Uses the scope's provider so the update runs on the scope's connection.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The entity is updated by the provider after the write.
				result = provider.CacheUpdateProvider.Update(transactionManager, entity);
				
				//If not in transaction -> commit the updates
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{				
				// Also undoes an enclosing transaction's earlier work.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// False on provider failure or a swallowed exception.
			return result;
		}
		
		/// <summary>
		/// Updates a collection of <see cref="CacheUpdate"/> objects in the datasource.
		/// </summary>	
		/// <param name="entityCollection"><see cref="CacheUpdate"/> object collection to update. May not be null.</param>
		/// <remarks>After updating the datasource, the <see cref="CacheUpdate"/> object will be updated.
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Update(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("Update");
			
			// A null collection fails here, outside the try. One invalid item blocks the update of
			// the entire list.
			if ( !entityCollection.IsValid )
			{
				// The error text combines the errors of every invalid item.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			#endregion Precondition(s)

			// Decides whether this call owns the commit.
			bool currentlyInTransaction = false;
			// Declared before the try for rollback.
			TransactionManager transactionManager = null;
			
			// Failures inside go through rollback and the exception policy.
			try
			{
				// Must precede ValidateOrCreateTransaction so a transaction created here is
				// recognised as owned and committed.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// All items are updated in this one transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Same scope and connection as the transaction.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's return value is discarded; only an exception signals failure.
				provider.CacheUpdateProvider.Update(transactionManager, entityCollection);
				
				//If not in transaction -> commit the updates
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// A failure rolls back every item, and any outer transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// The caller's own collection is returned, also after a swallowed failure.
			return entityCollection;
		}
		#endregion Update methods

		#region Save methods

		/// <summary>
		/// Saves the current <see cref="CacheUpdate"/> object by either updating or inserting it to 
		/// the datasource, in accordance with its current <see cref="NetTiers.Entities.EntityState"/>.
		/// </summary>	
		/// <param name="entity">CacheUpdate object to insert or update. May not be null.</param>
		/// <remarks>After the save operation, the <see cref="CacheUpdate"/> object will be updated.
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override CacheUpdate Save(CacheUpdate entity)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("Save");
			
			// Whether Save inserts or updates depends on the entity's EntityState, read by the
			// provider. A null entity fails here, outside the try.
			if ( !entity.IsValid )
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Save", entity.Error);
			
			#endregion Precondition(s)

			// Decides whether this method commits.
			bool currentlyInTransaction = false;
			// Declared outside the try for the catch block.
			TransactionManager transactionManager = null;
			
			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Read before a transaction can be created; otherwise the commit below would be
				// skipped.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Joins or opens the transaction for this save.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Same scope and connection as the transaction.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored; the entity itself is returned instead.
				provider.CacheUpdateProvider.Save(transactionManager, entity);
				
				//If not in transaction -> commit the updates/inserts
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{				
				// Undoes the save and any earlier work in an outer transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// The same instance passed in, returned even if the save failed and the exception was
			// swallowed.
			return entity;
		}
		
		/// <summary>
		/// Saves a collection of <see cref="CacheUpdate"/> objects by either updating or inserting into
		/// the datasource, in accordance with their current individual <see cref="EntityState"/> property.
		/// </summary>	
		/// <param name="entityCollection"><see cref="CacheUpdate"/> object collection to insert or update. May not be null.</param>
		/// <remarks>After the save operation, the <see cref="CacheUpdate"/> object will be updated.
		/// Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Save(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection)
		{
			#region Precondition(s)	

			
			// Authorization precedes validation of the list.
			SecurityContext.IsAuthorized("Save");
			
			// Each item's EntityState decides insert or update. One invalid item blocks the whole
			// save, and a null list fails here outside the try.
			if ( !entityCollection.IsValid )
			{
				// Collects errors from every invalid item.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			#endregion Precondition(s)

			// Decides whether this call owns the commit.
			bool currentlyInTransaction = false;
			// Declared before the try so the catch can roll back.
			TransactionManager transactionManager = null;
			
			// Failures inside are rolled back and sent to the policy.
			try
			{
				// Captured before ValidateOrCreateTransaction so a transaction opened here is
				// committed here.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Every item is saved in this single transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Uses the scope's provider and connection.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The return value is not used; the collection itself is returned.
				provider.CacheUpdateProvider.Save(transactionManager, entityCollection);
				
				//If not in transaction -> commit the updates/inserts
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{				
				// A failure undoes all items and any outer transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// The caller's collection, returned even after a swallowed failure.
			return entityCollection;
		}
		#endregion Save methods

		#region Delete methods
		
		/// <summary>
		/// Deletes a <see cref="CacheUpdate"/> object from the datasource.
		/// </summary>	
		/// <param name="entity">CacheUpdate object to delete. May not be null.</param>		
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(CacheUpdate entity)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("Delete");
			
			// Delete still requires the entity to pass validation, so an entity with invalid field
			// values cannot be deleted through this overload; Delete by id has no such check. A
			// null entity fails here outside the try.
			if ( !entity.IsValid )
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			
			#endregion Precondition(s)

			// Stays false if the exception is swallowed.
			bool result = false;
			// Decides whether this call commits.
			bool currentlyInTransaction = false;
			// Declared outside the try for rollback.
			TransactionManager transactionManager = null;
			// Failures inside go to rollback and the exception policy.
			try
			{
				// Read before a transaction may be created, so only a transaction opened here is
				// committed.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Joins the existing transaction or opens one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Same scope and connection as the transaction.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Result reported by the provider for this delete.
				result = provider.CacheUpdateProvider.Delete(transactionManager, entity);
				
				//If not in transaction -> commit the deletes
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back this delete and any outer work.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			
			// False on provider failure or a swallowed exception.
			return result;
		}
		
		/// <summary>
		/// Deletes a collection of <see cref="CacheUpdate"/> objects from the datasource.
		/// </summary>	
		/// <param name="entityCollection"><see cref="CacheUpdate"/> object collection to delete from the datasource. May not be null.</param>		
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		virtual public MeltaRex.NetTiers.Entities.TList<CacheUpdate> Delete(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("Delete");
			
			// Every item must be valid before anything is deleted; a null list fails here outside
			// the try.
			if ( !entityCollection.IsValid )
			{
				// Gathers the errors of all invalid items.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			#endregion Precondition(s)

			// Decides whether this call commits.
			bool currentlyInTransaction = false;
			// Declared before the try for rollback.
			TransactionManager transactionManager = null;
			
			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Must be read before ValidateOrCreateTransaction, otherwise a new transaction
				// would never be committed.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// All deletes run in this one transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Uses the scope's provider and connection.
				Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored; only exceptions signal failure.
				provider.CacheUpdateProvider.Delete(transactionManager, entityCollection);
				
				//If not in transaction -> commit the deletes
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// On failure no item is deleted, and any outer transaction is rolled back.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
			// The collection passed in, returned whether or not the delete succeeded.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a <see cref="CacheUpdate"/> object from the datasource.
		/// </summary>	
		/// <param name="key">The unique identifier of the object to delete.</param>		
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		public bool Delete(CacheUpdateKey key)
		{
			// Uses only key.Id; a null key throws NullReferenceException here, outside the
			// exception policy.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes by id without loading or validating the entity first.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		virtual public bool Delete(System.Int32 _id)
		{	
			#region Precondition(s)	

			// Same "Delete" permission as the entity and collection overloads.
			SecurityContext.IsAuthorized("Delete");
			
			#endregion Precondition(s)

			// Declare return variable
			bool results = false;
			// Decides whether this call owns the commit.
			bool currentlyInTransaction = false;
			// Declared outside the try so the catch can roll back.
			TransactionManager transactionManager = null;
			
			// Get entity through the Provider
			Bases.NetTiersProvider provider = null;
		
			// Failures inside go to rollback and the exception policy.
			try
			{
				// Read before a transaction may be created, so only a transaction opened here is
				// committed here.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				
				// Get a transaction to run under
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Get an instance of the Provider in the current scope
				provider = ConnectionScope.Current.DataProvider;
				
				// Result reported by the provider for this id.
				results = provider.CacheUpdateProvider.Delete(transactionManager, _id);
				
				//If not in transaction -> commit the deletes
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Rolls back this delete and any outer work.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// False when nothing was reported deleted or when an exception was swallowed.
			return results;
		}
		
		#endregion Delete methods
		
		#region DeepLoad methods

		/// <summary>		
		/// Deep Loads by Primary Key using exclusion rules (includes all properties, but specified child Types, e.g. Order will exclude Customer), using a custom DeepLoadItemList.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="deep">true to deep load the object</param>
		/// <param name="deepLoadType">Type of Deep Load</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		/// <returns><see cref="CacheUpdate"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		virtual public MeltaRex.NetTiers.Entities.CacheUpdate DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition(s)	

			// Authorized as "DeepLoadById", and then the inner GetById and DeepLoad calls are each
			// authorized under their own names, so the caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadById");
			
			#endregion Precondition(s)

			// GetById and DeepLoad each obtain their own transaction from the scope.
			bool currentlyInTransaction = ConnectionScope.Current.HasTransaction;
			
			// The row load and the deep load are two separate service calls.
			MeltaRex.NetTiers.Entities.CacheUpdate returnEntity = GetById(_id);
			// GetById returns null when no row matches or a failure was swallowed; deep loading is
			// skipped then.
			if ( null != returnEntity )
				DeepLoad(returnEntity, deep, deepLoadType, childTypes);
						
			// Null when no entity was found.
			return returnEntity;
		}		

		/// <summary>
		/// Deep Loads the <see cref="CacheUpdate"/> object with criteria based on the child Types but using the DefaultChildTypes deep load types.
		/// </summary>
		/// <param name="entity">CacheUpdate object to load.</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <remarks>Deep Load Type is Exclusion.</remarks>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.CacheUpdate entity)
		{
			// Not recursive, with no child types given.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="CacheUpdate"/> object with criteria based on the child Types but using the DefaultChildTypes deep load types.
		/// </summary>
		/// <param name="entity">CacheUpdate object to load.</param>
		/// <param name="deep">true to deep load the object</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <remarks>Use <see cref="DeepLoad(MeltaRex.NetTiers.Entities.CacheUpdate, bool, DeepLoadType, bool, params TList&lt;IEntityPersistable&gt;[])" /> for more flexibility.</remarks>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.CacheUpdate entity, bool deep)
		{
			// An empty child type list with IncludeChildren is passed to the provider, which
			// decides what that covers.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="CacheUpdate"/> object with criteria based on the child Types but using the DefaultChildTypes deep load types.
		/// </summary>
		/// <param name="entity">CacheUpdate object to load.</param>
		/// <param name="deep">true to deep load the object</param>
		/// <param name="deepLoadType">Type of Deep Load</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		virtual public void DeepLoad(MeltaRex.NetTiers.Entities.CacheUpdate entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition(s)	

			// All single-entity DeepLoad overloads end here under the "DeepLoad" permission.
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion Precondition(s)

			// Declared outside the try for the catch block.
			TransactionManager transactionManager = null;
			// Set inside the try so lookup failures reach the policy.
			Bases.NetTiersProvider provider = null;
			
			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Loading only reads, so nothing is committed here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// Fills child properties on the entity passed in; nothing is returned.
				provider.CacheUpdateProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				// A failed load rolls back an open transaction, including an outer one.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="CacheUpdate"/> object with criteria based on the child Types but using the DefaultChildTypes deep load types.
		/// </summary>
		/// <param name="entityCollection">TList&lt;CacheUpdate&gt; collection to load.</param>
		/// <remarks>Deep Load Type is Exclusion.</remarks>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheUpdate> entityCollection)
		{
			// Not recursive, with no child types given.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="CacheUpdate"/> object with criteria based on the child Types but using the DefaultChildTypes deep load types.
		/// </summary>
		/// <param name="entityCollection">TList&lt;CacheUpdate&gt; collection to load.</param>
		/// <param name="deep">true to deep load the object</param>
		/// <remarks>Deep Load Type is Include.</remarks>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheUpdate> entityCollection, bool deep)
		{
			// An empty child type list with IncludeChildren is passed to the provider.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the entire collection <see cref="CacheUpdate"/> objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;<see cref="CacheUpdate"/>&gt; collection to load.</param>
		/// <param name="deep">true to deep load the object</param>
		/// <param name="deepLoadType">Type of Deep Load</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <remarks>Use <see cref="DeepLoad(MeltaRex.NetTiers.Entities.CacheUpdate, bool, DeepLoadType, bool, params TList&lt;IEntityPersistable&gt;[])" /> for more flexibility.</remarks>
		/// <remarks>Data source is expected to have complex datatypes, returning multiple result sets.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<CacheUpdate> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition(s)	

			// Collection overloads share the "DeepLoad" permission with the single-entity ones.
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion Precondition(s)

			// Declared before the try for rollback.
			TransactionManager transactionManager = null;
			// Set inside the try so its errors reach the policy.
			Bases.NetTiersProvider provider = null;

			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Read only; nothing is committed.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
					
				// Loads children for every item of the list in place.
				provider.CacheUpdateProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				// A failed load rolls back an open transaction, outer ones included.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}
		}				
		
		#endregion DeepLoad methods
		
		#region DeepSave methods

		/// <summary>
		/// Deep Save <see cref="CacheUpdate"/> object using the DefaultChildTypes.
		/// </summary>
		/// <param name="entity">CacheUpdate instance</param>
		/// <returns>Success</returns>
		/// <exception cref="EntityNotValidException">Thrown ff the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.CacheUpdate entity)
		{
			// Passes IncludeChildren with an empty child type list to the full overload.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save <see cref="CacheUpdate"/> object using the provided Save criteria e.g. DeepSaveType.Exclude, typeof(Order), typeof(UserDetails).
		/// </summary>
		/// <param name="entity"><see cref="CacheUpdate"/> instance</param>
		/// <param name="deepSaveType">Deep Save Type - Exclude, Include, Variable</param>
		/// <param name="childTypes">CacheUpdate Child Types</param> 
		/// <returns>Success</returns>
		/// <exception cref="EntityNotValidException">Thrown ff the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <returns>true on success</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheUpdate entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("DeepSave");
			
			// A null entity fails here, outside the try. Only the root entity's IsValid is checked
			// before the provider saves it and its children.
			if ( !entity.IsValid )
			{
				// Unlike Save, no error text from the entity is passed to the exception.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "DeepSave");
			}
			#endregion Precondition(s)

			//The return value
			bool results = false;
			// Is in transaction?
			bool currentlyInTransaction = false;
			// Declared outside the try for rollback.
			TransactionManager transactionManager = null;
			// Set inside the try so lookup errors go to the policy.
			Bases.NetTiersProvider provider = null;
			
			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Read before a transaction may be created, so only a transaction opened here is
				// committed here.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the no-argument form of ValidateOrCreateTransaction rather than passing
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// The entity and the child objects it selects are saved in this one transaction.
				results = provider.CacheUpdateProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				//If not in transaction -> commit the updates
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Any failure undoes the whole graph, and any outer transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// False when the provider reports failure or an exception was swallowed.
			return results;
		}
		
		/// <summary>
		/// Deep Saves a collection of <see cref="CacheUpdate"/> objects using the DefaultChildTypes.
		/// </summary>
		/// <param name="entityCollection"><see cref="CacheUpdate"/> collection</param>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		/// <returns>Success</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		virtual public bool DeepSave(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection)
		{
			// Passes IncludeChildren with an empty child type list to the full overload.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <c>CacheUpdate</c> object with specified criteria.
		/// </summary>
		/// <param name="entityCollection"><see cref="CacheUpdate"/> TList to save</param>
		/// <param name="deepSaveType">Deep Save Type - Exclude, Include, Variable</param>
		/// <param name="childTypes">CacheUpdate Child Types</param>
		/// <exception cref="EntityNotValidException">Thrown if the supplied <see cref="CacheUpdate"/> object
		/// is deemed invalid according to the generated validation rules (see <see cref="NetTiers.Entities.EntityBase.IsValid"/>).</exception>
		/// <remarks>Operates in either a transacted or un-transacted mode. Requires an ITransactionManager be 
		/// provided if in transacted mode, will use explicit <see cref="TransactionManager"/> if provided, will use an 
		/// implicit <see cref="TransactionManager"/> if available while in a transacted as set by <see cref="ConnectionScope"/>.
		/// Also uses pooled connections in un-transacted mode.
		/// </remarks>
		/// <returns>Success</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<CacheUpdate> entityCollection, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			#region Precondition(s)	

			// Authorization precedes validation.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Only the list's own IsValid is checked here; a null list fails outside the try.
			if ( !entityCollection.IsValid )
			{
				// No per-item error text is included, unlike the Save collection overload.
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
			
			#endregion Precondition(s)

			//The return value
			bool results = false;
			// Is in transaction?
			bool currentlyInTransaction = false;
			// Declared before the try for rollback.
			TransactionManager transactionManager = null;
			// Set inside the try so lookup errors reach the policy.
			Bases.NetTiersProvider provider = null;
			
			// Failures inside are rolled back and passed to the policy.
			try
			{
				// Must be read before ValidateOrCreateTransaction, or a new transaction would
				// never be committed.
				currentlyInTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the no-argument form of ValidateOrCreateTransaction, as the single-entity
				// DeepSave does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// get an instance of the Provider
				provider = ConnectionScope.Current.DataProvider;
				
				// All items and their children are saved in this single transaction.
				results = provider.CacheUpdateProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				//If not in transaction -> commit the updates
				//If in transaction -> the transaction scope is responsible for that
				if (!currentlyInTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// A failure undoes every item and any outer transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// Enterprise Library
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) 
					throw;
			}

			// False on provider failure or a swallowed exception.
			return results;
		}
		#endregion DeepSave methods
	} // end class
} // end namespace
