using System;
using System.ComponentModel;
using System.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///  Exposes the data services for <see cref="DocumentInfo"/> entities.
	/// </summary>
	[DataObjectAttribute()]
	[CLSCompliant(true)]
	public class DocumentInfoServiceBase : ServiceBase<DocumentInfo, DocumentInfoKey>
	{ 
		#region Constructors
		public DocumentInfoServiceBase() : base() {}
		
		#endregion
		
		/// <summary>
		///		Creates a <see cref="DocumentInfo"/> instance.
		/// </summary>
		/// <param name="_documentTitle"></param>
		/// <param name="_originalFileName"></param>
		/// <param name="_outputFileName"></param>
		/// <param name="_fileExtension"></param>
		/// <param name="_documentSummary"></param>
		/// <param name="_documentSizeBytes"></param>
		/// <param name="_dateArchived"></param>
		/// <param name="_dateLastDownloaded"></param>
		/// <param name="_userIdCreator"></param>
		/// <param name="_userIdLastDownloaded"></param>
		/// <param name="_documentActive"></param>
		/// <param name="_dateLastWriteTime"></param>
		/// <param name="_displayFileName"></param>
		/// <returns> An instance of the <see cref="DocumentInfo"/> class.</returns>
		public static DocumentInfo CreateDocumentInfo(System.String _documentTitle, System.String _originalFileName, System.String _outputFileName, System.String _fileExtension, System.String _documentSummary, System.Int64 _documentSizeBytes, System.DateTime _dateArchived, System.DateTime? _dateLastDownloaded, System.Int16 _userIdCreator, System.Int16? _userIdLastDownloaded, System.Boolean _documentActive, System.DateTime? _dateLastWriteTime, System.String _displayFileName)
		{
			// Only fields are set here. Nothing is persisted and no document id is assigned until
			// Insert or Save runs.
			DocumentInfo entity = new DocumentInfo();
			entity.DocumentTitle = _documentTitle;
			entity.OriginalFileName = _originalFileName;
			entity.OutputFileName = _outputFileName;
			entity.FileExtension = _fileExtension;
			entity.DocumentSummary = _documentSummary;
			entity.DocumentSizeBytes = _documentSizeBytes;
			// DateArchived is required. DateLastDownloaded and DateLastWriteTime stay null for a
			// document that has never been downloaded or written.
			entity.DateArchived = _dateArchived;
			entity.DateLastDownloaded = _dateLastDownloaded;
			entity.UserIdCreator = _userIdCreator;
			// A null value means no user has downloaded the document yet, matching the nullable
			// lookup in GetByUserIdLastDownloaded.
			entity.UserIdLastDownloaded = _userIdLastDownloaded;
			entity.DocumentActive = _documentActive;
			entity.DateLastWriteTime = _dateLastWriteTime;
			entity.DisplayFileName = _displayFileName;
			return entity;
		}
					
		/// <summary>
		/// Provides Security Context for AOP.
		/// </summary>
		public static SecurityContext<DocumentInfo> SecurityContext
		{
			// There is one instance per closed generic type, shared by every service instance and
			// thread. It is created once in the static field initializer.
			get { return securityContext; }
		}

		#region Query Methods
		
		#region GetByUserIdLastDownloaded - Select Methods
	
		/// <summary>
		/// Gets rows from the datasource based on the user who last downloaded the document.
		/// </summary>
		/// <param name="_userIdLastDownloaded"></param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdLastDownloaded(System.Int16? _userIdLastDownloaded)
		{
			// Authorization is checked first, before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByUserIdLastDownloaded");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Read methods never commit. A transaction created here is left to the connection
				// scope, and one the caller opened stays open for the caller to finish.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The provider result is wrapped in a new TList, so callers get a list object
				// distinct from the one the provider returned.
				entityList = new TList<DocumentInfo>(dataProvider.DocumentInfoProvider.GetByUserIdLastDownloaded(tm, _userIdLastDownloaded));
			}
			catch(Exception exc)
			{ 
				// Rolls back whatever transaction the scope holds. That may be one the caller
				// opened, so a failed read here also undoes the caller's pending work.
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				// If the policy says rethrow, the original exception propagates with its stack
				// intact. Otherwise it is swallowed and the method returns null. Callers must
				// therefore treat a null list as a possible failure, not only as "no rows".
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByUserIdLastDownloaded - Select Methods With Paging
		
		/// <summary>
		/// Gets rows from the datasource based on the user who last downloaded the document.
		/// </summary>
		/// <param name="_userIdLastDownloaded"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdLastDownloaded(System.Int16? _userIdLastDownloaded, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdLastDownloaded");
			// The count is preset to -1 so the out parameter is assigned on every path. A caller
			// still sees -1 when the provider failed and the policy swallowed the exception.
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Paging is applied by the provider. Start and pageLength are passed through
				// without checks here.
				entityList = new TList<DocumentInfo>(dataProvider.DocumentInfoProvider.GetByUserIdLastDownloaded(tm, _userIdLastDownloaded,start,pageLength, out totalCount));
	
			}
			catch(Exception exc)
			{ 
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		#endregion
		#region GetByUserIdCreator - Select Methods
	
		/// <summary>
		/// Gets rows from the datasource based on the creating user.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdCreator(System.Int16 _userIdCreator)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entityList = new TList<DocumentInfo>(dataProvider.DocumentInfoProvider.GetByUserIdCreator(tm, _userIdCreator));
			}
			catch(Exception exc)
			{ 
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByUserIdCreator - Select Methods With Paging
		
		/// <summary>
		/// Gets rows from the datasource based on the creating user.
		/// </summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdCreator(System.Int16 _userIdCreator, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entityList = new TList<DocumentInfo>(dataProvider.DocumentInfoProvider.GetByUserIdCreator(tm, _userIdCreator,start,pageLength, out totalCount));
	
			}
			catch(Exception exc)
			{ 
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		#endregion
		#region Get By Index Methods

		#region GetByDocumentId(key) - Select Methods
		
		/// <summary>
		///  Gets an DocumentInfo object from the datasource based on its primary key values.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public override DocumentInfo Get(DocumentInfoKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction.
			return GetByDocumentId(key.DocumentId);
		}
			
		#endregion GetByDocumentId
		
		#region GetByDocumentActive - Select Methods
	
		/// <summary>
		/// Gets rows from the datasource based on the active flag.
		/// </summary>
		/// <param name="_documentActive"></param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByDocumentActive(System.Boolean _documentActive)
		{
			SecurityContext.IsAuthorized("GetByDocumentActive");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The provider's list is returned directly, without wrapping it in a new TList as
				// the user-id lookups do.
				entityList = dataProvider.DocumentInfoProvider.GetByDocumentActive(tm, _documentActive);
			}
			catch(Exception exc)
			{ 
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByDocumentActive - Select Methods With Paging
		
		/// <summary>
		/// Gets rows from the datasource based on the active flag.
		/// </summary>
		/// <param name="_documentActive"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByDocumentActive(System.Boolean _documentActive, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentActive");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entityList = dataProvider.DocumentInfoProvider.GetByDocumentActive(tm, _documentActive,start,pageLength, out totalCount);
	
			}
			catch(Exception exc)
			{ 
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		#endregion
		#region GetByDocumentIdDocumentActive

		/// <summary>
		///		Gets a row from the datasource based on the document id and the active flag.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentActive"></param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo GetByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdDocumentActive");
			DocumentInfo entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Returns null when no row matches both the id and the active flag.
				entity = dataProvider.DocumentInfoProvider.GetByDocumentIdDocumentActive(tm, _documentId, _documentActive);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		#endregion
		
		#region GetByDocumentIdDocumentActive - Select Methods With Paging
		
		/// <summary>
		/// Gets a row from the datasource based on the document id and the active flag using the supplied paging options.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentActive"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo GetByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdDocumentActive");
			totalCount = -1;
			DocumentInfo entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The paging arguments go to a lookup that yields at most one entity, and the
				// provider sets totalCount.
				entity = dataProvider.DocumentInfoProvider.GetByDocumentIdDocumentActive(tm, _documentId, _documentActive, start, pageLength, out totalCount);
	
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		#endregion
		#region GetByDocumentId

		/// <summary>
		///		Gets a row from the datasource based on the document id.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo GetByDocumentId(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			DocumentInfo entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// A missing id gives null, unless the failure path already returned null after a
				// swallowed exception.
				entity = dataProvider.DocumentInfoProvider.GetByDocumentId(tm, _documentId);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		#endregion
		
		#region GetByDocumentId - Select Methods With Paging
		
		/// <summary>
		/// Gets a row from the datasource based on the document id using the supplied paging options.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			totalCount = -1;
			DocumentInfo entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entity = dataProvider.DocumentInfoProvider.GetByDocumentId(tm, _documentId, start, pageLength, out totalCount);
	
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		#endregion
		#endregion // End Get By Index Methods
		#endregion
			
		#region GetAll

		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <returns>Returns a collection containing <see cref="TList{T}"/>.</returns>
		public override TList<DocumentInfo> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// All rows are loaded into memory in one call.
				entityList = dataProvider.DocumentInfoProvider.GetAll(tm);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		#endregion

		#region GetAll - With Paging
	
		/// <summary>
		/// 	Gets All rows from the datasource. Paged.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of records.</param>
		/// <returns>Returns a collection containing <see cref="TList{T}"/>.</returns>
		public virtual TList<DocumentInfo> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entityList = dataProvider.DocumentInfoProvider.GetAll(tm, start, pageLength,out totalCount);

			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		#endregion
		
		
		#region Paged - Select Methods
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue returns the whole filtered result as
			// one page, with no where clause or ordering.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="whereClause">The filter criteria which includes parameter values.</param>
		/// <param name="orderBy">The column sorting criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public override TList<DocumentInfo> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The where clause and order are passed as text to the provider, which builds the
				// query from them.
				entityList = dataProvider.DocumentInfoProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// Helper method for GetPaged results for an external rowCount variable.
		/// </summary>
		/// <param name="whereClause">The filter criteria which includes parameter values.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		public int GetTotalItems(string whereClause, out int totalCount) 
		{
			// The rows are fetched as a single full page only to obtain the count. They are then
			// discarded, so the cost grows with the size of the result set.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// The return value is the same number as the out parameter, and it is -1 if the query
			// failed and the exception was swallowed.
			return totalCount;
		}
		#endregion
		
		#region Find
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="whereClause">The filter criteria which includes parameter values.</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The filter string goes unchanged to the provider.
				entityList = dataProvider.DocumentInfoProvider.Find(tm, whereClause);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="whereClause">The filter criteria which includes parameter values.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public override TList<DocumentInfo> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentInfoProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="parameters">The paramater collection to use for searching.</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload, so a null order means the provider's default
			// ordering.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="parameters">The paramater collection to use for searching.</param>
		/// <param name="sortColumns">The sortString to use for sorting.</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// ToString is called on sortColumns before the target overload runs, so a null
			// collection throws NullReferenceException ahead of the authorization check.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="parameters">The paramater collection to use for searching.</param>
		/// <param name="orderBy">The sortString to use for sorting.</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<DocumentInfo> entityList = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Parameters carry the filter values separately from the order string.
				entityList = dataProvider.DocumentInfoProvider.Find(tm, parameters, orderBy);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="parameters">The paramater collection to use for searching.</param>
		/// <param name="sortColumns">The sortString to use for sorting.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// A null sortColumns throws here, before authorization, for the same reason as the
			// unpaged overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns a collection of <see cref="DocumentInfo"/> objects.
		/// </summary>
		/// <param name="parameters">The paramater collection to use for searching.</param>
		/// <param name="orderBy">The sortString to use for sorting.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>an instance of the <see cref="TList{T}"/> class containing the requested Rows.</returns>
		public virtual TList<DocumentInfo> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager tm = null;
			TList<DocumentInfo> entityList = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentInfoProvider.Find(tm, parameters, orderBy, start, pageLength, out count);

			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		#endregion
			
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a DocumentInfo object.
		/// </summary>
		/// <param name="entity">POCO (Plain old CLR object) <see cref="DocumentInfo"/> object.</param>		
		/// <remarks>After insertion, the DataSource will be updated with the Primary Key.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentInfo entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before the try block. An invalid entity therefore throws
			// EntityNotValidException directly, bypassing the exception policy, and no transaction
			// is opened.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				// This is captured before ValidateOrCreateTransaction on purpose. Afterwards the
				// scope always has a transaction, so the flag would always be false and nothing
				// would ever commit.
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				retVal = dataProvider.DocumentInfoProvider.Insert(transactionManager, entity);
				// Commits only a transaction this call started. When the caller owns the
				// transaction, the write stays pending until the caller commits or rolls back.
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// On failure the open transaction is rolled back even when it belongs to the
				// caller. Any earlier work in that outer transaction is lost too.
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				// When the policy swallows the exception, the method returns false, so false can
				// mean either "not inserted" or "failed and handled".
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Inserts a DocumentInfo object.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{T}"/> object with items to insert.</param>
		/// <remarks>After insertion, the DataSource will be updated with the Primary Key.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentInfo> Insert(TList<DocumentInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation covers every item before any insert. The exception carries the combined
			// errors of the invalid items.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// All items are inserted in one transaction. If the batch fails part way, the
				// rollback removes the rows already inserted in this call.
				dataProvider.DocumentInfoProvider.Insert(transactionManager, entityCollection);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// The input collection is returned as is. Its items hold the keys assigned by the
			// provider on success.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods
				
		/// <summary>
		/// 	Updates an existing row in the datasource.
		/// </summary>
		/// <param name="entity">POCO (Plain old CLR object) <see cref="DocumentInfo"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentInfo entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// False from the provider is returned as is, for example when no row is matched.
				retVal = dataProvider.DocumentInfoProvider.Update(transactionManager, entity);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
				
				
			}
			catch(Exception exc)
			{
				 if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// 	Updates an existing list in the datasource.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{T}"/> object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentInfo> Update(TList<DocumentInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// One invalid item blocks the whole batch update, and nothing is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentInfoProvider.Update(transactionManager, entityCollection);
				// The update is committed only if this call opened the transaction.
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods
	
		/// <summary>
		/// 	Saves a DocumentInfo object.
		/// </summary>
		/// <param name="entity">POCO (Plain old CLR object) <see cref="DocumentInfo"/> object.</param>
		/// <remarks>After the save, the <see cref="DocumentInfo"/> object is updated with data from the data source.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentInfo Save(DocumentInfo entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is passed by reference and updated in place by the provider. The
				// returned object is the same instance.
				dataProvider.DocumentInfoProvider.Save(transactionManager, entity);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Saves a list of DocumentInfo objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{T}"/> object with items to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentInfo> Save(TList<DocumentInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// validate all before attempting to save.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The save of every item shares one transaction. A failure on any item rolls back
				// the earlier items as well.
				dataProvider.DocumentInfoProvider.Save(transactionManager, entityCollection);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// The same collection instance is returned. Items carry whatever state the provider
			// set on them, and after a swallowed failure that state may be partial.
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods
		
		#region Delete By Entity

		/// <summary>
		/// 	Deletes an existing row from the datasource.
		/// </summary>
		/// <param name="entity">POCO (Plain old CLR object) <see cref="DocumentInfo"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentInfo entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation. An entity with invalid field
			// values cannot be deleted through this overload, while delete-by-id has no such
			// check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Returns the provider's result, and false after a swallowed failure.
				retVal = dataProvider.DocumentInfoProvider.Delete(transactionManager, entity);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// 	Deletes an existing list from the datasource.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{T}"/> object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentInfo> Delete(TList<DocumentInfo> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// The whole list must validate before any row is deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// Deletes share one transaction, so a failure on one row restores the rows already
				// deleted in this call.
				dataProvider.DocumentInfoProvider.Delete(transactionManager, entityCollection);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		#endregion
			
		#region Delete By Key

		/// <summary>
		/// 	Deletes an existing row from the datasource.
		/// </summary>
		/// <param name="key">A <see cref="DocumentInfoKey"/> object to delete.</param>
		public bool Delete(DocumentInfoKey key)
		{
			// A null key throws NullReferenceException before the authorization check in the
			// delete-by-id overload.
			return Delete(key.DocumentId);
		}

		/// <summary>
		///		Deletes a row from the DataSource based on the document id.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless overload rather than passing noTranByDefault,
				// so the default comes from ConnectionScope itself.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;	
				retVal = dataProvider.DocumentInfoProvider.Delete(transactionManager, _documentId);
				// Success depends on the provider's return value. A missing id gives whatever the
				// provider reports, and no exception is raised here for it.
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return retVal;
		}
		
		#endregion
		#endregion
		
		#region Custom Methods 
		
		#region GetByNodeIdFromDocumentGroupNodeDocumentRecord

		/// <summary>
		///		Retrieves the documents recorded for the given node.
		/// </summary>
		/// <param name="_nodeId"> </param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(System.Int32  _nodeId)
		{
			SecurityContext.IsAuthorized("GetByNodeIdFromDocumentGroupNodeDocumentRecord");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Documents are matched through the node record link. The result can be empty, or
				// null after a swallowed failure.
				entityList =  dataProvider.DocumentInfoProvider.GetByNodeIdFromDocumentGroupNodeDocumentRecord(tm, _nodeId);
				}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByNodeIdFromDocumentGroupNodeDocumentRecord - With Paging

		/// <summary>
		///		Retrieves the documents recorded for the given node.
		///		Pass paging options for server-side paging
		/// </summary>
		/// <param name="_nodeId"> </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByNodeIdFromDocumentGroupNodeDocumentRecord(System.Int32  _nodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeIdFromDocumentGroupNodeDocumentRecord");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Server-side paging is used, and totalCount reports the full match count from the
				// provider.
				entityList = dataProvider.DocumentInfoProvider.GetByNodeIdFromDocumentGroupNodeDocumentRecord(tm, _nodeId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
	
		#region GetByPropertyValueIdFromDocumentPropertyRecord

		/// <summary>
		///		Retrieves the documents recorded for the given property value.
		/// </summary>
		/// <param name="_propertyValueId"> </param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(System.Int32  _propertyValueId)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueIdFromDocumentPropertyRecord");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Documents are matched through the property record link for this value.
				entityList =  dataProvider.DocumentInfoProvider.GetByPropertyValueIdFromDocumentPropertyRecord(tm, _propertyValueId);
				}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByPropertyValueIdFromDocumentPropertyRecord - With Paging

		/// <summary>
		///		Retrieves the documents recorded for the given property value.
		///		Pass paging options for server-side paging
		/// </summary>
		/// <param name="_propertyValueId"> </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByPropertyValueIdFromDocumentPropertyRecord(System.Int32  _propertyValueId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPropertyValueIdFromDocumentPropertyRecord");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				entityList = dataProvider.DocumentInfoProvider.GetByPropertyValueIdFromDocumentPropertyRecord(tm, _propertyValueId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
	
		#region GetByUserIdFromUserViewAccessToDocumentInfo

		/// <summary>
		///		Retrieves the documents the given user may view.
		/// </summary>
		/// <param name="_userId"> </param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(System.Int16  _userId)
		{
			SecurityContext.IsAuthorized("GetByUserIdFromUserViewAccessToDocumentInfo");
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Visibility is resolved by the provider from the user's view access, not by the
				// authorization check above, which only gates calling this method.
				entityList =  dataProvider.DocumentInfoProvider.GetByUserIdFromUserViewAccessToDocumentInfo(tm, _userId);
				}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region GetByUserIdFromUserViewAccessToDocumentInfo - With Paging

		/// <summary>
		///		Retrieves the documents the given user may view.
		///		Pass paging options for server-side paging
		/// </summary>
		/// <param name="_userId"> </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		/// <returns>Returns a <see cref="TList{T}"/> of <see cref="DocumentInfo"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> GetByUserIdFromUserViewAccessToDocumentInfo(System.Int16  _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdFromUserViewAccessToDocumentInfo");
			totalCount = -1;
			TList<DocumentInfo> entityList = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// Paging is applied to the user's visible documents, and the total is reported
				// through totalCount.
				entityList = dataProvider.DocumentInfoProvider.GetByUserIdFromUserViewAccessToDocumentInfo(tm, _userId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if ( (tm != null) && tm.IsOpen) tm.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
	
		#endregion
		#region DeepLoad Methods

		/// <summary>
		///		Gets rows from the datasource based on the active flag and deep loads them.
		/// </summary>
		/// <param name="_documentActive"></param>
		/// <param name="deep">A boolean value. Set to <c>true</c> to load the child properties to the given depth specified in the implementing class, <c>false</c> to only load the current object.</param>
		/// <param name="deepLoadType">Type is <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">
		///		<see cref="System.Type"/> Array: Optional array of the types of child properties you wish to deep load. Only child properties of the given types will be loaded.
		///	</param>
		/// <returns>A typed collection of <c>DocumentInfo</c> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentInfo> DeepLoadByDocumentActive(System.Boolean _documentActive, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentActive");
			bool transactionIsLocal = !ConnectionScope.Current.HasTransaction;
			// GetByDocumentActive runs its own authorization check, so the caller needs rights for
			// both names. The read and the deep load run as two separate scoped calls.
			TList<DocumentInfo> entityList = GetByDocumentActive(_documentActive);
			// A null list (no rows, or a swallowed failure) skips the deep load instead of passing
			// null on.
			if ( entityList != null)
				DeepLoad(entityList, deep, deepLoadType, childTypes);
			return entityList;
		}

			
		/// <summary>
		///		Gets a row based on the document id and the active flag and deep loads it.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentActive"></param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		/// <param name="deepLoadType">Specifies the <see cref="DeepLoadType"/> used for the deep loading.</param>
		/// <param name="childTypes">The <see cref="System.Type"/>s of child properties to load.</param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo DeepLoadByDocumentIdDocumentActive(System.Int32 _documentId, System.Boolean _documentActive, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentIdDocumentActive");
			bool transactionIsLocal = !ConnectionScope.Current.HasTransaction;
			// Both this method's permission and the plain lookup's permission are checked.
			DocumentInfo entity = GetByDocumentIdDocumentActive(_documentId, _documentActive);
			// A missing row yields null, and the deep load is skipped.
			if ( entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

			
		/// <summary>
		///		Gets a row based on the document id and deep loads it.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		/// <param name="deepLoadType">Specifies the <see cref="DeepLoadType"/> used for the deep loading.</param>
		/// <param name="childTypes">The <see cref="System.Type"/>s of child properties to load.</param>
		/// <returns>Returns an instance of the <see cref="DocumentInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfo DeepLoadByDocumentId(System.Int32 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");
			bool transactionIsLocal = !ConnectionScope.Current.HasTransaction;
			// A missing document returns null without attempting to load children.
			DocumentInfo entity = GetByDocumentId(_documentId);
			if ( entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

			
		/// <summary>
		///		Deep loads the given entity without going deeper than one level.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentInfo"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfo entity)
		{
			// Passing false for deep with IncludeChildren and no type filter loads only the
			// immediate children.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		///  Deep load.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentInfo"/> object to load.</param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfo entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		///		Deep loads the child properties of a <c>DocumentInfo</c>.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentInfo"/> object to load.</param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">The <see cref="System.Type"/>s of child properties to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfo entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The provider fills the child properties of the given instance in place. The
				// method returns nothing, so a swallowed failure leaves the entity partly or not
				// at all loaded, without any signal.
				dataProvider.DocumentInfoProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		/// <summary>
		///  Deep load.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DocumentInfo}"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentInfo> entityCollection)
		{
			// The one-level default is the same as for the single-entity overload.
			DeepLoad(entityCollection, false,  DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep load.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DocumentInfo}"/> object to load.</param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentInfo> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		///  Deep load.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DocumentInfo}"/> object to load.</param>
		/// <param name="deep">Will load children if set to <c>true</c>.</param>
		/// <param name="deepLoadType">Type <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">The <see cref="System.Type"/>s of child properties to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentInfo> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;	
				// The collection's items are populated in place under one transaction scope.
				dataProvider.DocumentInfoProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();	
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		///	Deep Save <see cref="DocumentInfo"/> All immediate children using the <see cref="DeepSaveType.IncludeChildren"/> option.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentInfo"/> instance.</param>
		/// <returns>Returns true if succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentInfo entity)
		{
			// IncludeChildren with an empty type filter saves all immediate children along with
			// the parent.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}				

		/// <summary>
		///	Deep Save <see cref="DocumentInfo"/> using the <see cref="DeepSaveType"/> option.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentInfo"/> instance to deep save.</param>
		/// <param name="deepSaveType">Specifies the <see cref="DeepSaveType"/> save behavior.</param>
		/// <returns>Returns true if succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentInfo entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike the other write methods, no error text is passed to the exception, so the
			// entity's Error string is not carried in it.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				// Like delete-by-id, this uses the parameterless ValidateOrCreateTransaction, so
				// parent and children are written under the scope's default transaction setting.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				retVal = dataProvider.DocumentInfoProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// Parent and children commit together only when this call owns the transaction.
				// Under a caller's transaction the whole deep save stays pending.
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		/// <summary>
		///	Deep Saves a <see cref="TList{T}"/> where T is an <see cref="DocumentInfo"/> All immediate children using the <see cref="DeepSaveType.IncludeChildren"/> option.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DocumentInfo}"/> instance to deep save.</param>
		/// <returns>Returns true if succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentInfo> entityCollection)
		{
			// This uses the same default as the single-entity deep save.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Saves a <see cref="TList{T}"/> where T is an <see cref="DocumentInfo"/> using the <see cref="DeepSaveType"/> option.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DocumentInfo}"/> collection instance to deep save.</param>
		/// <param name="deepSaveType">Specifies the <see cref="DeepSaveType"/> save behavior.</param>
		/// <returns>Returns true if succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentInfo> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The whole collection must be valid before anything is written. One invalid item
			// stops the deep save of all items.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false;
			bool transactionIsLocal = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionIsLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				retVal = dataProvider.DocumentInfoProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (transactionIsLocal && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		#endregion

		#region Fields

		/// <summary>
		/// This is static, so authorization state is shared across all DocumentInfoServiceBase
		/// instances.
		/// </summary>
		private static SecurityContext<DocumentInfo> securityContext = new SecurityContext<DocumentInfo>();
		/// <summary>
		/// The name must match an exception handling policy configured for Enterprise Library.
		/// HandleException resolves it by this string at run time.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// When false, reads and writes that pass this value ask the scope to create a transaction
		/// if none exists.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#endregion
	} // End Class
	
} // End Namespace
