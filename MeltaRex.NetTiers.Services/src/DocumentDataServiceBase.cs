/*
 * Wraps the DocumentData data provider in a service layer that adds an authorization check,
 * validation and transaction handling around each provider call. Every public method follows the
 * same path: ask the shared static SecurityContext to authorize a named action, take the current
 * provider and a transaction manager from ConnectionScope, call the matching DocumentDataProvider
 * method, and route any exception through DomainUtil.HandleException under one policy name. Read
 * methods never commit. Write methods commit only when no transaction existed before the call, so
 * an outer caller that opened one keeps control of it. Convenience overloads fill in default
 * arguments and forward to a fuller overload, so each check and provider call happens in only a
 * few places.
 */
#region Using Directives

using System;
using System.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the base class for the DocumentData service.
	///</summary>
	#region Class Definition
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class DocumentDataServiceBase : ServiceBase<DocumentData, DocumentDataKey>
	{
		/// <summary>
		/// Static, so one SecurityContext is shared by every instance of this service and of any
		/// class derived from it; each method passes its own action name (for example "GetAll" or
		/// "Insert") to this single object.
		/// </summary>
		private static SecurityContext<DocumentData> securityContext = new SecurityContext<DocumentData>();
		
		/// <summary>
		/// DataLayer exception policy.
		/// </summary>
		static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by almost every method below. Changing it changes
		/// how reads and writes obtain their transaction manager throughout the class.
		/// Delete(Int64, Byte[]) and the DeepSave overloads call the parameterless overload
		/// instead.
		/// </summary>
		static readonly bool noTranByDefault = false;
		#endregion	
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentDataServiceBase class.
		/// </summary> 
		public DocumentDataServiceBase() : base() {}

		#endregion Constructors
		
		#region static methods
		
		/// <summary>
		/// Factory method to create a new <see cref="DocumentData"/> entity.
		/// </summary>
		/// <returns>A new <see cref="DocumentData"/> entity.</returns>
		public static DocumentData CreateDocumentData(Int64 _documentId, Byte[] _documentData, String _documentType)
		{
			// Only builds an entity in memory from the three values given; nothing is validated,
			// authorized or written to the datasource until the result is passed to Insert, Save
			// or DeepSave.
			DocumentData newDocumentData = new DocumentData();
	
			newDocumentData.DocumentId = _documentId;
			newDocumentData.DocumentData = _documentData;
			newDocumentData.DocumentType = _documentType;
	
			return newDocumentData;
		}
		
		/// <summary>
		/// Exposes the shared static securityContext so callers and subclasses can reach the same
		/// object that every method below uses for its authorization check.
		/// </summary>
		public static SecurityContext<DocumentData> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion static methods

		#region Default DataObject Methods

		///<summary>
		/// Returns an existing <see cref="DocumentData"/> object using the unique key of the entity.
		///</summary>
		///<param name="key">The instance of the DocumentDataKey class to search by.</param>
		///<returns>A <see cref="DocumentData"/> class instance that uniquely identifies the entity in the datasource.</returns>
		///<remarks>
		/// This method wraps the <see cref="GetByDocumentId(Int64)"/> method.
		///</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override DocumentData Get(DocumentDataKey key)
		{
			// Only the DocumentId part of the key is used, so the lookup goes through
			// GetByDocumentId with its authorization and error handling; a null key fails here
			// with a NullReferenceException.
			return GetByDocumentId(key.DocumentId);
		}

		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the GetByDocumentId index.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>A <see cref="DocumentData"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentData GetByDocumentId(Int64 _documentId)
		{
			#region Precondition Tests
			// Each public method authorizes under its own action name, so permissions for a
			// "GetByDocumentId" action must be in place before any lookup by id can run, including
			// the ones made from Get and DeepLoadByDocumentId.
			SecurityContext.IsAuthorized("GetByDocumentId");
				
			#endregion Precondition Tests
			
			// Stays null if no row matches or if an exception is swallowed in the catch below, so
			// callers must handle a null result in both cases.
			DocumentData result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				// Reads pass noTranByDefault and never commit, so this method does not end any
   				// transaction; only the catch block below acts on the returned manager.
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// The same transaction manager is handed to the provider so the select runs on the
				// connection and transaction that ConnectionScope tracks for the current scope.
				result = currentProvider.DocumentDataProvider.GetByDocumentId(transactionManager, _documentId);

			}
			catch(Exception ex)
			{
				// The IsOpen check keeps Rollback from being called on a manager that was never
				// opened or has already finished; it is null if ValidateOrCreateTransaction itself
				// threw.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// HandleException decides by the "ServiceLayerExceptionPolicy" policy whether to
				// rethrow. A bare throw keeps the original stack trace. When it returns false the
				// exception is swallowed and the method falls through to return its default value.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			// Returns the provider's entity, or null when nothing matched or a failure was
			// swallowed above.
			return result;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the GetByDocumentId index.
		/// </summary>
		/// <remarks>This methods creates a TransactionManager internally to selects the entity. The TransactionManager handles >the open/closing of the connection and is passed to the Provider to allow for transactional selects.</remarks>
		/// <param name="_documentId"></param>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>DocumentData</c> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentData GetByDocumentId(Int64 _documentId, int start, int pageLength, out int totalCount)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("GetByDocumentId");
				
				#endregion Precondition Tests
			
			// Preset so the out parameter has a value even if the failure happens before the
			// provider call assigns it; a caller who sees -1 knows no count came back.
			totalCount = -1;
			DocumentData result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Same lookup as the single-argument overload, but the start and pageLength paging
				// arguments and the totalCount output are forwarded to the provider; the return
				// type is still one entity, not a list.
				result = currentProvider.DocumentDataProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			return result;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the GetByDocumentDataGuid index.
		/// </summary>
		/// <param name="_documentDataGuid"></param>
		/// <returns>A <see cref="DocumentData"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentData GetByDocumentDataGuid(System.Guid _documentDataGuid)
		{
			#region Precondition Tests
			// Lookups by DocumentDataGuid authorize under their own action name, separate from the
			// id-based lookups.
			SecurityContext.IsAuthorized("GetByDocumentDataGuid");
				
			#endregion Precondition Tests
			
			DocumentData result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Same transaction and error path as GetByDocumentId, keyed on the Guid index
				// instead of the id.
				result = currentProvider.DocumentDataProvider.GetByDocumentDataGuid(transactionManager, _documentDataGuid);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			return result;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the GetByDocumentDataGuid index.
		/// </summary>
		/// <remarks>This methods creates a TransactionManager internally to selects the entity. The TransactionManager handles >the open/closing of the connection and is passed to the Provider to allow for transactional selects.</remarks>
		/// <param name="_documentDataGuid"></param>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>DocumentData</c> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual DocumentData GetByDocumentDataGuid(System.Guid _documentDataGuid, int start, int pageLength, out int totalCount)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("GetByDocumentDataGuid");
				
				#endregion Precondition Tests
			
			// Like the other paged methods, -1 survives only when no count was produced, for
			// example if ValidateOrCreateTransaction throws first.
			totalCount = -1;
			DocumentData result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Forwards the Guid together with the paging window and the count output to the
				// provider under the current transaction manager.
				result = currentProvider.DocumentDataProvider.GetByDocumentDataGuid(transactionManager, _documentDataGuid, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			return result;
		}
		#endregion
		
		#region Get Methods

		/// <summary>
		///		Returns all <c>DocumentData</c> objects.
		/// </summary>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public override TList<DocumentData> GetAll()
		{
			#region Precondition Tests
			// GetAll is authorized separately from GetPaged, so the unpaged and paged listings can
			// be permitted independently.
			SecurityContext.IsAuthorized("GetAll");
				
			#endregion Precondition Tests
			
			TList<DocumentData> result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Loads every row through the provider with no paging; on a swallowed failure the
				// method returns null, not an empty list.
				result = currentProvider.DocumentDataProvider.GetAll(transactionManager);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			return result;
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <remarks>This methods creates a TransactionManager internally to selects the entity. The TransactionManager handles >the open/closing of the connection and is passed to the Provider to allow for transactional selects.</remarks>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>DocumentData</c> objects.</returns>
		public virtual TList<DocumentData> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("GetAll");
				
				#endregion Precondition Tests
			
			// Preset so a failure before the provider call leaves the count at -1.
			totalCount = -1;
			TList<DocumentData> result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Start skips rows and pageLength caps how many come back. totalCount is meant to
				// report the full row count, not the page size, so a pager can work out how many
				// pages exist.
				result = currentProvider.DocumentDataProvider.GetAll(transactionManager, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			return result;
		}

		///<summary>
		/// Gets a page of data from the \"DocumentData\" table.
		///</summary>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		///<remarks>
		/// This method wraps the <see cref="GetPaged(string, string, int, int, out int)"/> method. 
		///</remarks>
		public virtual TList<DocumentData> GetPaged(out int totalCount)
		{
			// Forwards with no WHERE or ORDER BY, start 0 and pageLength int.MaxValue, so the
			// "page" is the whole table; for example, a table of 42 rows returns all 42 with
			// totalCount 42.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		///<summary>
		/// Gets a page of data from the \"DocumentData\" table.
		///</summary>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		///<remarks>
		/// This method wraps the <see cref="GetPaged(string, string, int, int, out int)"/> method. 
		///</remarks>
		public virtual TList<DocumentData> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Keeps the paging window but sends null for both the WHERE and ORDER BY clauses to
			// the full GetPaged overload.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
					
		/// <summary>
		/// 	Gets a page of data from the \"DocumentData\" table.
		/// </summary>
		/// <remarks>This method overrides the base tier selectmethod to add support for transactions and connections. This method creates a new TransactionManager if necessary and passes it to the Providers.</remarks>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		///<param name="whereClause">SQL WHERE clause.</param>
		///<param name="orderBy">SQL ORDER BY clause.</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public override TList<DocumentData> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("GetPaged");
				
			#endregion Precondition Tests
			
			// The count starts at -1 and is overwritten only by a provider call that assigns it.
			totalCount = -1;
			TList<DocumentData> result = null;

			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			#region Custom GetPaged Methods pre process
			
			#endregion
			#region Retrieve Data
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// The whereClause and orderBy strings go to the provider unchanged; this layer
				// neither parses nor checks them.
				result = currentProvider.DocumentDataProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}

			#endregion
			
			#region Custom GetPaged Methods post process
			
			#endregion
			return result;
		}
		
		///<summary>
		/// Get total count from the \"DocumentData\" table.
		///</summary>
		///<param name="whereClause">Complete custom WHERE clause.</param>
		///<param name="totalCount">Out parameter that provides the total count</parm>
		/// <returns>The total item count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Counts by running a full GetPaged with start 0 and pageLength int.MaxValue and
			// discarding the rows, so every matching row is loaded just to read totalCount. The
			// value is returned and also given back through the out parameter; if the failure is
			// swallowed it stays -1.
			this.GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find Methods

		///<summary>
		/// Gets a number of rows from datasource that fulfills the submitted WHERE clause.
		///</summary>
		///<param name="whereClause">Complete custom WHERE clause.</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public virtual TList<DocumentData> Find(string whereClause)
		{
			#region Precondition Tests
			// All Find overloads authorize under the same "Find" action name, whatever the shape
			// of their filter.
			SecurityContext.IsAuthorized("Find");

			#endregion Precondition Tests
			
			TList<DocumentData> result = null;
			TransactionManager transactionManager = null;
				
			
			NetTiersProvider currentProvider = null;
			#region Find Data
			
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// The raw whereClause goes to the provider unchanged; a swallowed failure leaves
				// the result null.
				result = currentProvider.DocumentDataProvider.Find(transactionManager, whereClause);
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			return result;
		}
			
				/// <summary>
		/// 	Gets a page of data from the \"DocumentData\" table.
		/// </summary>
		/// <remarks>This method overrides the base tier selectmethod to add support for transactions and connections. This method creates a new TransactionManager if necessary and passes it to the Providers.</remarks>
		///<param name="whereClause">SQL WHERE clause.</param>
		///<param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public override TList<DocumentData> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Find");
				
			#endregion Precondition Tests
			
			// Preset to -1 so the out parameter has a defined value if the work fails before the
			// provider call assigns it.
			totalCount = -1;
			TList<DocumentData> result = null;
			TransactionManager transactionManager = null;		
			
			NetTiersProvider currentProvider = null;
			#region Find Data
			
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// Paged form of the WHERE-clause search. Start and pageLength pick the window, and
				// totalCount is taken from the provider.
				result = currentProvider.DocumentDataProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			return result;
		}
		
				
		///<summary>
		/// Gets a number of rows from datasource that fulfills the submitted filter.
		///</summary>
		///<param name="parameters">IFilterParameterCollection</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public virtual TList<DocumentData> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the Find(IFilterParameterCollection, string) overload; a
			// plain null literal would be ambiguous with the ISortColumnCollection overload and
			// would not compile.
			return this.Find(parameters, (string) null);
		}
		
		///<summary>
		/// Gets a number of rows from datasource that fulfills the submitted filter.
		///</summary>
		///<param name="parameters">IFilterParameterCollection</param>
		///<param name="sortColumns">ISortColumnCollection</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public virtual TList<DocumentData> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// The sort collection is turned into an ORDER BY string with ToString before
			// forwarding; a null sortColumns throws a NullReferenceException here, before any
			// authorization check.
			return this.Find(parameters, sortColumns.ToString());
		}
		
		///<summary>
		/// Gets a number of rows from datasource that fulfills the submitted filter.
		///</summary>
		///<param name="parameters">IFilterParameterCollection</param>
		///<param name="orderBy">string containing unparsed orderclause. Example: "Orders.name, NEWID(") DESC, Orders.ID"</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public virtual TList<DocumentData> Find(IFilterParameterCollection parameters, string orderBy)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Find");

			#endregion Precondition Tests
			
			TransactionManager transactionManager = null;
			TList<DocumentData> results = null;
			
			NetTiersProvider currentProvider = null;
			#region Find Data
			
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// The filter collection and the orderBy string are both handed to the provider;
				// building the query from them is left to the provider.
				results = currentProvider.DocumentDataProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			return results;
		}
				/// <summary>
		/// 	Gets a number of rows from datasource that fulfills the submitted filter.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="sortColumns">ISortColumnCollection</param>
		/// <param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <c>DocumentData</c> objects.</returns>
		public virtual TList<DocumentData> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// Like the unpaged version, the sort collection becomes a string via ToString and must
			// not be null; the count comes back through count.
			return this.Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a page of data from the \"DocumentData\" table.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection</param>
		/// <param name="orderBy">string containing unparsed orderclause. Example: "Orders.name, NEWID(") DESC, Orders.ID"</param>
		/// <param name="start">skip the first 'start' number of rows</param>
		///<param name="pageLength">retrieve 'pageLength' numbers of rows</param>
		///<param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{DocumentData}"/> instance.</returns>
		public virtual TList<DocumentData> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Find");

			#endregion Precondition Tests
			// The output here is named count, not totalCount, but follows the same -1 rule when
			// nothing is assigned.
			count = -1;
			
			TransactionManager transactionManager = null;
			TList<DocumentData> results = null;
			
			NetTiersProvider currentProvider = null;
			#region Find Data
			
			try
			{
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				currentProvider = ConnectionScope.Current.DataProvider;
				// The paged filter query; the provider fills count with the total number of
				// matches.
				results = currentProvider.DocumentDataProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			#endregion
			
			return results;
		}
		
		#endregion
		
		#region Insert 
		
		/// <summary>
		/// 	Inserts a <see cref="DocumentData"/> instance into the datasource.
		/// </summary>
		/// <remarks>
		///		There are two columns in the \"DocumentData\" table that do not allow
		///		null values and do not have database supplied default values: 
		///		DocumentData, DocumentType. <br/> 
		///		This methods creates a TransactionManager internally to insert the entity. The TransactionManager handles the 
		///		open/closing of the connection and is passed to the Provider to allow for transactional 
		///		inserts and updates.
		///	</remarks>
		/// <param name="entity">
		/// 	The <see cref="DocumentData"/> instance to insert.<br/>
		/// 	<note>
		/// 		The <see cref="DocumentData"/> instance will need to contain
		///			at a minimum, the required fields.
		/// 	</note>
		///		<para>
		/// 		If the method call is successful, the value 
		/// 		of all primary key fields will be set in the 
		/// 		<paramref cref="Entities.DocumentData"/>
		/// 		instance.
		/// 	</para>
		/// </param>
		/// <returns>true if the <c>DocumentData</c> instance was successfully inserted; false otherwise.</returns>
		/// <exception cref="EntityNotValidException"><paramref cref="DocumentData"/> fails validation.</exception>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="entity"/> is <see langword="null"/>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(DocumentData entity)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Insert");
			// The entity is checked with IsValid before any transaction is opened, so an invalid
			// entity throws EntityNotValidException carrying entity.Error without touching the
			// datasource. A null entity fails on the IsValid read.
			if( !entity.IsValid ) throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			#endregion Precondition Tests
			
			bool success = false;
			bool isTransacted = false;
			
			TransactionManager transactionManager = null;
						
			#region Insert Data
			try
			{
				// Read before ValidateOrCreateTransaction on purpose: reading it afterwards could
				// see the transaction that call just opened. This flag records whether an outer
				// caller already owned a transaction.
				isTransacted = ConnectionScope.Current.HasTransaction;
				// Returns the manager the provider will use. When isTransacted was false, this
				// method treats the manager as its own and commits it below.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// The provider reports success as a bool; going by the documented contract,
				// primary key values are set back on the same entity instance when the insert
				// succeeds.
				success = currentProvider.DocumentDataProvider.Insert( transactionManager, entity );
				
				// Commits only when no transaction existed before the call. With an outer
				// transaction, the commit is left to that transaction's owner, so several service
				// calls can be grouped into one unit.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Unlike the commit, the rollback does not depend on isTransacted, so it applies
				// to the returned manager whether or not this method started it.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			
			#endregion
			
			
			
			// False either when the provider reported failure or when an exception was swallowed
			// by the exception policy.
			return success;
		}

		/// <summary>
		/// 	Inserts a collection of <c>DocumentData</c> class instances into the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of domain object to insert.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>A <see cref="TransactionManager"/> object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<DocumentData> Insert(TList<DocumentData> entityCollection)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Insert");

			if (!entityCollection.IsValid) 
			{
				// Validity is checked for the whole list at once; if any entity is invalid, the
				// exception carries the combined errors from DomainUtil.GetErrorsFromList and
				// nothing is inserted.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion Precondition Tests
			
			bool isTransacted = false;
			
			TransactionManager transactionManager = null;
			
						
			#region Insert Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's own return value is not kept; this overload hands back the
				// collection rather than a success flag.
				currentProvider.DocumentDataProvider.Insert( transactionManager, entityCollection );
			
				// Same ownership rule as the single insert: commit only when this call did not
				// find a transaction already in place.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			// Returns the same list instance that was passed in, so any values the provider set on
			// its entities are visible to the caller. It is returned even when a failure was
			// swallowed.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates the <paramref cref="Entities.DocumentData"/> instance in the datasource.
		/// </summary>
		/// <remarks>
		/// 	There are two columns in the "DocumentData" table that do not allow
		///		null values and do not have database supplied default values: 
		///		DocumentData, DocumentType. 
		///		<br/>
		///		This methods creates a TransactionManager internally to insert the entity. The TransactionManager handles the 
		///		open/closing of the connection and is passed to the Provider to allow for transactional 
		///		inserts and updates.
		///	</remarks>
		///	
		/// <param name="entity">The <see cref="DocumentData"/> instance to update.</param>
		/// <returns>true if the <c>DocumentData</c> instance was successfully updated; false otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="entity"/> is <see langword="null"/>.</exception>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		/// <exception cref="EntityNotValidException"><paramref cref="Entities.DocumentData"/> fails validation.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(DocumentData entity)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Update");
				
			// Validation happens before the transaction is opened, so an invalid entity never
			// reaches the provider.
			if( !entity.IsValid ) throw new EntityNotValidException(entity, "Update", entity.Error);
			#endregion Precondition Tests
			
			bool success = false;
			bool isTransacted = false;
			TransactionManager transactionManager = null;
			
						
			#region Update Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's bool becomes the method's result; a swallowed exception leaves it
				// false.
				success = currentProvider.DocumentDataProvider.Update(transactionManager, entity);
			
				// Commits only when no outer transaction existed before this call.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			return success;
		}

		/// <summary>
		/// 	Updates a collection of <c>DocumentData</c> class instances from the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of domain object to insert.</param>
		/// <remarks>
		/// </remarks>
		/// <returns>true if the <c>DocumentData</c> instance was successfully updated; false otherwise.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DocumentData> Update(TList<DocumentData> entityCollection)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Update");
				
			// One invalid entity stops the whole update; the error text combines every entity's
			// errors.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion Precondition Tests
			
			bool isTransacted = false;
			
			TransactionManager transactionManager = null;
			
						
			#region Update Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Updates the whole list under one transaction manager, so when this call owns the
				// transaction a failure rolls back all of the updates together.
				currentProvider.DocumentDataProvider.Update( transactionManager, entityCollection );
			
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion
			
			// The input collection is returned whether the update succeeded or a failure was
			// swallowed; it is not a success indicator.
			return entityCollection;
		}
		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// 	Saves all changes to this <see cref="DocumentData"/> instance to the datasource.
		/// </summary>
		/// <remarks>
		///		In certain cases, the PK of the entity may be updated after an insert. This method 
		/// </remarks>
		/// <param name="entity">The instance to save.</param>
		/// <returns>true if the call to the Save method was successful; false otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="entity"/> is <see langword="null"/>.</exception>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		/// <exception cref="EntityNotValidException"><paramref cref="Entities.DocumentData"/> fails validation.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override DocumentData Save(DocumentData entity)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Save");

			// Save validates like Insert and Update but under the action name "Save". A null
			// entity fails on the IsValid read.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
			#endregion Precondition Tests
						
			#region Save Data
			bool isTransacted = false;
			TransactionManager transactionManager = null;
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider chooses the operation for the entity's state; this method does not
				// check a result from it.
				currentProvider.DocumentDataProvider.Save(transactionManager, entity);
				
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			
			#endregion Save Data
			
			// Returns the same entity instance that was passed in, so changes the provider made to
			// it, such as key values, are visible to the caller.
			return entity;
		}

		/// <summary>
		/// 	Saves a collection of <c>DocumentData</c> class instances to the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of domain object to insert.</param>
		/// <remarks>
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DocumentData> Save(TList<DocumentData> entityCollection)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Save");

			// The whole list must be valid before any entity is saved.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion Precondition Tests
			
			#region Save Data
			bool isTransacted = false;
			
			TransactionManager transactionManager = null;
			
			NetTiersProvider currentProvider = null;
			try
			{		
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Saves every entity under one transaction manager, so a failure before commit
				// rolls back all of them when this call owns the transaction.
				currentProvider.DocumentDataProvider.Save(transactionManager, entityCollection);
				
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			#endregion Save Data
			
			// Returns the caller's list, including on a swallowed failure.
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource based on primary key.
		/// </summary>
		/// <param name="entity">The entity instance to persist.</param>
		/// <returns>true if the entity is deleted; false otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="entity"/> is <see langword="null"/>.</exception>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(DocumentData entity)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// field values cannot be deleted through this overload.
			if( !entity.IsValid ) throw new EntityNotValidException(entity, "Delete", entity.Error);
			#endregion Precondition Tests
			
			bool success = false;
			bool isTransacted = false;
			TransactionManager transactionManager = null;			
			
						
			#region Delete Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider deletes using the entity passed in; its bool result is returned
				// unchanged.
				success = currentProvider.DocumentDataProvider.Delete(transactionManager, entity);
						
				// Commits only when this call opened the transaction.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			#endregion			

			// False when the provider deleted nothing or when a failure was swallowed.
			return success;
		}

		/// <summary>
		/// 	Deletes a list of <c>DocumentData</c> class instances from the datasource.
		/// </summary>
		/// <param name="entityCollection">The collection of domain object to insert.</param>
		/// <remarks>
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<DocumentData> Delete(TList<DocumentData> entityCollection)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid) 
			{
				// The whole list is validated first; one invalid entity blocks every delete in it.
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}		
			#endregion Precondition Tests
			
			bool isTransacted = false;
			TransactionManager transactionManager = null;
						
			#region Delete Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// All deletes share one transaction manager, so when this method owns it they
				// commit or roll back together.
				currentProvider.DocumentDataProvider.Delete( transactionManager, entityCollection );
				
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			#endregion			

			// Returns the input list, not a success flag.
			return entityCollection;
		}

		/// <summary>
		/// Deletes a row from the DataSource based on primary key.
		/// </summary>
		/// <param name="key">The key to the instance to delete.</param>
		/// <returns>true if the entity is deleted; false otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="entity"/> is <see langword="null"/>.</exception>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		public bool Delete(DocumentDataKey key)
		{
			// Uses the timestamp from the entity attached to the key when there is one; otherwise
			// a zero-length byte array is passed. For example, a key with DocumentId 7 and no
			// entity calls Delete(7, new Byte[0]). A null key throws a NullReferenceException.
			return Delete(key.DocumentId, (key.Entity != null) ? key.Entity.Timestamp : new Byte[0]);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		///<param name="_documentId"></param>
		///<param name="_timestamp"></param>
		/// <returns>true if the entity is deleted; false otherwise.</returns>
		/// <exception cref="DataLayerException">There is an error saving to the datasource.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(Int64 _documentId, Byte[] _timestamp)
		{
			#region Precondition Tests
			// Deleting by id and timestamp skips entity validation, since no entity is involved;
			// only the authorization check runs first.
			SecurityContext.IsAuthorized("Delete");
				
			#endregion Precondition Tests
			
			bool success = false;
			bool isTransacted = false;
			TransactionManager transactionManager = null;
			
			
						
			#region Delete Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless ValidateOrCreateTransaction overload, not the
				// noTranByDefault argument the other writes pass, so how the manager is obtained
				// here depends on that overload's default.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The id and the timestamp bytes both go to the provider.
				success = currentProvider.DocumentDataProvider.Delete(transactionManager, _documentId, _timestamp);
				// Same commit rule: only when no transaction was present when the method started.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			finally
			{
				// nothing here
			}
			#endregion			

			return success;
		}
		#endregion
		
		#region DeepLoad Methods	

		/// <summary>
		/// Deep Loads the <c>IDocumentData</c> object.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="deep">Use the .NET reflection API to call DeepLoad on associated objects. If set to false, you can still use your own method to retrieve associated objects. </param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from Load.</param>
		/// <returns>Returns true or false.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]	
		public virtual DocumentData DeepLoadByDocumentId(Int64 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");
				
			#endregion Precondition Tests

			// Captured before the lookup but not passed to any later call in this method.
			bool previousTransactionState = ConnectionScope.Current.HasTransaction;
			// Goes through GetByDocumentId, so a "GetByDocumentId" authorization check runs as
			// well as the "DeepLoadByDocumentId" one above, and DeepLoad adds a third.
			DocumentData entity = this.GetByDocumentId(_documentId);

			// A missing row, or a swallowed lookup failure, skips the deep load and the method
			// returns null.
			if (entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		/// <summary>
		/// Deep Loads the <c>IDocumentData</c> object.
		/// </summary>
		/// <param name="_documentDataGuid"></param>
		/// <param name="deep">Use the .NET reflection API to call DeepLoad on associated objects. If set to false, you can still use your own method to retrieve associated objects. </param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from Load.</param>
		/// <returns>Returns true or false.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]	
		public virtual DocumentData DeepLoadByDocumentDataGuid(System.Guid _documentDataGuid, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Precondition Tests
			SecurityContext.IsAuthorized("DeepLoadByDocumentDataGuid");
				
			#endregion Precondition Tests

			bool previousTransactionState = ConnectionScope.Current.HasTransaction;
			// Same two-step pattern keyed on the Guid: a plain lookup first, which runs its own
			// authorization and transaction handling.
			DocumentData entity = this.GetByDocumentDataGuid(_documentDataGuid);

			// The deep load runs only when the lookup found an entity; otherwise null is returned.
			if (entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		/// <summary>
		/// Deep Loads the <see cref="IDocumentData"/> object.
		/// </summary>		
		/// <param name="entity"><see cref="DocumentData"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]			
		public virtual void DeepLoad(DocumentData entity)
		{
			// Defaults to deep = false, DeepLoadType.IncludeChildren and an empty child-type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IDocumentData"/> object.
		/// </summary>		
		/// <param name="entity"><see cref="DocumentData"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(DocumentData entity, bool deep)
		{
			// Keeps the caller's deep flag and fills in IncludeChildren with no child types.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <c>IDocumentData</c> object.
		/// </summary>
		/// <param name="entity"><see cref="DocumentData"/> instance</param>
		/// <param name="deep">Use the .NET reflection API to call DeepLoad on associated objects. If set to false, you can still use your own method to retrieve associated objects. </param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from Load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentData entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Precondition Checks
					
			// Every single-entity deep load, including those reached from DeepLoadByDocumentId and
			// DeepLoadByDocumentDataGuid, passes this "DeepLoad" check.
			SecurityContext.IsAuthorized("DeepLoad");
				
			#endregion Precondition Checks

			TransactionManager transactionManager = null;
			try
			{
				// Deep loading only reads, so it never commits the manager it receives.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// Passes the entity together with the deep flag, load type and child types to the
				// provider, which fills the related data into the same entity instance.
				currentProvider.DocumentDataProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);

				
			}
			catch(Exception ex)
			{
				// Failures follow the same path as the other reads: roll back if open, then
				// rethrow or swallow as the policy decides; a swallowed failure leaves the entity
				// partly loaded or unchanged.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		

		/// <summary>
		/// Deep Loads the <c>TList&lt;DocumentData&gt;</c> object.
		/// </summary>
		/// <param name="entityCollection"><c>TList</c>DocumentData</c> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(TList<DocumentData> entityCollection)
		{
			// Collection form with the same defaults: not deep, IncludeChildren, no child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <c>TList&lt;DocumentData&gt;</c> object.
		/// </summary>
		/// <param name="entityCollection"><c>TList</c>DocumentData</c> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]	
		public virtual void DeepLoad(TList<DocumentData> entityCollection, bool deep)
		{
			// Keeps the caller's deep flag and fills in the remaining defaults.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <c>TList&lt;DocumentData&gt;</c> object.
		/// </summary>
		/// <param name="entityCollection"><c>TList&lt;DocumentData&gt;</c> instance</param>
		/// <param name="deep">Use the .NET reflection API to call DeepLoad on associated objects. If set to false, you can still use your own method to retrieve associated objects. </param>
		/// <param name="deepLoadType">Type of storeprocedure</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from Load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentData> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Precondition Checks
					
			// The collection deep load shares the "DeepLoad" action name with the single-entity
			// version.
			SecurityContext.IsAuthorized("DeepLoad");
				
			#endregion Precondition Checks

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				
				// Loads related data for every entity in the list in one provider call under one
				// transaction manager.
				currentProvider.DocumentDataProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);

				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="DocumentData"/> object.
		/// </summary>
		/// <param name="entity"><see cref="DocumentData"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentData entity)
		{
			// Defaults to DeepSaveType.IncludeChildren with no child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="DocumentData"/> object.
		/// </summary>
		/// <param name="entity"><see cref="DocumentData"/> instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from save.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentData entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Precondition Tests
					
			SecurityContext.IsAuthorized("DeepSave");

			if(!entity.IsValid)
			{
				// Unlike Insert and Update, this exception is built without error text from the
				// entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
				
			#endregion Precondition Tests

			bool success = false;
			bool isTransacted = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
						
			#region DeepSave Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
   				// Uses the parameterless ValidateOrCreateTransaction overload, like Delete(Int64,
   				// Byte[]), rather than passing noTranByDefault.
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction();	
				currentProvider = ConnectionScope.Current.DataProvider;
				
				// The entity and its related data are saved in one provider call, so when this
				// method owns the transaction a failure anywhere rolls back the whole graph.
				success = currentProvider.DocumentDataProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
			 
				// Commits only when the transaction did not exist before this call; a caller's
				// outer transaction is left for that caller to commit.
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			#endregion

			return success;
		}
		
		/// <summary>
		/// Deep Save the <c>TList{DocumentData}</c> instance.
		/// </summary>
		/// <param name="entityCollection"><c>TList{DocumentData}</c> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentData> entityCollection)
		{
			// Collection form with the IncludeChildren default and no child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <c>TList{DocumentData}</c> instance.
		/// </summary>
		/// <param name="entityCollection"><c>TList&lt;DocumentData&gt;</c> instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of property types to exclude from save.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentData> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Precondition Tests
					
			SecurityContext.IsAuthorized("DeepSave");
				
			if (!entityCollection.IsValid) 
			{
				// One invalid entity blocks the whole deep save, and the exception again carries
				// no error text.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			#endregion Precondition Tests
			
			bool success = false;
			bool isTransacted = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			#region DeepSave Data
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
   				// Same parameterless overload as the single-entity DeepSave.
   				transactionManager = ConnectionScope.ValidateOrCreateTransaction();	
				currentProvider = ConnectionScope.Current.DataProvider;

				// Saves the whole list and its related data in one provider call, under one
				// transaction manager.
				success = currentProvider.DocumentDataProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
			
				if (!isTransacted && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			#endregion
			
			// False when the provider reported failure or when a failure was swallowed by the
			// exception policy.
			return success;
		}
		#endregion
	} // end class
} // end namespace
