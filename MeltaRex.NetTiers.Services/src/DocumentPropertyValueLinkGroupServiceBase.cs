#region Using Directives

using System;
using System.ComponentModel;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using System.Data;
using MeltaRex.NetTiers.Services;
#endregion



namespace MeltaRex.NetTiers.Services
{
#region DocumentPropertyValueLinkGroupServiceBase
	/// <summary>
	/// Base Service layer that provides some basic CRUD functions
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentPropertyValueLinkGroupServiceBase : ServiceBase<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>
	{
		#region Security Configuration
		/// <summary>
		/// Current DocumentPropertyValueLinkGroupServiceBase SecurityContext provider.
		/// </summary>
		private static SecurityContext<DocumentPropertyValueLinkGroup> securityContext = new SecurityContext<DocumentPropertyValueLinkGroup>();
		#endregion

		#region Exception configuration
		/// <summary>
		/// The exception policy name used by the methods of this class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion Exception configuration

		#region NoTranByDefault configuration
		/// <summary>
		/// Gets a value indicating whether transaction are not used by default.
		/// </summary>
		/// <value><c>true</c> if transaction are not used by default; otherwise, <c>false</c>.</value>
		private static readonly bool noTranByDefault = false;
		#endregion NoTranByDefault configuration

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueLinkGroupServiceBase"/> class.
		/// </summary>
		public DocumentPropertyValueLinkGroupServiceBase() : base()
		{
		}

		#endregion	
		
		#region Factory

		/// <summary>
		/// Creates a DocumentPropertyValueLinkGroup.
		/// </summary>
		/// <param name="_name">The name</param>
		/// <returns>DocumentPropertyValueLinkGroup instance</returns>
		public static DocumentPropertyValueLinkGroup CreateDocumentPropertyValueLinkGroup(System.String _name)
		{
			// Only Name is set; all other properties keep the entity's default values until
			// assigned.
			DocumentPropertyValueLinkGroup entity = new DocumentPropertyValueLinkGroup();
			
			entity.Name = _name;
			return entity;
		}
		#endregion	
		
		#region SecurityContext
		/// <summary>
		/// Gets the SecurityContext of the DocumentPropertyValueLinkGroup.
		/// </summary>
		public static SecurityContext<DocumentPropertyValueLinkGroup> SecurityContext
		{
			// The same static SecurityContext is shared by every instance and every thread using
			// this service.
			get {return securityContext;}
		}
		#endregion

		#region Get By Index Functions

		/// <summary>
		/// 	Gets DocumentPropertyValueLinkGroup instance from <c>DocumentPropertyValueLinkGroup</c> data source according to its PK.
		/// </summary>
		/// <param name="key">A DocumentPropertyValueLinkGroup key.</param>
		/// <returns>A <c>DocumentPropertyValueLinkGroup</c> instance from <c>DocumentPropertyValueLinkGroup</c> data source according to its PK.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public override DocumentPropertyValueLinkGroup Get(DocumentPropertyValueLinkGroupKey key)
        {
			// Delegates to GetById, so the "GetById" permission applies, not a separate one for
			// Get.
			return GetById(key.Id);
		}

		/// <summary>
		/// 	Gets DocumentPropertyValueLinkGroup instance from <c>DocumentPropertyValueLinkGroup</c> table through "Id" index.
		/// </summary>
		/// <param name="_id">The Id.</param>
		/// <returns>A <c>DocumentPropertyValueLinkGroup</c> instance from <c>DocumentPropertyValueLinkGroup</c> table that matches the specified arguments.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueLinkGroup GetById(System.Int32 _id)
		{
			SecurityContext.IsAuthorized("GetById");
		
		
			DocumentPropertyValueLinkGroup entity = null;
					
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = ((DocumentPropertyValueLinkGroupProviderBaseCore)currentProvider.DocumentPropertyValueLinkGroupProvider).GetById(transactionManager, _id);
			}
			catch (Exception exc)
			{
				// Rollback runs on any failure, including a transaction the caller opened, so one
				// failed read aborts the whole surrounding unit of work.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// HandleException applies the service layer policy; the exception is rethrown only
				// when the policy asks for it, otherwise execution falls through and the method
				// returns its default value (null here).
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets DocumentPropertyValueLinkGroup instance from <c>DocumentPropertyValueLinkGroup</c> table through "Id" index using a paging mechanism.
		/// </summary>
		/// <param name="_id">The Id.</param>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <returns>A <c>DocumentPropertyValueLinkGroup</c> instance from <c>DocumentPropertyValueLinkGroup</c> table that matches the specified arguments.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyValueLinkGroup GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");

			// Set before the try so the out parameter holds -1 when the provider call fails and
			// the exception policy swallows the error.
			totalCount = -1;
			DocumentPropertyValueLinkGroup entity = null;
					
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = ((DocumentPropertyValueLinkGroupProviderBaseCore)currentProvider.DocumentPropertyValueLinkGroupProvider).GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
					
		#endregion Get By Functions
		
		#region Static Methods (uses fkDocumentPropertyValueLinkGroup)

		#region GetDocumentPropertyValueLinkGroupByDocumentPropertyValueId

		/// <summary>
		/// 	Gets a list of DocumentPropertyValueLinkGroup objects that are linked to a 'DocumentPropertyValue'.
		/// </summary>
		/// <param name="_documentPropertyValueId">Key: fk_documentpropertyvaluelinkgroup_documentpropertyvalue.</param>
		/// <remarks>
		/// Selects a collection of DocumentPropertyValueLinkGroup objects using a INNER JOIN with the 'DocumentPropertyValue' table 
		/// </remarks>
		/// <returns>
		///		A <c>DocumentPropertyValueLinkGroup</c> collection.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueId)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue");
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((DocumentPropertyValueLinkGroupProviderBaseCore)currentProvider.DocumentPropertyValueLinkGroupProvider).GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, _documentPropertyValueId);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
				
		/// <summary>
		/// 	Gets a list of DocumentPropertyValueLinkGroup objects that are linked to a 'DocumentPropertyValue'.
		/// </summary>
		/// <param name="_documentPropertyValueId">Key: fk_documentpropertyvaluelinkgroup_documentpropertyvalue.</param>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>
		/// Selects a collection of DocumentPropertyValueLinkGroup objects using a INNER JOIN with the 'DocumentPropertyValue' table
		/// </remarks>
		/// <returns>
		///		A <c>DocumentPropertyValueLinkGroup</c> collection.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(System.Int32 _documentPropertyValueId, int start, int pageLength, out  int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue");
			
			// -1 marks that no count was obtained if the provider throws and the exception is not
			// rethrown.
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((DocumentPropertyValueLinkGroupProviderBaseCore)currentProvider.DocumentPropertyValueLinkGroupProvider).GetByDocumentPropertyValueIdFromDocumentPropertyValueLinkGroupXdocumentPropertyValue(transactionManager, _documentPropertyValueId, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		#endregion
		
		#endregion Static Methods
			
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DocumentPropertyValueLinkGroup DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			
			// The value is read but never used; the load below runs through GetById and DeepLoad,
			// each opening or joining a transaction on its own.
			bool result = ConnectionScope.Current.HasTransaction;			
			// Authorization is checked again inside GetById and DeepLoad, so the caller needs
			// rights for "GetById" and "DeepLoad" as well as "DeepLoadById".
			DocumentPropertyValueLinkGroup entity = GetById(_id);
			// A missing row returns null without a deep load, rather than throwing.
			if(entity!=null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		#region DeepLoad Overloads
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively with the specified <see cref="DeepLoadType" />.
		/// </summary>		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroup entity)
		{
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroup entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DocumentPropertyValueLinkGroup entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}		
				
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		///  Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentPropertyValueLinkGroup> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);	
		} 
		
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyValueLinkGroup"/> object and all of its
		/// embedded child objects recursively.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyValueLinkGroup> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}		
		#endregion	
		#endregion DeepLoad

		#region Custom Methods
		
		/// <summary>
		/// Gets all rows from the data source.
		/// </summary>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public override TList<DocumentPropertyValueLinkGroup> GetAll()
		{ 
			SecurityContext.IsAuthorized("GetAll");
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).GetAll(transactionManager);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
			
		/// <summary>
		/// Gets all rows from the data source.
		/// </summary>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public virtual TList<DocumentPropertyValueLinkGroup> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// Preset to -1 so a swallowed failure leaves a recognisable count instead of an
			// unassigned out value.
			totalCount = -1;
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}			

		/// <summary>
		/// Gets a <see cref="TList"/> instance that contains a paged subset of all rows the data source.
		/// This method uses a stored procedure on the data source to improve performance and supports sorting.
		/// </summary>
		/// <param name="totalCount">The total count.</param> 	
		/// <returns>A <see cref="TList"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetPaged(out int totalCount)
		{
		 	// Start 0 with a page length of Int32.MaxValue asks for every row in one page; null
		 	// where and order clauses mean no filter and no ordering.
		 	return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
				
		/// <summary>
		/// Gets a <see cref="TList"/> instance that contains a paged subset of all rows the data source.
		/// This method uses a stored procedure on the data source to improve performance and supports sorting.
		/// </summary>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param> 		
		/// <returns>A <see cref="TList"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetPaged(int start, int pageLength, out int totalCount)
		{
		 	return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets a <see cref="TList"/> instance that contains a paged subset of all rows the data source.
		/// This method uses a stored procedure on the data source to improve performance and supports sorting.
		/// </summary>
		/// <param name="whereClause">A string containing the WHERE clause (SQL), that specifies which records to return (without the WHERE keyword.</param> 
		/// <param name="orderBy">A string containing the ORDER BY clause (SQL) (without the ORDER BY keyword).</param> 
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param> 		
		/// <returns>A <see cref="TList"/> instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			// -1 survives only when the provider call fails and the policy does not rethrow.
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
						
		/// <summary>
		/// Gets the total number of items in the <c>DocumentPropertyValueLinkGroup</c> table.
		/// </summary>
		/// <param name="whereClause">A string containing the WHERE clause (SQL), that specifies which records to return (without the WHERE keyword.</param> 
		/// <param name="totalCount">Total items count.</param>
		/// <returns>Gets the total number of items.</returns> 
		public int GetTotalItems(string whereClause, out int totalCount)
		{	
		 	// The rows fetched are discarded; only the count is kept. Passing int.MaxValue as page
		 	// length means the whole matching set is read just to count it.
		 	GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
		    // The count is both returned and written to the out parameter; on a handled failure
		    // both are -1.
		    return totalCount;     
		}

		/// <summary>
		/// Find rows in the datasource corresponding to the specified WHERE clause.
		/// Equivalent to a SQL SELECT statement.
		/// </summary>
		/// <param name="whereClause">A string containing the WHERE clause (SQL), that specifies which records to return (without the WHERE keyword.</param> 
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			 
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Find(transactionManager, whereClause);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the specified WHERE clause.
		/// Equivalent to a SQL SELECT statement.
		/// </summary>
		/// <param name="whereClause">A string containing the WHERE clause (SQL), that specifies which records to return (without the WHERE keyword.</param> 
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public override MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			 
			// Ensures the out parameter is assigned even when the provider call throws and the
			// exception is handled here.
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the <c>IFilterParameterCollection</c>.
		/// </summary>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <param name="parameters">An <c>IFilterParameterCollection</c>object.</param>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload, since a bare null would match both the string
			// and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the <c>IFilterParameterCollection</c>.
		/// </summary>
		/// <param name="whereClauseparameters">An <c>IFilterParameterCollection</c>object.</param>
		/// <param name="sortColumns">An <c>ISortColumnCollection</c> object.</param>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the <c>IFilterParameterCollection</c>.
		/// </summary>
		/// <param name="whereClauseparameters">An <c>IFilterParameterCollection</c>object.</param>
		/// <param name="orderBy">A string containing the ORDER BY clause (SQL), (without the ORDER BY keyword).</param>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Find(transactionManager, parameters, orderBy);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the <c>IFilterParameterCollection</c>.
		/// </summary>
		/// <param name="whereClauseparameters">An <c>IFilterParameterCollection</c>object.</param>
		/// <param name="sortColumns">An <c>ISortColumnCollection</c> object.</param>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; its ToString result becomes the ORDER BY text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Find rows in the datasource corresponding to the <c>IFilterParameterCollection</c>.
		/// </summary>
		/// <param name="whereClauseparameters">An <c>IFilterParameterCollection</c> object.</param>
		/// <param name="orderBy">A string containing the ORDER BY clause (SQL), (without the ORDER BY keyword).</param>
		/// <param name="start">An <c>integer</c> indicating the first row to return from the Data Source.</param>
		/// <param name="pageLength">An <c>integer</c> indicating the number rows to return.</param>
		/// <param name="totalCount">Total number of items.</param>
		/// <remarks>Columns names that contain spaces must be wrapped with [] square brackets.</remarks>
		/// <returns>A <see cref="TList{DocumentPropertyValueLinkGroup}"/> instance.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<DocumentPropertyValueLinkGroup> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			 
			// Same -1 sentinel for the count when the paged Find fails and the error is swallowed.
			count = -1;	
			
			TransactionManager transactionManager = null;
			TList<DocumentPropertyValueLinkGroup> returnValue = null;
			NetTiersProvider currentProvider = null; 
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 
				 
				currentProvider = ConnectionScope.Current.DataProvider;
				returnValue = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		#endregion End Custom Methods

		#region CRUD Methods
	
		/// <summary>
		/// Inserts a DocumentPropertyValueLinkGroup instance into the datasource.
		/// </summary>
		/// <param name="entity">
		/// The <c>DocumentPropertyValueLinkGroup</c> instance.
		/// </param>
		/// <returns>A boolean true if operation suceeds, false if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentPropertyValueLinkGroup entity)
		{
			// Authorization is checked first, then validation; an invalid entity throws before any
			// transaction is opened, so nothing needs rolling back.
			SecurityContext.IsAuthorized("Insert");	if(!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool result = false;
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				// The outer transaction state is captured before ValidateOrCreateTransaction,
				// because after that call a transaction always exists; commit only when this
				// method started it, so a caller's surrounding transaction is left for the caller
				// to commit or roll back.
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                result = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Insert(transactionManager, entity);

				// Commit only a transaction this call opened; on a nested call the outer owner
				// decides.
				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			
			return result;		
		}

		/// <summary>
		/// Inserts a <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance into the datasource.
		/// </summary>
		/// <param name="entityCollection">
		/// The <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.
		/// </param>
		/// <returns>The inserted <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyValueLinkGroup> Insert(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			// The whole collection is validated up front, so one invalid item rejects the batch
			// before any row is written.
			SecurityContext.IsAuthorized("Insert");	if(!entityCollection.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Insert(transactionManager, entityCollection);

				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			
			// Returns the same collection that was passed in; any keys assigned by the provider
			// appear on those instances.
			return entityCollection;
		}

		
		/// <summary>
		/// Save a DocumentPropertyValueLinkGroup instance to the datasource.
		/// </summary>
		/// <param name="entity">A DocumentPropertyValueLinkGroup instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentPropertyValueLinkGroup entity)
		{
			// An invalid entity is rejected before a transaction starts; Error supplies the
			// message.
			SecurityContext.IsAuthorized("Update");	if(!entity.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Update", entity.Error);
			 
			bool result = false;
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                result = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Update(transactionManager, entity);

				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			
			return result;		
		}

		/// <summary>
		/// Save a <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance to the datasource.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValueLinkGroup> Update(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			// One invalid item rejects the whole batch before any update reaches the database.
			SecurityContext.IsAuthorized("Update");	if(!entityCollection.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Update(transactionManager, entityCollection);

				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			
			return entityCollection;
		}
			
		/// <summary>
		/// Saves a DocumentPropertyValueLinkGroup instance to the datasource.
		/// </summary>
		/// <param name="entity">A DocumentPropertyValueLinkGroup instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentPropertyValueLinkGroup Save(DocumentPropertyValueLinkGroup entity)
		{
			// Validation precedes the transaction, so an invalid entity never reaches the
			// provider.
			SecurityContext.IsAuthorized("Save");	if(!entity.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Save", entity.Error);
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Save(transactionManager, entity);

                if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			// The same instance is returned even when the save failed and the exception policy
			// swallowed the error.
			return entity;
		}

		/// <summary>
		/// Saves a <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance to the datasource.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyValueLinkGroup> Save(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			// Validation of all items happens before any save is attempted.
			SecurityContext.IsAuthorized("Save");	if(!entityCollection.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Save(transactionManager, entityCollection);

                if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	
			
			return entityCollection;
		}
			
		/// <summary>
		/// Deletes a DocumentPropertyValueLinkGroup instance from the datasource.
		/// </summary>
		/// <param name="entity">A DocumentPropertyValueLinkGroup instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentPropertyValueLinkGroup entity)
		{
			// Deleting also requires a valid entity; an invalid one throws even though only its
			// key is needed to delete.
			SecurityContext.IsAuthorized("Delete"); if(!entity.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			
			bool result = false;
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                result = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Delete(transactionManager, entity);
				
				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Delete a <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance from the datasource.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.</param>
		/// <returns>The <c>TList&lt;DocumentPropertyValueLinkGroup&gt;</c> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyValueLinkGroup> Delete(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			// The whole collection must be valid before any row is deleted.
			SecurityContext.IsAuthorized("Delete");	if(!entityCollection.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				 
                currentProvider = ConnectionScope.Current.DataProvider;
                ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).Delete(transactionManager, entityCollection);
				
				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the input collection regardless of whether the provider call succeeded under
			// a swallowed exception.
			return entityCollection;
		}
		
				
		/// <summary>
		/// Deletes a DocumentPropertyValueLinkGroup instance from the datasource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentPropertyValueLinkGroupKey key)
		{
			// Delegates to the id overload, so this path needs the "Delete" permission and skips
			// entity validation.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes a DocumentPropertyValueLinkGroup instance from the datasource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _id)
		{
			SecurityContext.IsAuthorized("Delete");	
			
			bool result=false;
			
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				// This overload is called without noTranByDefault, unlike the other write methods,
				// so the transaction default comes from ConnectionScope rather than from this
				// class's setting.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				 
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                result = ((DocumentPropertyValueLinkGroupProviderBaseCore)currentProvider.DocumentPropertyValueLinkGroupProvider).Delete(transactionManager, _id);
			
				if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}	

			return result;
		}
		#endregion

		#region DeepSave Methods
		
		#region DeepSave

		/// <summary>
		/// Deep Save DocumentPropertyValueLinkGroup All Levels
		/// </summary>
		/// <remarks>
		/// By default we use a 'SaveOnlyMode' and do not persist/save entities that have not been modified.
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueLinkGroup entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save DocumentPropertyValueLinkGroup
		/// </summary>
		/// <remarks>
		/// By default we use a 'SaveOnlyMode' and do not persist/save entities that have not been modified.
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DocumentPropertyValueLinkGroup entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Only the root entity is validated here, and no error text is passed to the
			// exception; children reached by the deep save are not checked at this point.
			if (!entity.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "DeepSave");
			
			bool result = false;
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				// As with Delete by id, the transaction is created with the ConnectionScope
				// default instead of noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				 
				currentProvider = ConnectionScope.Current.DataProvider;
                result = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).DeepSave(transactionManager, entity, deepSaveType, childTypes);
                // Commit only when no transaction existed on entry, so a caller's transaction
                // spans the whole deep save.
                if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// False is also returned when an exception was handled by the policy without rethrow.
			return result;
		}

		/// <summary>
		/// Deep Save TList&lt;DocumentPropertyValueLinkGroup&gt; All Levels: Save/Inserts all objects in the TList&lt;DocumentPropertyValueLinkGroup&gt; immediately to the ConnectionScope TransactionManager which is used for:
		/// * Managing connection(s)
		/// * Using TransactionScope, our mechanism for wrapping ICommand with .NET Framework encapsulated database-independent transaction
		/// 
		/// This method has overloads that takes: Forward and Reverse Generic DeepLoadType. A forward deep load typically
		/// walks the object graph from a parent entity down through each child property. A reverse deep load walks the object
		/// graph from a child entity up through each parent property. Special care should be taken when performing a deep operation
		/// using the Reverse enumeration as entity loops are possible. Specifying the optional recursion parameter will allow you to
		/// safely walk a object graph backwards.
		/// 
		/// By default we use a 'SaveOnlyMode' and do not persist/save entities that have not been modified.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentPropertyValueLinkGroup> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save TList&lt;DocumentPropertyValueLinkGroup&gt; All Levels: Save/Inserts all objects in the TList&lt;DocumentPropertyValueLinkGroup&gt; immediately to the ConnectionScope TransactionManager which is used for:
		/// * Managing connection(s)
		/// * Using TransactionScope, our mechanism for wrapping ICommand with .NET Framework encapsulated database-independent transaction
		/// 
		/// This method has overloads that takes: Forward and Reverse Generic DeepLoadType. A forward deep load typically
		/// walks the object graph from a parent entity down through each child property. A reverse deep load walks the object
		/// graph from a child entity up through each parent property. Special care should be taken when performing a deep operation
		/// using the Reverse enumeration as entity loops are possible. Specifying the optional recursion parameter will allow you to
		/// safely walk a object graph backwards.
		/// 
		/// By default we use a 'SaveOnlyMode' and do not persist/save entities that have not been modified.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyValueLinkGroup> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Checks the collection's own IsValid and, unlike Save on a collection, attaches no
			// per item error text to the exception.
			if (!entityCollection.IsValid) throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entityCollection, "DeepSave");
			
			bool result = false;
			bool isTransactionActive = false;
			
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			
			try
			{
				isTransactionActive = ConnectionScope.Current.HasTransaction;
				// Uses the ConnectionScope default for transactions, like the single entity
				// DeepSave.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				 
				currentProvider = ConnectionScope.Current.DataProvider;
                result = ((EntityProviderBaseCore<DocumentPropertyValueLinkGroup, DocumentPropertyValueLinkGroupKey>)currentProvider.DocumentPropertyValueLinkGroupProvider).DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                // Commit only the transaction opened here; a surrounding transaction stays open
                // for its owner.
                if (!isTransactionActive && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns false if the provider reported failure or an exception was handled without
			// rethrow.
			return result;
		}
		#endregion
		
		#endregion
	} // end class
	#endregion DocumentPropertyValueLinkGroupServiceBase
} // end namespace
