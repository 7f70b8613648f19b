using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	#region DocumentGroupTreeServiceBase

	/// <summary>
	/// Server-side service component of type DocumentGroupTreeServiceBase providing
	/// additional CRUD and client-specific support.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentGroupTreeServiceBase : ServiceBase<MeltaRex.NetTiers.Entities.DocumentGroupTree, MeltaRex.NetTiers.Entities.DocumentGroupTreeKey>
	{
		/// <summary>
		/// One SecurityContext is shared by every instance and thread of this service; each public
		/// method asks it to authorize an action name before touching the data layer.
		/// </summary>
		static SecurityContext<MeltaRex.NetTiers.Entities.DocumentGroupTree> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.DocumentGroupTree>();
		/// <summary>
		/// Every catch block passes the exception to this named exception-handling policy, and
		/// rethrows only when the policy asks for it. When the policy swallows the error, the
		/// method returns its default result instead.
		/// </summary>
		static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by almost every method. Its value decides whether
		/// a call that finds no ambient transaction opens a new one.
		/// </summary>
		static readonly bool noTranByDefault = false;

		#region Static convenience factory methods
		/// <summary>
		/// Creates a new <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> instance.
		/// </summary>
		/// <param name="_treeSystemName"></param>
		/// <param name="_treeDisplayName"></param>
		/// <returns></returns>
		public static MeltaRex.NetTiers.Entities.DocumentGroupTree CreateDocumentGroupTree(System.String _treeSystemName, System.String _treeDisplayName)
		{
			MeltaRex.NetTiers.Entities.DocumentGroupTree newInstance = new MeltaRex.NetTiers.Entities.DocumentGroupTree();
			newInstance.TreeSystemName = _treeSystemName;
			newInstance.TreeDisplayName = _treeDisplayName;
			return newInstance;
		}
		#endregion Static convenience factory methods
		
		public static SecurityContext<MeltaRex.NetTiers.Entities.DocumentGroupTree> SecurityContext
		{
			get {return securityContext;}
		}

		#region Get Methods
		
		#region GetByTreeId
		/// <summary>
		///		Retrieves a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">Primary Key.</param>
		/// <returns>An instance of the <c>DocumentGroupTree</c> EntityId</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override MeltaRex.NetTiers.Entities.DocumentGroupTree Get(MeltaRex.NetTiers.Entities.DocumentGroupTreeKey key)
		{
			return GetByTreeId(key.TreeId);
		}

		/// <summary>
		///		<para>This method wraps the '_DocumentGroupTree_Get_ByTreeId' stored procedure.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <param name="_treeId"> A <c>System.Byte</c> instance.</param>
		/// <returns>An instance of the <c>DocumentGroupTree</c> EntityId</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(System.Byte _treeId)
		{
			SecurityContext.IsAuthorized("GetByTreeId");
			
			MeltaRex.NetTiers.Entities.DocumentGroupTree _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;

			try
			{
				// The transaction comes from the ambient ConnectionScope, so nested service calls
				// on the same scope share one transaction manager.
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.GetByTreeId(_tm, _treeId);
			}
			catch(Exception exc)
			{
				// Rolls back whenever the transaction is still open, even when it was opened by an
				// outer caller. A failed read inside a larger unit of work therefore undoes that
				// outer work too.
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				// When the policy handles the error without asking for a rethrow, the caller gets
				// null and cannot tell a failure from a missing row.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			// Returns null when no row has the given key, and also after a swallowed exception.
			return _entity;
		}

		/// <summary>
		///		<para>This method wraps the '_DocumentGroupTree_Get_ByTreeId' stored procedure.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <param name="_treeId"> A <c>System.Byte</c> instance.</param>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="totalCount">Returns the total number of rows of the query.</param>
		/// <returns>An instance of the <c>DocumentGroupTree</c> Entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentGroupTree GetByTreeId(System.Byte _treeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTreeId");
			
			// -1 stays in totalCount when the provider throws and the policy swallows the error,
			// so callers can tell "no count" from an empty result.
			totalCount = -1;
			MeltaRex.NetTiers.Entities.DocumentGroupTree _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.GetByTreeId(_tm, _treeId, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		#endregion


		/// <summary>
		/// Retrieves all rows from the DataSource.
		/// </summary>
		/// <returns>A typed collection of <c>DocumentGroupTree</c> entities.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.GetAll(_tm);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return _entity;
		}

		/// <summary>
		/// Retrieves a page of rows from the DataSource.
		/// </summary>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="totalCount">Returns the total number of rows of the query.</param>
		/// <returns>A typed collection of <c>DocumentGroupTree</c> entities.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.GetAll(_tm, start, pageLength,out totalCount);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		#endregion 
		
		#region Paged Methods

		/// <summary>
		/// Retrieves all rows as pages from the DataSource.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="totalCount">Returns total count of rows.</param>
		/// <returns>A typed collection of <c>DocumentGroupTree</c> entities.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row in a single page,
			// with no where clause and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);		
		}

		/// <summary>
		/// Retrieves all rows as pages from the DataSource.
		/// </summary>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="totalCount">Returns total count of rows.</param>
		/// <returns>A typed collection of <c>DocumentGroupTree</c> entities.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> GetPaged(int start, int pageLength, out int totalCount)
		{
		    return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves rows from the DataSource using a custom where clause and returns a total row count of all rows.
		/// </summary>
		/// <param name="whereClause">Custom where clause.</param>
		/// <param name="orderBy">Custom order by.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Returns total count of rows of the query.</param>
		/// <returns>A typed collection of <c>DocumentGroupTree</c> entities.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.GetPaged(_tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Returns total number of items for a paging query.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="whereClause">Custom where clause.</param>
		/// <param name="totalCount">Returns total count of rows for query.</param>
		/// <returns>The total count of rows for the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reuses the full paged query only to get the count, so every matching row is fetched
			// and then thrown away. If the policy swallows an error, the result is -1.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Finds rows in the DataSource using custom where clause.
		/// </summary>
		/// <param name="whereClause">Custom Where clause.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	
				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.Find(_tm, whereClause);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Finds rows in the DataSource using custom where clause with paging capabilities.
		/// </summary>
		/// <param name="whereClause">Custom Where clause.</param>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="totalCount">Returns the total number of rows of the query.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public override MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	
				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.Find(_tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Finds rows in the DataSource using custom parameters.
		/// </summary>
		/// <param name="parameters">List of Query parameters.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{	
			// The cast picks the string overload and avoids an ambiguous call to the
			// ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Finds rows in the DataSource using custom parameters.
		/// </summary>
		/// <param name="parameters">List of Query parameters.</param>
		/// <param name="sortColumns">List of Sort columns.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it before any
			// authorization or transaction work.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds rows in the DataSource using custom parameters.
		/// </summary>
		/// <param name="parameters">List of Query parameters.</param>
		/// <param name="orderBy">Order by clause</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	
				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.Find(_tm, parameters, orderBy);
   			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Finds rows in the DataSource using custom parameters.
		/// </summary>
		/// <param name="parameters">List of Query parameters.</param>
		/// <param name="sortColumns">List of Sort columns.</param>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="count">Returns the total number of rows of the query.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either; it is turned into an order-by string
			// before the call is delegated.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Finds rows in the DataSource using custom parameters.
		/// </summary>
		/// <param name="parameters">List of Query parameters.</param>
		/// <param name="orderBy">Order by clause</param>
		/// <param name="start">Paging start index on table.</param>
		/// <param name="pageLength">Number of rows to return for pagination.</param>
		/// <param name="count">Returns the total number of rows of the query.</param>
		/// <returns>A typed collection of MeltaRex.NetTiers.Entities.DocumentGroupTree objects.</returns>
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Stays -1 when the query fails and the error is swallowed.
			count = -1;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> _entity = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentGroupTreeProvider.Find(_tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"></see> object.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object. Must not be null.</param>
		/// <returns>Returns true if the object was inserted.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs after authorization and before any transaction is opened, so an
			// invalid entity never reaches the data layer.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool _isInserted = false;
			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;

			try
			{
				// Read before ValidateOrCreateTransaction. After that call a transaction always
				// exists, so reading it later could not show who owns it.
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_isInserted = DataProvider.DocumentGroupTreeProvider.Insert(_tm, entity);

				// Commits only a transaction this call started. A transaction owned by an outer
				// scope is left for that scope to commit.
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Stays false when the insert throws and the policy swallows the error.
			return _isInserted;
		}

		/// <summary>
		/// Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree" /> objects and returns the collection.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">A typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object containing records to insert.</param>
		/// <returns>The collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Insert(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			//  Validate all entities prior to saving.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.Insert(_tm, entityCollection);

				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Returns the same collection instance that was passed in, whether or not the insert
			// succeeded.
			return entityCollection;
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Updates an existing row in the DataSource.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool _isUpdated = false;
			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;

			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is returned as is; false means the provider reported no
				// update.
				_isUpdated = DataProvider.DocumentGroupTreeProvider.Update(_tm, entity);

				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}	
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}					
			return _isUpdated;
		}

		/// <summary>
		/// Updates existing rows in the DataSource.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">A typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Update(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			//  Validate all entities prior to saving.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.Update(_tm, entityCollection);

				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion

		#region Save Methods

		/// <summary>
		/// Saves an entity to the DataSource.
		/// </summary>
		/// <remarks>Based on the key(s) defined on the entity, will perform either an insert or update.</remarks>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		/// <returns>Returns the saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override MeltaRex.NetTiers.Entities.DocumentGroupTree Save(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save chooses between insert and update inside the provider, so the same validation
			// covers both paths.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.Save(_tm, entity);

				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
            }
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			// Returns the instance that was passed in. It is returned unchanged even when the save
			// failed and the error was swallowed.
			return entity;
		}

		/// <summary>
		/// Saves a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> items to the DataSource.                                   
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">A collection of type <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Save(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			//  Validate all entities prior to saving.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;

				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.Save(_tm, entityCollection);
				 
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object from the DataSource. 
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">A <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// The entity must pass validation even to be deleted; an invalid entity throws before
			// any delete is attempted.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool _isDeleted = false;
			bool isParentTransactionScope = false;
			
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_isDeleted = DataProvider.DocumentGroupTreeProvider.Delete(_tm, entity);    
				  
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}  
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _isDeleted;   
		}

		/// <summary>
		/// Deletes a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> objects from the DataSource.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">A typed collection of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> Delete(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			//  Validate all entities prior to deleting.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isParentTransactionScope = false;
			
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.Delete(_tm, entityCollection);
				
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(MeltaRex.NetTiers.Entities.DocumentGroupTreeKey key)
		{
			// key must not be null; only its TreeId is used.
			return Delete(key.TreeId);
		}

		/// <summary>
		/// 	<para>This method wraps the '_DocumentGroupTree_Delete_ByTreeId' stored procedure.</para>
		/// </summary>
		/// <param name="_treeId"> A <c>System.Byte</c> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Byte _treeId)
		{
			// The delete by id does no entity validation, because only the key is sent.
			SecurityContext.IsAuthorized("Delete");
			
			bool isParentTransactionScope = false;
			bool _isDeleted = false;
			
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				// This call omits noTranByDefault and uses the parameterless overload. Its
				// transaction behaviour therefore depends on that overload's default and may
				// differ from the other write methods.
				_tm = ConnectionScope.ValidateOrCreateTransaction();

				MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_isDeleted = DataProvider.DocumentGroupTreeProvider.Delete(_tm, _treeId);
				
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _isDeleted;
		}
		#endregion 

		#region DeepLoad Methods

		/// <summary>
		/// Gets the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object by its key and deep loads it along the related child database table.  Be aware 
		/// that deep loading an entire object graph can have an impact on performance since 
		/// more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="_treeId"> A <c>System.Byte</c> instance.</param>
		/// <param name="deep">If true, Deep Load will also load all the child collection properties, sub-child collection properties and the sub-properties in the graph.</param>
		/// <param name="deepLoadType">Method by which to deep load the <see cref="IDocumentGroupTree"/> object.</param>
		/// <param name="childTypes"><see cref="Type"/> array property contains 
		///		the list of child entities which will be deep loaded</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MeltaRex.NetTiers.Entities.DocumentGroupTree DeepLoadByTreeId(System.Byte _treeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTreeId");

			// This value is never read. The load and the deep load each manage their own
			// transaction through the methods they call.
			bool isParentTransactionScope = ConnectionScope.Current.HasTransaction;
			// Authorization runs twice here: once for DeepLoadByTreeId and again inside
			// GetByTreeId and DeepLoad. The caller needs all three rights.
			MeltaRex.NetTiers.Entities.DocumentGroupTree entity = GetByTreeId(_treeId);
			// A missing row skips the deep load, and null is returned.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		///		Deep Loads the <see cref="IDocumentGroupTree"/> object along the related child database table.
		///		Use CHILD constants defined in the entity class to ensure you are using the 
		///		correct child name in the DeepLoad method call. Be aware 
		///		that deep loading an entire object graph can have an impact on performance since 
		///		more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			// An empty childTypes array together with IncludeChildren is passed straight to the
			// provider. The provider decides what an empty list means.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		///		Deep Loads the <see cref="IDocumentGroupTree"/> object along the selected child database table.
		///		Use CHILD constants defined in the entity class to ensure you are using the 
		///		correct child name in the DeepLoad method call. Be aware 
		///		that deep loading an entire object graph can have an impact on performance since 
		///		more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		/// <param name="deep">If true, Deep Load will also load all the child collection properties, sub-child collection properties and the sub-properties in the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupTree entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		///		Deep Loads the <see cref="IDocumentGroupTree"/> object along the related child database table.
		///		Use CHILD constants defined in the entity class to ensure you are using the 
		///		correct child name in the DeepLoad method call. Be aware 
		///		that deep loading an entire object graph can have an impact on performance since 
		///		more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		/// <param name="deep">If true, Deep Load will also load all the child collection properties, sub-child collection properties and the sub-properties in the graph.</param>
		/// <param name="deepLoadType">Method by which to deep load the <see cref="IDocumentGroupTree"/> object.</param>
		/// <param name="childTypes">Specifies the type of child objects to include.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentGroupTree entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Read-only: this method has no commit step, and a rollback happens only on failure.
			SecurityContext.IsAuthorized("DeepLoad");

			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
     
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				// Fills the related child properties on the entity passed in; nothing is returned.
				DataProvider.DocumentGroupTreeProvider.DeepLoad(_tm, entity, deep, deepLoadType, childTypes);
            }
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="IList{DocumentGroupTree}"/> object along the related child database table.
		/// Use CHILD constants defined in the entity class to ensure you are using the 
		/// correct child name in the DeepLoad method call. Be aware 
		/// that deep loading an entire object graph can have an impact on performance since 
		/// more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">An instance of <see cref="List{DocumentGroupTree}"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		///		Deep Loads the <see cref="IList{DocumentGroupTree}"/> object along the related child database table.
		///		Use CHILD constants defined in the entity class to ensure you are using the 
		///		correct child name in the DeepLoad method call. Be aware 
		///		that deep loading an entire object graph can have an impact on performance since 
		///		more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">An instance of <see cref="List{DocumentGroupTree}"/>.</param>
		/// <param name="deep">If true, Deep Load will also load all the child collection properties, sub-child collection properties and the sub-properties in the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="IList{DocumentGroupTree}"/> object along the selected active child database table.
		/// Use CHILD constants defined in the entity class to ensure you are using the 
		/// correct child name in the DeepLoad method call. Be aware 
		/// that deep loading an entire object graph can have an impact on performance since 
		/// more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">The collection to load the <see cref="DocumentGroupTree"/> into.</param>
		/// <param name="deep">If true, Deep Load will also load all the child collection properties, sub-child collection properties and the sub-properties in the graph.</param>
		/// <param name="deepLoadType">Method by which to deep load the <see cref="IDocumentGroupTree"/> object.</param>
		/// <param name="childTypes"><see cref="Type"/> array property contains the list of the type represented by the child object	or the sub-child objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
		
			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentGroupTreeProvider.DeepLoad(_tm, entityCollection, deep, deepLoadType, childTypes);
            }
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Saves the properties on the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object and allows cascading inserts, updates, and deletes.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens. Be aware 
		/// that deep saving an entire object graph can have an impact on performance since 
		/// more data may be transferred than needed.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentGroupTree entity)
		{
			// System.Type.EmptyTypes gives an empty child list without allocating a new array.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves the properties on the <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/> object and allows deep inserts, updates, and deletes.
		/// Be aware that deep saving an entire object graph can have an impact on performance since 
		/// more data may be transferred than needed.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entity">An instance of <see cref="MeltaRex.NetTiers.Entities.DocumentGroupTree"/>.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType" /> instance that controls whether to save only, save children, or save entire object graph.</param>
		/// <param name="childTypes"><see cref="Type"/> array property contains the list of entities to Deep Save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentGroupTree entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike the other write methods, no error text is passed to the exception here.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity,"DeepSave");
			}

			bool _isUpdated = false;
			bool isParentTransactionScope = false;
			MeltaRex.NetTiers.Data.TransactionManager _tm = null;
			MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload, so the transaction default may differ from the
				// Save and Insert methods that pass noTranByDefault.
				_tm = ConnectionScope.ValidateOrCreateTransaction();

				DataProvider = ConnectionScope.Current.DataProvider;
				_isUpdated = DataProvider.DocumentGroupTreeProvider.DeepSave(_tm, entity, deepSaveType, childTypes);

				// The whole graph is committed together only when this call owns the transaction;
				// inside an outer scope, the outer scope commits.
				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _isUpdated;
		}

		/// <summary>
		/// Saves a <see cref="MeltaRex.NetTiers.Entities.TList{DocumentGroupTree}"/> objects and allows cascading inserts, updates, and deletes.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">An instance of <see cref="List{DocumentGroupTree}"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves a <see cref="MeltaRex.NetTiers.Entities.TList{DocumentGroupTree}">IList&lt;DocumentGroupTree&gt;</see> objects and allows deep inserts, updates, and deletes.
		/// </summary>
		/// <remarks>Support called by the ObjectDataSource control from the Control Wizard screens.</remarks>
		/// <param name="entityCollection">An instance of <see cref="List{DocumentGroupTree}"/>.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType" /> instance that controls whether to save only, save children, or save entire object graph.</param>
		/// <param name="childTypes"><see cref="Type"/> array property contains the list of entities to Deep Save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.TList<MeltaRex.NetTiers.Entities.DocumentGroupTree> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Validation covers the collection as TList.IsValid defines it. Any deeper check of
			// the child graph is left to the provider.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

		    bool _isUpdated = false;
            bool isParentTransactionScope = false;
            MeltaRex.NetTiers.Data.TransactionManager _tm = null;
            MeltaRex.NetTiers.Data.Bases.NetTiersProvider DataProvider = null;
			try
			{
				isParentTransactionScope = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction();

				DataProvider = ConnectionScope.Current.DataProvider;
				_isUpdated = DataProvider.DocumentGroupTreeProvider.DeepSave(_tm, entityCollection, deepSaveType, childTypes);

				if (!isParentTransactionScope && _tm != null && _tm.IsOpen) _tm.Commit();
			}
			catch(Exception exc)
			{
				if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// Stays false when the provider throws and the policy swallows the error.
			return _isUpdated;
		}
		#endregion

		#region Custom Methods
		#endregion
	}
	
	#endregion
}
