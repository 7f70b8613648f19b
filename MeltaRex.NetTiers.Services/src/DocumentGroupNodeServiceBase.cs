#region UsingDirectives

using System;
using System.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

using System.ComponentModel;


#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// The service encapsulate all external (to dal) logic for the DocumentGroupNodeService object.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentGroupNodeServiceBase : ServiceBase<DocumentGroupNode, DocumentGroupNodeKey>
	{
		#region Factories
		/// <summary>
		/// Creates a new <see cref="DocumentGroupNode"/> instance.
		/// </summary>
		/// <returns><see cref="DocumentGroupNode"/></returns>
		public static DocumentGroupNode CreateDocumentGroupNode(string _nodeSystemName, string _nodeDisplayName, byte _treeId, System.Nullable< int> _parentNodeId, int _nodeLevel, int _nodeOrder, short _userIdCreator, bool _nodeActive, bool _nodeStatic)
        {
			// Sets only the listed columns; NodeId is not set, so it keeps its default and Save
			// would treat the new entity as an insert.
			DocumentGroupNode newEntity = new DocumentGroupNode();
			newEntity.NodeSystemName = _nodeSystemName;
			newEntity.NodeDisplayName = _nodeDisplayName;
			newEntity.TreeId = _treeId;
			newEntity.ParentNodeId = _parentNodeId;
			newEntity.NodeLevel = _nodeLevel;
			newEntity.NodeOrder = _nodeOrder;
			newEntity.UserIdCreator = _userIdCreator;
			newEntity.NodeActive = _nodeActive;
			newEntity.NodeStatic = _nodeStatic;
			return newEntity;
        }
        #endregion Factories

        #region security context
        /// <summary>
        /// One static context is shared by every instance and thread of this service; authorization
        /// rules set on it apply to all callers.
        /// </summary>
        private static SecurityContext<DocumentGroupNode> securityContext = new SecurityContext<DocumentGroupNode>();

 		/// <summary>
		/// Security context for service.
		/// </summary>
		public static SecurityContext<DocumentGroupNode> SecurityContext
		{
			// Returns the shared static instance, so changes made through this property affect
			// every caller.
			get { return DocumentGroupNodeServiceBase.securityContext; }
		}
		#endregion security context

		/// <summary>
		/// The name of the exception policy that DomainUtil.HandleException looks up in the
		/// Enterprise Library Exception Handling configuration; each catch block in this class uses
		/// it.
		/// </summary>
		private readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
        /// <summary>
        /// Passed to ValidateOrCreateTransaction by most methods in this class.
        /// </summary>
        private readonly bool noTranByDefault = false;
        
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeServiceBase"/> class.
		/// </summary>
        public DocumentGroupNodeServiceBase()
		{
		}
		#endregion Constructor
		
		#region Get Methods

		///<summary>
		/// Gets rows from the DataSource based on the TreeId index.
		///</summary>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByTreeId(byte _treeId)
		{
			// IsAuthorized runs before any data access; each method passes its own rule name, so
			// the configured rules must use these exact strings, such as "GetByTreeId".
			SecurityContext.IsAuthorized("GetByTreeId");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				// The transaction returned here is only rolled back on failure and never
				// committed, so a read that opens its own transaction leaves the commit or close
				// to ConnectionScope; a read inside an outer scope shares that outer transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider result is wrapped in a new TList here; the paged overload below
				// does the same.
				_data = new MeltaRex.NetTiers.Entities.TList<DocumentGroupNode>(dataProvider.DocumentGroupNodeProvider.GetByTreeId(tm, _treeId));
			}
			catch (System.Exception ex)
			{
				// Rollback runs before the exception policy so that, whether the policy rethrows
				// or swallows the exception, no half-open transaction is left on the scope. If the
				// exception is swallowed, the method falls through and returns null.
				if (tm != null && tm.IsOpen) tm.Rollback();
                // HandleException applies the "ServiceLayerExceptionPolicy" configuration; only
                // when it returns true is the original exception rethrown with its stack trace
                // intact. Otherwise the caller gets the default value and must treat null as a
                // possible failure, not only as "no rows".
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		///<summary>
		/// Gets rows from the DataSource based on the TreeId index.
		///</summary>
		/// <param name="_treeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByTreeId(byte _treeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTreeId");

			// totalCount is set to -1 before the try, so if the provider throws and the policy
			// swallows the exception, the caller sees -1 rather than a stale or zero count.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = new MeltaRex.NetTiers.Entities.TList<DocumentGroupNode>(dataProvider.DocumentGroupNodeProvider.GetByTreeId(tm, _treeId, start, pageLength, out totalCount));
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 


		///<summary>
		/// Gets rows from the DataSource based on the UserIdCreator index.
		///</summary>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByUserIdCreator(short _userIdCreator)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = new MeltaRex.NetTiers.Entities.TList<DocumentGroupNode>(dataProvider.DocumentGroupNodeProvider.GetByUserIdCreator(tm, _userIdCreator));
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		///<summary>
		/// Gets rows from the DataSource based on the UserIdCreator index.
		///</summary>
		/// <param name="_userIdCreator"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByUserIdCreator(short _userIdCreator, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserIdCreator");

			// -1 marks a failed query when the exception is swallowed; a successful call
			// overwrites it through the provider's out parameter.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = new MeltaRex.NetTiers.Entities.TList<DocumentGroupNode>(dataProvider.DocumentGroupNodeProvider.GetByUserIdCreator(tm, _userIdCreator, start, pageLength, out totalCount));
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 


		///<summary>
		/// Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="key"><see cref="DocumentGroupNodeKey"/> instance key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentGroupNode Get(DocumentGroupNodeKey key)
		{
 			// Primary key lookup goes through GetByNodeId, so authorization is checked under
 			// "GetByNodeId", not a separate "Get" rule.
 			return GetByNodeId(key.NodeId);
		} 
		
		
		///<summary>
		/// Gets rows from the DataSource based on the NodeSystemName index.
		///</summary>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByNodeSystemName(string _nodeSystemName)
		{
			SecurityContext.IsAuthorized("GetByNodeSystemName");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByNodeSystemName(tm, _nodeSystemName);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		///<summary>
		/// Gets rows from the DataSource based on the NodeSystemName index.
		///</summary>
		/// <param name="_nodeSystemName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByNodeSystemName(string _nodeSystemName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeSystemName");

			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByNodeSystemName(tm, _nodeSystemName, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 


		///<summary>
		/// Gets rows from the DataSource based on the ParentNodeId index.
		///</summary>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByParentNodeId(System.Nullable< int> _parentNodeId)
		{
			SecurityContext.IsAuthorized("GetByParentNodeId");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByParentNodeId(tm, _parentNodeId);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		///<summary>
		/// Gets rows from the DataSource based on the ParentNodeId index.
		///</summary>
		/// <param name="_parentNodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByParentNodeId(System.Nullable< int> _parentNodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByParentNodeId");

			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByParentNodeId(tm, _parentNodeId, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 


		///<summary>
		/// Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentGroupNode GetByNodeId(System.Int32 _nodeId)
		{
			SecurityContext.IsAuthorized("GetByNodeId");

			MeltaRex.NetTiers.Entities.DocumentGroupNode _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByNodeId(tm, _nodeId);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		///<summary>
		/// Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="_nodeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentGroupNode GetByNodeId(System.Int32 _nodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeId");

			// The key identifies at most one row, so start and pageLength can only select that row
			// or nothing; totalCount stays -1 on a swallowed failure.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.DocumentGroupNode _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetByNodeId(tm, _nodeId, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 


		///<summary>
		/// Gets All rows from the DataSource.
		///</summary>
		///<returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetAll() 
		{		
			SecurityContext.IsAuthorized("GetAll");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetAll(tm);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetAll(int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		/// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
		/// <returns>No paging and no sortings applied.</returns>
		/// <param name="totalCount">Number of total rows</param>
		public virtual TList<DocumentGroupNode> GetPaged(out int totalCount)
		{
			// start 0 and pageLength int.MaxValue request every row in one page; the null where
			// clause and order by apply no filter and no sort.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		///<summary>
		/// Gets All rows from the datasource.
		///</summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows</param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order by clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetPaged");

			// On a swallowed exception the caller receives null and a totalCount of -1.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}
		/// <summary>
		/// Gets the total count for a given whereClause.
		/// </summary>
		/// <param name="whereClause">The whereClause to apply.</param>
		/// <returns>The total count for the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reads every matching row only to obtain the count; the rows are discarded. Example:
			// a where clause matching 250 rows loads all 250 and returns 250, or returns -1 if the
			// policy swallowed a failure.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// The same value is both returned and written to the out parameter.
			return totalCount;			
		} 
		
		#endregion
        
		#region Find Methods

		/// <summary>
		///	Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="whereClause">The whereClause to apply.</param>
		/// <returns>No paging and no sortings applied.</returns>
		public virtual TList<DocumentGroupNode> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.Find(tm, whereClause);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}	

		/// <summary>
		/// Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="whereClause">The whereClause to apply.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Paging applied.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}	

		/// <summary>
		///	Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter parameter collection used to constrain the result set.</param>
		/// <returns>No paging, but sortings applied if specified.</returns>
		public virtual TList<DocumentGroupNode> Find(IFilterParameterCollection parameters)
		{		
			// The cast selects the string orderBy overload; a bare null would be ambiguous with
			// the ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}
        
		/// <summary>
		///	Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter parameter collection used to constrain the result set.</param>
		/// <returns>No paging, but sortings applied if specified.</returns>
		public virtual TList<DocumentGroupNode> Find(IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{		
			// sortColumns must not be null, since ToString is called on it before any
			// authorization or transaction step.
			return Find(parameters, sortColumns.ToString());
		}	

		/// <summary>
		/// Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter parameter collection used to constrain the result set.</param>
		/// <param name="orderBy">orderBy clause.</param>
		/// <returns>No paging, but sortings applied if specified.</returns>
		public virtual TList<DocumentGroupNode> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.Find(tm, parameters, orderBy);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		/// <summary>
		/// Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter parameter collection used to constrain the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Paging applied, and sortings if specified.</returns>
		public virtual TList<DocumentGroupNode> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{		
			// sortColumns must not be null here either; its ToString result becomes the order by
			// text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}	
		
		/// <summary>
		/// Returns a typed entity collection from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter parameter collection used to constrain the result set.</param>
		/// <param name="orderBy">orderBy clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Paging applied and sortings if specified.</returns>
		public virtual TList<DocumentGroupNode> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			// The out parameter here is named count, not totalCount, but follows the same rule: -1
			// until the provider sets it.
			count = -1;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_data = dataProvider.DocumentGroupNodeProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		} 
		
		#endregion
		#region Insert Methods

		///<summary>
		/// Inserts a DocumentGroupNode object into the datasource.
		///</summary>
		///<param name="entity"></param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentGroupNode entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException straight to the caller and is never passed through the
			// exception policy.
			if (!entity.IsValid)
			{
				// This exception is raised outside the try block, so it is neither rolled back nor
				// swallowed by the layer policy.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			bool retVal = false; 
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                // HasTransaction is read before ValidateOrCreateTransaction, because afterwards a
                // transaction always exists and the flag would no longer tell whether this call
                // created it.
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                retVal = dataProvider.DocumentGroupNodeProvider.Insert(tm, entity);
            	// Commit only when this method opened the transaction; inside a caller's
            	// ConnectionScope transaction the caller owns the commit, so a later failure there
            	// can still roll back this insert.
            	if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
           }
           catch (System.Exception ex)
           {
               if (tm != null && tm.IsOpen) tm.Rollback();
               if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
           }
			return retVal;
		}
		
		/// <summary>
		/// Inserts a collection of DocumentGroupNode objects to the <see cref="TList&lt;DocumentGroupNode&gt;"/> datasource.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentGroupNode> Insert(TList<DocumentGroupNode> entityCollection)
		{
			/* 
			* The TList based methods check for entity validity.
			* If you do not want this check to be performed, overload this method 
			* or turn off this functionality with the CodeSmith properties.
			* Do not over-ride the public method, thou.
			*/
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated up front; one invalid item rejects the batch
			// before any row is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isConnectionScoped = false;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				isConnectionScoped = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentGroupNodeProvider.Insert(tm, entityCollection);
				// A collection insert commits all rows together; if any row fails, the rollback
				// below discards the rows already inserted in this call.
				if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}

			// The same collection instance is returned, including after a swallowed failure, so
			// its items may hold partly applied state.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
	
   		///<summary>
		/// Updates an existing row in the datasource.
		///</summary>
		///<param name="entity">The DocumentGroupNode object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentGroupNode entity)
		{
			SecurityContext.IsAuthorized("Update");

			// Validation happens before the transaction, so an invalid entity is never sent to the
			// provider.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
            bool retVal = false;
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                retVal = dataProvider.DocumentGroupNodeProvider.Update(tm, entity);
                // Commit is skipped inside an outer ConnectionScope transaction; the outer owner
                // decides.
                if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			// false is returned both when the provider reports no update and when a failure is
			// swallowed.
			return retVal;
		}
				
		/// <summary>
		/// Updates a collection of <see cref="DocumentGroupNode"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNode> Update(TList<DocumentGroupNode> entityCollection)
		{
			/* 
			* The TList based methods check for entity validity.
			* If you do not want this check to be performed, overload this method 
			* or turn off this functionality with the CodeSmith properties.
			* Do not over-ride the public method, thou.
			*/
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isConnectionScoped = false;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				isConnectionScoped = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentGroupNodeProvider.Update(tm, entityCollection);
				// All updates in the collection commit or roll back together when this call owns
				// the transaction.
				if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}

			return entityCollection;
		}
		#endregion
		
		#region Save Methods
		/// <summary>
		/// Saves the <c>DocumentGroupNode</c> object to the data source.
		/// </summary>
		/// <remarks>
		/// The <see cref="DocumentGroupNode.NodeId" /> property determines if the object is inserted or updated.
		/// If the ID is zero, the object is inserted else updated.
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentGroupNode"/> instance to save.</param>
		/// <returns>Returns the saved <see cref="DocumentGroupNode"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentGroupNode Save(DocumentGroupNode entity)
		{
 
			SecurityContext.IsAuthorized("Save");

			// Per the remarks, Save inserts when NodeId is zero and updates otherwise; that choice
			// is made by the provider after this validation.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			bool isConnectionScoped = false;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				isConnectionScoped = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentGroupNodeProvider.Save(tm, entity);
				// Only the transaction created by this call is committed here.
				if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			// The same instance is returned; after a save the provider may have set values such as
			// a new NodeId on it.
			return entity;
		}
		
		
		/// <summary>
		/// Persists a collection of <see cref="DocumentGroupNode"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNode> Save(TList<DocumentGroupNode> entityCollection)
		{
			/* 
			* The TList based methods check for entity validity and sets the
			* Enumerable property to the returned TList.
			* If you do not want this check to be performed, overload this method 
			* or turn off this functionality with the CodeSmith properties.
			* Do not over-ride the public method, thou.
			*/
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isConnectionScoped = false;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				isConnectionScoped = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
		             
				// Each item is inserted or updated by the provider under the one transaction.
				dataProvider.DocumentGroupNodeProvider.Save(tm, entityCollection);
				if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}

			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="entity">The DocumentGroupNode object</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentGroupNode entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires a valid entity; an entity that fails validation cannot be
			// deleted through this overload and must be deleted by key.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}


			bool retVal = false; 
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                retVal = dataProvider.DocumentGroupNodeProvider.Delete(tm, entity);
                // A delete inside an outer transaction is not committed here and can still be
                // undone by the outer owner.
                if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return retVal;
		}
		/// <summary>
		/// Deletes the specified entity collection.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentGroupNode> Delete(TList<DocumentGroupNode> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isConnectionScoped = false;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				isConnectionScoped = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The batch delete commits or rolls back as one unit when this call owns the
				// transaction.
				dataProvider.DocumentGroupNodeProvider.Delete(tm, entityCollection);
				if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}

			return entityCollection;
		}
		#endregion Delete Methods

		#region Helper Functions
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="key"><see cref="DocumentGroupNodeKey"/> instance key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(DocumentGroupNodeKey key)
		{
			// Delegates to the NodeId overload, so the same "Delete" authorization and no entity
			// validation apply.
			return Delete(key.NodeId);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _nodeId)
		{
			SecurityContext.IsAuthorized("Delete");

			bool retVal = false; 
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                // This overload calls ValidateOrCreateTransaction with no argument rather than
                // with noTranByDefault, unlike most other methods in this class.
                tm = ConnectionScope.ValidateOrCreateTransaction();
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                retVal = dataProvider.DocumentGroupNodeProvider.Delete(tm, _nodeId);
                if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return retVal;
		}		
		#endregion
				
		#region DataSource Methods

		#region GetByDocumentIdFromDocumentGroupNodeDocumentRecord

		///<summary>
		/// Gets rows from the datasource based on the DocumentGroupNodeDocumentRecord_DocumentGroupNode key.
		///</summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(System.Int32 _documentId)
		{
			// Reads nodes linked to a document through DocumentGroupNodeDocumentRecord; authorized
			// under its own rule name.
			SecurityContext.IsAuthorized("GetByDocumentIdFromDocumentGroupNodeDocumentRecord");

			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				_data = dataProvider.DocumentGroupNodeProvider.GetByDocumentIdFromDocumentGroupNodeDocumentRecord(tm, _documentId);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}

		///<summary>
		/// Gets rows from the datasource based on the DocumentGroupNodeDocumentRecord_DocumentGroupNode key.
		///</summary>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="_documentId"></param>
		/// <returns>Returns a typed collection of DocumentGroupNode objects.</returns>
		///<param name="totalCount">Number of total items.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> GetByDocumentIdFromDocumentGroupNodeDocumentRecord(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentIdFromDocumentGroupNodeDocumentRecord");

			// -1 signals a swallowed failure; a successful call overwrites it with the provider's
			// total.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<DocumentGroupNode> _data = null;
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				_data = dataProvider.DocumentGroupNodeProvider.GetByDocumentIdFromDocumentGroupNodeDocumentRecord(tm, _documentId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return _data;
		}

		#endregion

		#endregion

		#region Custom Methods

		#region Typed - DeepLoad By Method
		// start DeepLoadByNodeSystemName
		/// <summary>
		/// Deep Loads the By Node System Name key.
		/// </summary>
		/// <param name="_nodeSystemName">User supplied value.</param>
		/// <param name="deep"><c>true</c> to load the entire object graph, <c>false</c> otherwise.</param>
		/// <param name="deepLoadType">Collections only or Full.</param>
		/// <param name="childTypes">Child types.</param>
		/// <remarks>Deep Loads are used to deep load the values of all child associations, with full support for<br />
		/// hierarchical recursion.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentGroupNode> DeepLoadByNodeSystemName(string _nodeSystemName, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByNodeSystemName");

			// isConnectionScoped is read but not used below; the load and deep load each manage
			// their own transaction through ValidateOrCreateTransaction.
			bool isConnectionScoped = ConnectionScope.Current.HasTransaction;
			// If GetByNodeSystemName fails and the exception policy swallows it, entity is null
			// and the deep load is skipped, so the method returns null.
			TList<DocumentGroupNode> entity = GetByNodeSystemName(_nodeSystemName);
			// DeepLoad fills child associations on the same list instance that is returned; its
			// own authorization check "DeepLoad" is demanded in addition to
			// "DeepLoadByNodeSystemName".
			if (entity != null) this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		// end DeepLoadByNodeSystemName

		// start DeepLoadByParentNodeId
		/// <summary>
		/// Deep Loads the By Parent Node Id key.
		/// </summary>
		/// <param name="_parentNodeId">User supplied value.</param>
		/// <param name="deep"><c>true</c> to load the entire object graph, <c>false</c> otherwise.</param>
		/// <param name="deepLoadType">Collections only or Full.</param>
		/// <param name="childTypes">Child types.</param>
		/// <remarks>Deep Loads are used to deep load the values of all child associations, with full support for<br />
		/// hierarchical recursion.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentGroupNode> DeepLoadByParentNodeId(System.Nullable< int> _parentNodeId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByParentNodeId");

			bool isConnectionScoped = ConnectionScope.Current.HasTransaction;
			TList<DocumentGroupNode> entity = GetByParentNodeId(_parentNodeId);
			// A null list from a swallowed failure skips the deep load; an empty list is still
			// passed to DeepLoad.
			if (entity != null) this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		// end DeepLoadByParentNodeId

		// start DeepLoadByNodeId
		/// <summary>
		/// Deep Loads the By Node Id key.
		/// </summary>
		/// <param name="_nodeId">User supplied value.</param>
		/// <param name="deep"><c>true</c> to load the entire object graph, <c>false</c> otherwise.</param>
		/// <param name="deepLoadType">Collections only or Full.</param>
		/// <param name="childTypes">Child types.</param>
		/// <remarks>Deep Loads are used to deep load the values of all child associations, with full support for<br />
		/// hierarchical recursion.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentGroupNode DeepLoadByNodeId(System.Int32 _nodeId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByNodeId");

			bool isConnectionScoped = ConnectionScope.Current.HasTransaction;
			DocumentGroupNode entity = GetByNodeId(_nodeId);
			// GetByNodeId returns null both when the key is not found and when a swallowed
			// exception occurred; either way no deep load is attempted.
			if (entity != null) this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		// end DeepLoadByNodeId

		#endregion

		#region Typed - DeepLoad
		
		///<summary>
		/// Deep Loads the <see cref="DocumentGroupNode"/> object.
		///</summary>
		///<param name="entity"><see cref="DocumentGroupNode"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentGroupNode entity)
		{			
			// Shallow by default: deep is false and no child types are passed, so only
			// IncludeChildren with an empty type list is applied.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
					
		///<summary>
		/// Deep Loads the <c>DocumentGroupNode</c> object.
		///</summary>
		///<param name="entity"><see cref="DocumentGroupNode"/> instance</param>
		///<param name="deep">Deep</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentGroupNode entity, bool deep)
		{			
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <c>DocumentGroupNode</c> object.
		///</summary>
		///<param name="entity"><see cref="DocumentGroupNode"/> instance</param>
		///<param name="deep">Deep</param>
		///<param name="deepLoadType">DeepLoad Type.</param>
		///<param name="childTypes">Type array of child types to exclude from deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentGroupNode entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Checked for every deep load, including calls made from the DeepLoadBy methods after
			// their own checks.
			SecurityContext.IsAuthorized("DeepLoad");
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try{
                tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

                // The provider fills the passed entity in place; nothing is returned, so a
                // swallowed failure leaves the entity partly loaded with no signal to the caller.
                dataProvider.DocumentGroupNodeProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
            }
            catch(System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
		}
		
		///<summary>
		/// Deep Loads the specified <see cref="TList&lt;DocumentGroupNode&gt;"/>.
		///</summary>
		///<param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentGroupNode> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the specified <see cref="TList&lt;DocumentGroupNode&gt;"/>.
		///</summary>
		///<param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance</param>
		///<param name="deep">Deep.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentGroupNode> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the specified <see cref="TList&lt;DocumentGroupNode&gt;"/>.
		///</summary>
		///<param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance</param>
		///<param name="deep">Deep.</param>
		///<param name="deepLoadType">DeepLoad Type.</param>
		///<param name="childTypes">Type array of child types to exclude from deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentGroupNode> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The collection form is checked under the same "DeepLoad" rule as the single entity
			// form.
			SecurityContext.IsAuthorized("DeepLoad");
			MeltaRex.NetTiers.Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(this.noTranByDefault);
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
					
				// As with the single entity form, the collection is filled in place and a
				// swallowed failure gives no signal to the caller.
				dataProvider.DocumentGroupNodeProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(System.Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
        }
		#endregion
		
		#region Typed - DeepSave

		///<summary>
		/// Saves the <c>DocumentGroupNode</c> object and all non-null related child collection properties to the data store if it is deemed valid.
		///</summary>
		///<param name="entity"><see cref="DocumentGroupNode"/> instance</param>
		/// <returns>Returns true if operation is successful.</returns>		
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(DocumentGroupNode entity)
		{
			// Defaults to IncludeChildren with no excluded child types, so every non-null child
			// collection is saved.
			return this.DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);  
		}
		
		///<summary>
		/// Saves the <c>DocumentGroupNode</c> object and all non-null related child collection properties to the data store if it is deemed valid.
		///</summary>
		///<param name="entity"><see cref="DocumentGroupNode"/> instance</param>
		///<param name="deepSaveType">Deep Save Type. Graph is either shallow save (saves just the parent) and the entire graph.</param>
		///<param name="childTypes">Type array of child types to exclude from deep saving.</param>
		/// <returns>Returns true if operation is successful.</returns>		
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentGroupNode entity, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entity.IsValid)
			{
				// Unlike Save and Insert, no error text is passed here, so the exception carries
				// only the entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retVal = false; 
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                // DeepSave calls ValidateOrCreateTransaction with no argument, so the whole graph
                // of parent and children is written under the transaction that call returns.
                tm = ConnectionScope.ValidateOrCreateTransaction();
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                retVal = dataProvider.DocumentGroupNodeProvider.DeepSave(tm, entity, deepSaveType, childTypes);
                // The graph is committed as one unit only when no outer transaction existed; a
                // failure on any child rolls back every row written in this call.
                if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return retVal;
		}
		
		///<summary>
		/// Saves a list of <c>DocumentGroupNode</c> instances and all non-null related child collection properties to the data store if they are deemed valid.
		///</summary>
		///<param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance</param>
		/// <returns>Returns true if operation is successful.</returns>		
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<DocumentGroupNode> entityCollection)
		{
			// Defaults to IncludeChildren with no excluded child types.
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}		

		///<summary>
		/// Saves a list of <see cref="DocumentGroupNode"/> instances and all non-null related child collection properties to the data store if they are deemed valid.
		///</summary>
		///<param name="entityCollection"><see cref="TList&lt;DocumentGroupNode&gt;"/> instance</param>
		///<param name="deepSaveType">Deep Save Type. Graph is either shallow save (saves just the parent) and the entire graph.</param>
		///<param name="childTypes">Type array of child types to exclude from deep saving.</param>
		/// <returns>Returns true if operation is successful.</returns>		
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentGroupNode> entityCollection, MeltaRex.NetTiers.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// The collection form likewise omits the per-item errors that Insert, Update and
				// Save collect with GetErrorsFromList.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false; 
            bool isConnectionScoped = false;
            MeltaRex.NetTiers.Data.TransactionManager tm = null;
            try
            {
                isConnectionScoped = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
                MeltaRex.NetTiers.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
                // retVal reports only the provider result; if the policy swallows an exception the
                // method returns false after the rollback.
                retVal = dataProvider.DocumentGroupNodeProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
                if (!isConnectionScoped && tm != null && tm.IsOpen) tm.Commit();
            }
            catch (System.Exception ex)
            {
                if (tm != null && tm.IsOpen) tm.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
			}
			return retVal;
		}		
		#endregion		
		#endregion
	}
}
