#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Collections;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides a base class implementation for <see cref="DocumentGroupNodeDocumentRecordService"/>
	/// </summary>
    /// <remarks>
    /// If you want to Customize your BLL methods, you can overwrite the methods in the top-level DocumentGroupNodeDocumentRecordService class where this class is only auto-generated.
    /// </remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class DocumentGroupNodeDocumentRecordServiceBase : ServiceBase<DocumentGroupNodeDocumentRecord, DocumentGroupNodeDocumentRecordKey>
	{        
        /// <summary>
        /// One security context is shared by every instance and thread of this service, because the
        /// field is static.
        /// </summary>
        static SecurityContext<DocumentGroupNodeDocumentRecord> securityContext = new SecurityContext<DocumentGroupNodeDocumentRecord>();
		/// <summary>
		/// This names the exception-handling policy that every catch block in this class hands its
		/// exceptions to.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// The value false is passed to ValidateOrCreateTransaction, so the calls that pass it run
		/// inside a transaction by default.
		/// </summary>
		private static readonly bool noTranByDefault = false;


		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeDocumentRecordServiceBase"/> class.
		/// </summary>
		public DocumentGroupNodeDocumentRecordServiceBase()
		{		    
		}

		#endregion Constructor	
		
		#region Factory Methods
		
		/// <summary>
		/// A Factory method that creates a new <see cref="DocumentGroupNodeDocumentRecord"/> instance setting its PKs properties to the values given.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>An instance of Org.DalvoTix.BL.DocumentGroupNodeDocumentRecord.</returns>
		public static DocumentGroupNodeDocumentRecord CreateDocumentGroupNodeDocumentRecord(System.Int32 _nodeId, System.Int32 _documentId)
		{
			// Only the two key columns are set here. Any other columns stay at their defaults, so
			// the entity may still fail IsValid before an insert.
			DocumentGroupNodeDocumentRecord entity = new DocumentGroupNodeDocumentRecord();
			entity.NodeId = _nodeId;
			entity.DocumentId = _documentId;
			return entity;
		}
		
		#endregion Factory Methods
		
		#region Properties
		
		/// <summary>
		/// Gets or Sets the <see cref="SecurityContext"/> for the service class.
		/// </summary>
		public new static SecurityContext<DocumentGroupNodeDocumentRecord> SecurityContext
		{
			get
			{
				// Every instance shares this static context. The new modifier hides the base
				// member, so a call through a ServiceBase reference reaches the base member
				// instead.
				return securityContext;
			}
		}

		#endregion Properties

			
		#region GetByNodeId

		/// <summary>
		/// 	Gets an <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class
		///		filtered by the NodeId column.
		/// </summary>
		/// <remarks>
		///		Selects a single record from the <c>DocumentGroupNodeDocumentRecord</c> table that matches
		/// 	the specified criteria using a <see cref="Org.DalvoTix.BL.Data.SqlClient.DocumentGroupNodeDocumentRecordProviderBaseCore"/> object.
		/// </remarks>
		/// <param name="_nodeId"></param>
		/// <returns>An <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> GetByNodeId(System.Int32 _nodeId)
		{
			// The authorization check runs before any transaction or provider is touched. A denied
			// caller therefore never reaches the database, and no rollback is needed.
			SecurityContext.IsAuthorized("GetByNodeId");
			
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				// Read paths open or join a transaction but never commit it. Whatever was opened
				// here stays with the connection scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// The provider result is wrapped in a new TList, so the caller gets its own list
				// instance.
				entityList = new TList<DocumentGroupNodeDocumentRecord>(tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByNodeId(transactionManager, _nodeId));
			}
			catch (Exception ex)
			{
				// The transaction is rolled back before the policy runs, so a handler that logs or
				// swallows the error never leaves an open transaction behind. This also rolls back
				// a transaction the caller opened, which ends the caller's unit of work as well.
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				// The exception is rethrown only when the policy asks for it. Otherwise it is
				// swallowed and the method returns whatever entityList held at that point, usually
				// null, so callers must allow for a null result.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Gets an <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class
		///		filtered by the NodeId column, using paging.
		/// </summary>
		/// <remarks>
		///		Selects a single record from the <c>DocumentGroupNodeDocumentRecord</c> table that matches
		/// 	the specified criteria.
		/// </remarks>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Out. Number of total rows.</param>
		/// <returns>An <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> GetByNodeId(System.Int32 _nodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeId");
			
			// The count is preset to -1 so that it stays -1 when the provider throws and the
			// policy swallows the error. That lets callers tell a failure apart from an empty
			// result, where the count is 0.
			totalCount = -1;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// totalCount is filled by the provider and counts every matching row, not just
				// this page.
				entityList = new TList<DocumentGroupNodeDocumentRecord>(tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByNodeId(transactionManager, _nodeId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if ((transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}

		#endregion
		
		#region GetByDocumentId

		/// <summary>
		/// 	Gets an <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class
		///		filtered by the DocumentId column.
		/// </summary>
		/// <remarks>
		///		Selects a single record from the <c>DocumentGroupNodeDocumentRecord</c> table that matches
		/// 	the specified criteria using a <see cref="Org.DalvoTix.BL.Data.SqlClient.DocumentGroupNodeDocumentRecordProviderBaseCore"/> object.
		/// </remarks>
		/// <param name="_documentId"></param>
		/// <returns>An <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// This is the same pattern as GetByNodeId, keyed on the document column.
				entityList = new TList<DocumentGroupNodeDocumentRecord>(tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByDocumentId(transactionManager, _documentId));
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Gets an <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class
		///		filtered by the DocumentId column, using paging.
		/// </summary>
		/// <remarks>
		///		Selects a single record from the <c>DocumentGroupNodeDocumentRecord</c> table that matches
		/// 	the specified criteria.
		/// </remarks>
		/// <param name="_documentId"></param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Out. Number of total rows.</param>
		/// <returns>An <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			totalCount = -1;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// totalCount counts every matching row, not just this page.
				entityList = new TList<DocumentGroupNodeDocumentRecord>(tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a <see cref="DocumentGroupNodeDocumentRecord"/> class using a <see cref="DocumentGroupNodeDocumentRecordKey"/>.
		/// </summary>
		/// <param name="key">A <see cref="DocumentGroupNodeDocumentRecordKey"/> to get a <see cref="DocumentGroupNodeDocumentRecord"/> for.</param>
		/// <returns>An instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentGroupNodeDocumentRecord Get(DocumentGroupNodeDocumentRecordKey key)
		{
			// Lookup by key goes through GetByNodeIdDocumentId, so the authorization check is
			// recorded under that name and not under "Get".
			return GetByNodeIdDocumentId(key.NodeId, key.DocumentId);
		}
				
		/// <summary>
		/// 	Gets a <see cref="DocumentGroupNodeDocumentRecord"/> class using the supplied parameters.
		/// </summary>
		/// <remarks>
		/// 	Gets an instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class using
		///		a unique combination of indexed parameters using a <see cref="Org.DalvoTix.BL.Data.SqlClient.DocumentGroupNodeDocumentRecordProviderBaseCore"/> object.
		/// </remarks>
		/// <returns>An instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByNodeIdDocumentId");
			
			DocumentGroupNodeDocumentRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// This returns null when no row matches. Nothing is thrown for a missing row.
				entity = tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByNodeIdDocumentId(transactionManager, _nodeId, _documentId);	
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entity;
		}

		
		/// <summary>
		/// 	Gets a <see cref="DocumentGroupNodeDocumentRecord"/> class using the supplied parameters, using paging.
		/// </summary>
		/// <remarks>
		/// 	Gets an instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class using
		///		a unique combination of indexed parameters.
		/// </remarks>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Out. Number of total rows.</param>
		/// <returns>An instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeDocumentRecord GetByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeIdDocumentId");
			
			totalCount = -1;
			DocumentGroupNodeDocumentRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// The paging arguments are passed through even though a unique key matches at most
				// one row.
				entity = tempProvider.DocumentGroupNodeDocumentRecordProvider.GetByNodeIdDocumentId(transactionManager, _nodeId, _documentId, start, pageLength, out totalCount);	
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entity;
		}
		
		#endregion Get By Index Functions
		
		#region GetAll
		
		/// <summary>
		/// 	Gets All <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public override TList<DocumentGroupNodeDocumentRecord> GetAll()
		{			
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// The provider's list is returned as it is, without being wrapped in a new TList.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.GetAll(transactionManager);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Gets All <see cref="DocumentGroupNodeDocumentRecord"/> objects using paging.
		/// </summary>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Out. Number of total rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeDocumentRecord> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// totalCount reflects the whole table, not just the rows in this page.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}

		
		/// <summary>
		/// 	Gets a page of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <remarks>
		///		Gets all <see cref="DocumentGroupNodeDocumentRecord"/> objects using paging.
		/// 	<para>To get the total amount of rows that match the given criteria, use <see cref="GetTotalItems()"/>.</para>
		/// </remarks>
		/// <param name="totalCount">Out. Number of total rows in data source.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeDocumentRecord> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row in one page, so
			// totalCount equals the number of rows returned.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <remarks>
		///		Gets all <see cref="DocumentGroupNodeDocumentRecord"/> objects using paging.
		/// 	<para>To get the total amount of rows that match the given criteria, use <see cref="GetTotalItems()"/>.</para>
		/// </remarks>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="totalCount">Out. Number of total rows in data source.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeDocumentRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <remarks>
		///		Gets all <see cref="DocumentGroupNodeDocumentRecord"/> objects using paging.
		/// 	<para>To get the total amount of rows that match the given criteria, use <see cref="GetTotalItems()"/>.</para>
		/// </remarks>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read.</param>
		/// <param name="whereClause">The <see cref="SqlWhereBuilder">SQL WHERE Clause</see> including the WHERE keyword.</param>
		/// <param name="orderBy">The ORDER BY clause including the ORDER BY keyword.</param>
		/// <param name="totalCount">Out. Number of total rows in data source.</param>
		/// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public override TList<DocumentGroupNodeDocumentRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// The whereClause and orderBy strings are handed to the provider unchanged. Null for
			// both means no filter and no ordering.
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		/// 	Gets the total number of <see cref="DocumentGroupNodeDocumentRecord"/> objects which match the give criteria.
		/// </summary>
		/// <remarks>
		///		Executes a COUNT on the table while applying the WHERE clause.
		/// </remarks>
		/// <returns>Total number of <see cref="DocumentGroupNodeDocumentRecord"/> rows which match the given criteria</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches every matching row only to read the count, so its cost grows with the
			// table size. The rows that come back are discarded.
			this.GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find By Functions
		


        /// <summary>
        /// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified <c>WHERE</c> clause.
        /// </summary>
        /// <param name="whereClause">The <c>WHERE</c> clause.</param>
        /// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
        public virtual TList<DocumentGroupNodeDocumentRecord> Find(string whereClause)
        { 
			SecurityContext.IsAuthorized("Find");
			
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// whereClause goes to the provider unchanged.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.Find(transactionManager, whereClause);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
        }
        
        
        /// <summary>
        /// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified <c>WHERE</c> clause.
        /// </summary>
        /// <param name="start">Row number, at which to start reading.</param>
        /// <param name="pageLength">Number of rows to read.</param>
        /// <param name="whereClause">The <c>WHERE</c> clause.</param>
        /// <param name="totalCount">Out. Number of total rows in data source.</param>
        /// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
        public override TList<DocumentGroupNodeDocumentRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
        { 
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// totalCount counts every match for whereClause, not just this page.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
        }

		/// <summary>
		/// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified <c>IFilterParameterCollection</c>.
		/// </summary>
		public virtual TList<DocumentGroupNodeDocumentRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, since a bare null would be ambiguous
			// between the string and ISortColumnCollection overloads.
			return this.Find(parameters, (string)null);
		}
        
		/// <summary>
		/// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified <c>IFilterParameterCollection</c>.
		/// </summary>
		public virtual TList<DocumentGroupNodeDocumentRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// This throws a NullReferenceException when sortColumns is null. Use the string
			// overload with null to get no ordering.
			return this.Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified <c>IFilterParameterCollection</c>.
		/// </summary>
		public virtual TList<DocumentGroupNodeDocumentRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{	
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// A null orderBy means no ORDER BY is applied.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}
		
		
		
        /// <summary>
        /// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified parameters and sort columns.
        /// </summary>
        /// <param name="start">Row number, at which to start reading.</param>
        /// <param name="pageLength">Number of rows to read.</param>
        /// <returns>A <see cref="TList&lt;DocumentGroupNodeDocumentRecord&gt;"/> class.</returns>
		public virtual TList<DocumentGroupNodeDocumentRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
        { 
			// The sortColumns argument is turned into a string before the call, so it must not be
			// null.
			return this.Find(parameters, sortColumns.ToString(), start, pageLength, out count);
        }
		
        /// <summary>
        /// 	Finds <see cref="DocumentGroupNodeDocumentRecord"/> objects using the specified parameters.
        /// </summary>
        /// <param name="start">Row number, at which to start reading.</param>
        /// <param name="pageLength">Number of rows to read.</param>
		/// <param name="orderBy">The <c>ORDER BY</c> clause.</param>
        public virtual TList<DocumentGroupNodeDocumentRecord> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        { 
			SecurityContext.IsAuthorized("Find");

			// The out parameter is named count here, not totalCount, but it follows the same
			// -1-on-failure rule.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentGroupNodeDocumentRecord> entityList = null;
			NetTiersProvider tempProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// The provider returns only this page. count holds the total number of matches.
				entityList = tempProvider.DocumentGroupNodeDocumentRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityList;
        }
		
		

		#endregion
		
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to insert.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentGroupNodeDocumentRecord entity)
		{	
			SecurityContext.IsAuthorized("Insert");

			// Validation runs outside the try block, so EntityNotValidException always reaches the
			// caller. It is never rolled back, and it is never filtered through the exception
			// policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);	
			
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// This is read before ValidateOrCreateTransaction, because after that call the
				// scope always reports a transaction. Reading it afterwards would stop the commit
				// from ever running.
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				retResult = resourceProvider.DocumentGroupNodeDocumentRecordProvider.Insert(transactionManager, entity);
				
				// The commit happens only when this call opened the transaction. If the caller
				// already had one on the connection scope, the caller owns it and must commit it,
				// so nested service calls join one unit of work.
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			// This returns false when the policy swallows an exception, the same value as a
			// provider-reported failure.
			return retResult;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <param name="entities">A list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> Insert(TList<DocumentGroupNodeDocumentRecord> entityCollection)
		{		
			SecurityContext.IsAuthorized("Insert");

			// Validation covers the whole collection. A single invalid item rejects the batch
			// before anything is written, and the exception gathers every item's errors.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));	
			}
			
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored. The caller has only the returned
				// collection to show the outcome.
				resourceProvider.DocumentGroupNodeDocumentRecordProvider.Insert(transactionManager, entityCollection);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			// The same collection instance comes back even when the insert failed and the policy
			// swallowed the exception. Its state alone does not show whether the insert succeeded.
			return entityCollection;
		}
		#endregion Insert Methods
		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to update.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentGroupNodeDocumentRecord entity)
		{	
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);	
				
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// This returns the provider's result, or false when the policy swallows an
				// exception.
				retResult = resourceProvider.DocumentGroupNodeDocumentRecordProvider.Update(transactionManager, entity);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return retResult;		
		}
		
		/// <summary>
		/// 	Updates a list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <param name="entities">A list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> Update(TList<DocumentGroupNodeDocumentRecord> entityCollection)
		{	
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));	
			}
			
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored, and the same collection is returned.
				resourceProvider.DocumentGroupNodeDocumentRecordProvider.Update(transactionManager, entityCollection);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// 	Saves an existing <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to update.</param>
		/// <returns>The saved <see cref="DocumentGroupNodeDocumentRecord"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentGroupNodeDocumentRecord Save(DocumentGroupNodeDocumentRecord entity)
		{	
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)		// Is the entity valid according to Business Rules?
				throw new EntityNotValidException(entity, "Save", entity.Error);	

			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// The provider decides between insert and update, going by the entity's state.
				resourceProvider.DocumentGroupNodeDocumentRecordProvider.Save(transactionManager, entity);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			// The entity passed in is returned as it is, whatever the provider did. Any key or
			// state changes made by the provider show on this same instance.
			return entity;
		}
		
		/// <summary>
		/// 	Saves a list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <param name="entities">A list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> Save(TList<DocumentGroupNodeDocumentRecord> entityCollection)
		{	
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));	
			}
			
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// Each item is saved according to its own state. The whole batch shares one
				// transaction.
				tempProvider.DocumentGroupNodeDocumentRecordProvider.Save(transactionManager, entityCollection);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		#endregion Update Methods
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes an existing <see cref="DocumentGroupNodeDocumentRecord"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentGroupNodeDocumentRecord"/> object to delete.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentGroupNodeDocumentRecord entity)
		{	
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires an entity that passes the business rules, so an invalid
			// entity cannot be deleted through this overload. Delete by key values skips this
			// check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);	
			
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// The row is removed by the entity's key. The result tells whether the provider
				// reports success.
				retResult = resourceProvider.DocumentGroupNodeDocumentRecordProvider.Delete(transactionManager, entity);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return retResult;
		}
		
		/// <summary>
		/// 	Deletes a list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.
		/// </summary>
		/// <param name="entities">A list of <see cref="DocumentGroupNodeDocumentRecord"/> objects.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentGroupNodeDocumentRecord> Delete(TList<DocumentGroupNodeDocumentRecord> entityCollection)
		{	
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));	
			}
			
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tempProvider = ConnectionScope.Current.DataProvider;
				// All deletions share one transaction, so a failure rolls back the whole batch
				// when this call opened it.
				tempProvider.DocumentGroupNodeDocumentRecordProvider.Delete(transactionManager, entityCollection);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>	
		/// 	Deletes a <see cref="DocumentGroupNodeDocumentRecord"/> object from the database using a <see cref="DocumentGroupNodeDocumentRecordKey"/> class.
		/// </summary>
		/// <param name="key">A <see cref="DocumentGroupNodeDocumentRecordKey"/> class with all Properties set.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		public bool Delete(DocumentGroupNodeDocumentRecordKey key)
		{
			// This fails with a NullReferenceException when key is null, before any authorization
			// check runs.
			return Delete(key.NodeId, key.DocumentId);
		}

		/// <summary>
		/// 	Deletes rows from the <c>DocumentGroupNodeDocumentRecord</c> table by its primary key values.
		/// </summary>
		/// <param name="_nodeId"></param>
		/// <param name="_documentId"></param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _nodeId, System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				// This is the parameterless form of ValidateOrCreateTransaction. Whatever the
				// default is, the commit below is still governed by previousTransaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider resourceProvider = ConnectionScope.Current.DataProvider;
				// No entity validation happens on this path. Only the key values are used.
				retResult = resourceProvider.DocumentGroupNodeDocumentRecordProvider.Delete(transactionManager, _nodeId, _documentId);
				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return retResult;
		}
		#endregion Delete Methods

        #region DataSet Methods

			#region DeepLoadByNodeIdDocumentId
			
		/// <summary>
		/// <para>Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// 
		/// <para>This overload uses the <see cref="Int32"/> values.</para>
		/// </remarks>
		/// <param name="deep">
		/// Will cascade deep save all Child Types of the current type.
		/// <para>Examples:</para>
		/// <code>
		/// // Let's say for instance that we have an Invoice object
		/// //   that has a one-to-many relationship to a LineItem type
		/// //   which has a one-to-many relationship to a Product type
		/// //   (Invoice --> LineItem --> Product)
		/// //
		/// // If we were to call DeepSave on the Invoice with deep = false,
		/// //   only the Invoice object with any changes will be persisted.
		/// //
		/// // If deep = true, then the Invoice object, and any LineItem objects
		/// //   that have been changed will be persisted.  If any of those
		/// //   LineItem objects have a Product object that has been changed, 
		/// //   it will also be persisted.
		/// </code>
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/>
		/// </param>
		/// <param name="childTypes">
		/// The Type collection of Type objects to include in the DeepLoad
		/// </param>
		/// <returns>A <see cref="DocumentGroupNodeDocumentRecord"/> object with the appropriate properties filled.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentGroupNodeDocumentRecord DeepLoadByNodeIdDocumentId(System.Int32 _nodeId, System.Int32 _documentId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByNodeIdDocumentId");
			
			// The authorization check covers only this name. GetByNodeIdDocumentId and DeepLoad
			// each run their own checks, so a caller needs all three permissions.
			bool previousTransaction = ConnectionScope.Current.HasTransaction;
			// Each step opens or joins its own transaction scope, so the fetch and the deep load
			// are not wrapped as one step here.
			DocumentGroupNodeDocumentRecord entity = GetByNodeIdDocumentId(_nodeId, _documentId);
			// When no row matches the two keys, the deep load is skipped and null is returned, not
			// an empty entity.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);
				
			return entity;
		}
		
		#endregion

		#region DeepLoad		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>
		/// This method wont save any changes you made to the IEntity upon deep saving.
		/// To do so, please consider using other supported methods in this class.
		/// </remarks>
		/// <param name="entity">The target of the deep load.</param>
		/// <exception cref="ArgumentNullException">entity is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupNodeDocumentRecord entity)
		{
			// The shallow default loads only direct child entity types, without recursing.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		/// <remarks>
		/// This method wont save any changes you made to the IEntity upon deep saving.
		/// To do so, please consider using other supported methods in this class.
		/// </remarks>
		/// <param name="entity">The target of the deep load.</param>
		/// <param name="deep">Get all nested child objects.</param>
		/// <exception cref="ArgumentNullException">entity is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupNodeDocumentRecord entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}

		/// <summary>
		/// <para>Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// 
		/// <para>This overload uses the <see cref="Int32"/> values.</para>
		/// </remarks>
		/// <param name="deep">
		/// Will cascade deep save all Child Types of the current type.
		/// <para>Examples:</para>
		/// <code>
		/// // Let's say for instance that we have an Invoice object
		/// //   that has a one-to-many relationship to a LineItem type
		/// //   which has a one-to-many relationship to a Product type
		/// //   (Invoice --> LineItem --> Product)
		/// //
		/// // If we were to call DeepSave on the Invoice with deep = false,
		/// //   only the Invoice object with any changes will be persisted.
		/// //
		/// // If deep = true, then the Invoice object, and any LineItem objects
		/// //   that have been changed will be persisted.  If any of those
		/// //   LineItem objects have a Product object that has been changed, 
		/// //   it will also be persisted.
		/// </code>
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/>
		/// </param>
		/// <param name="childTypes">
		/// The Type collection of Type objects to include in the DeepLoad
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentGroupNodeDocumentRecord entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// This does not return a value. When the policy swallows an error, the entity
				// stays partly loaded or not loaded at all.
				provider.DocumentGroupNodeDocumentRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch ( Exception ex )
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}
		
		#endregion

	
		#region DeepLoad by Collection

        /// <summary>
        /// Deep Loads the <see cref="IEntity"/> collection using property
        /// collections only N Levels Deep.
        /// <para>Deep Loads each <c>IEntity</c> in the <c>IList</c> to the specified levels deep 
        /// using batch fetching.</para>
        /// </summary>
        /// <remarks>
        /// This method wont save any changes you made to the IEntity upon deep saving.
        /// To do so, please consider using other supported methods in this class.
        /// </remarks>
        /// <param name="entityCollection">The target of the deep load.</param>
        /// <exception cref="ArgumentNullException">entityCollection is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentGroupNodeDocumentRecord> entityCollection)
		{
			// The same shallow default applies to every item in the collection.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
        /// <summary>
        /// Deep Loads the <see cref="IEntity"/> collection using property
        /// collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
        /// <para>Deep Loads each <c>IEntity</c> in the <c>IList</c> to the specified levels deep 
        /// using batch fetching.</para>
        /// </summary>
        /// <remarks>
        /// This method wont save any changes you made to the IEntity upon deep saving.
        /// To do so, please consider using other supported methods in this class.
        /// </remarks>
        /// <param name="entityCollection">The <c>IList</c> to deep load.</param>
        /// <param name="deep">Get all nested child objects.</param>
        /// <exception cref="ArgumentNullException">entityCollection is null.</exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentGroupNodeDocumentRecord> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}
		/// <summary>
		///  Deep Loads the <see cref="IEntity"/> collection using property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// <para>Deep Loads each <c>IEntity</c> in the <c>IList</c> to the specified levels deep 
		/// using batch fetching.</para>
		/// </summary>
		/// <param name="entityCollection">The target of the deep load</param>
		/// <param name="deep">
		/// Will cascade deep save all Child Types of the current type.
		/// <para>Examples:</para>
		/// <code>
		/// // Let's say for instance that we have an Invoice object
		/// //   that has a one-to-many relationship to a LineItem type
		/// //   which has a one-to-many relationship to a Product type
		/// //   (Invoice --> LineItem --> Product)
		/// //
		/// // If we were to call DeepSave on the Invoice with deep = false,
		/// //   only the Invoice object with any changes will be persisted.
		/// //
		/// // If deep = true, then the Invoice object, and any LineItem objects
		/// //   that have been changed will be persisted.  If any of those
		/// //   LineItem objects have a Product object that has been changed, 
		/// //   it will also be persisted.
		/// </code>
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/>
		/// </param>
		/// <param name="childTypes">
		/// The Type collection of Type objects to include in the DeepLoad
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentGroupNodeDocumentRecord> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;

				// The whole collection is deep loaded in one provider call, inside the same
				// transaction scope.
				provider.DocumentGroupNodeDocumentRecordProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch ( Exception ex )
			{
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}
		
		#endregion

		#region DeepSave

		/// <summary>
		/// <para>Deep Saves the <see cref="IEntity"/> object using the <see cref="SqlClientTransaction"/> object
		/// and children only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// </remarks>
		/// <param name="entity">The target of the deep Save.</param>
		/// <returns>A <see cref="Boolean"/> indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentGroupNodeDocumentRecord entity)   
		{
			// The default saves children as well, because it uses IncludeChildren.
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// <para>Deep Saves the <see cref="IEntity"/> object using the <see cref="SqlClientTransaction"/> object
		/// and children only N Levels Deep based on the <see cref="DeepSaveType"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// 
		/// <para>This overload uses the <see cref="Int32"/> values.</para>
		/// </remarks>
		/// <param name="entity">The target of the deep Save.</param>
		/// <param name="childTypes">
		/// The Type collection of Type objects to include in the DeepLoad
		/// </param>
		/// <returns>A <see cref="Boolean"/> indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentGroupNodeDocumentRecord entity, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)    
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			
			{
				// Unlike Save and Insert, this exception is raised without the entity's Error
				// text.
				throw new EntityNotValidException(entity, "DeepSave");	
			}
			
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				// This is the parameterless form, as in Delete by key values. Commit and rollback
				// follow the same previousTransaction rule as the other writes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				tempProvider = ConnectionScope.Current.DataProvider;
                // The result comes from the provider. It becomes false when the policy swallows an
                // exception.
                retResult = tempProvider.DocumentGroupNodeDocumentRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return retResult;
		}
		#endregion

		#region DeepSave by Collection

		/// <summary>
		/// <para>Deep Saves the <see cref="IEntity"/> collection using the <see cref="SqlClientTransaction"/> object and  
		/// children only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// </remarks>
		/// <param name="entityCollection">The target of the deep Save.</param>
		/// <returns>A <see cref="Boolean"/> indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentGroupNodeDocumentRecord> entityCollection)   
		{
			// This is the collection form of the IncludeChildren default.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// <para>Deep Saves the <see cref="IEntity"/> collection using the <see cref="SqlClientTransaction"/> object and children  
		/// only N Levels Deep based on the <see cref="DeepSaveType"/>.</para>
		/// </summary>
		/// <remarks>
		/// <see cref="DeepLoad"/> method will take care of setting the fetch plan, 
		/// based on the depth provided. 
		/// 
		/// <para>This overload uses the <see cref="Int32"/> values.</para>
		/// </remarks>
		/// <param name="entityCollection">The target of the deep Save.</param>
		/// <param name="childTypes">
		/// The Type collection of Type objects to include in the DeepLoad
		/// </param>
		/// <returns>A <see cref="Boolean"/> indicating if the operation succeeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentGroupNodeDocumentRecord> entityCollection, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)    
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			
			{
				// Validation covers the whole collection, so one invalid item blocks the deep save
				// of all of them.
				throw new EntityNotValidException(entityCollection, "DeepSave");	
			}
			
			bool retResult = false;
			bool previousTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider tempProvider = null;
			try
			{
				previousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				tempProvider = ConnectionScope.Current.DataProvider;
                // The whole collection is deep saved in one provider call, with one result for the
                // batch.
                retResult = tempProvider.DocumentGroupNodeDocumentRecordProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				// As with single saves, only the call that opened the transaction commits it.
				// Otherwise the deep save joins the caller's work.
				if (!previousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{	
				if ( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return retResult;
		}
		#endregion
        
        #endregion DataSet Methods

	} // End Class
	
} // End Namespace
