namespace MeltaRex.NetTiers.Services
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	
	
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Data.Bases;	
	#endregion
	
	#region DocumentPreviewServiceBase
	/// <summary>
	/// This class is the Service class for the DocumentPreview entity.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentPreviewServiceBase : ServiceBase<DocumentPreview, DocumentPreviewKey>
	{		
		#region Custom Methods

		/// <summary>
		///	This method creates a new DocumentPreview instance
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_documentPreviewData"></param>
		/// <returns>A new DocumentPreview instance.</returns>
		/// <remarks>Call the Update() method to persist the object when all properties are set</remarks>
		public static DocumentPreview CreateDocumentPreview(Int32 _documentId, Byte[] _documentPreviewData)
		{
			// Only sets the two given fields; nothing is persisted until Insert, Update or Save is
			// called.
			DocumentPreview newEntity = new DocumentPreview();
			newEntity.DocumentId = _documentId;
			newEntity.DocumentPreviewData = _documentPreviewData;
			return newEntity;
		}


		#endregion
		
		#region Static Security Context helper

		/// <summary>
		/// Provides easy access to the Security Context.
		/// </summary>
		public static SecurityContext<DocumentPreview> SecurityContext
		{
			get {return securityContext;}
		}

		#endregion	
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets an instance of the Entity class using a Key object to retrieve the data.
		/// </summary>
		/// <param name="key">
		/// 	A <see cref="DocumentPreviewKey"/> that contains the Key to use to retrieve the instance object.
		/// </param>
	    /// <returns>A <see cref="DocumentPreview"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPreview Get(DocumentPreviewKey key)
		{
			// key must not be null; its DocumentId is read directly.
			return GetByDocumentId(key.DocumentId);
		}

		/// <summary>
		///	This method wraps the 'GetByDocumentId' method.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>A <see cref="DocumentPreview"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPreview GetByDocumentId(Int32 _documentId)
		{
			// Runs before the try block, so an authorization failure propagates straight to the
			// caller without going through the exception policy.
			SecurityContext.IsAuthorized("GetByDocumentId");
			DocumentPreview _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.GetByDocumentId(_tm, _documentId);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				// When the policy says not to rethrow, the exception is swallowed and the method
				// falls through to return _tmp, which is still null, so callers cannot tell a
				// failed read from a missing row.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}

		/// <summary>
		///	This method wraps the 'GetByDocumentId' method.
		/// </summary>
		/// <param name="_documentId"></param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param> 
		/// <returns>A <see cref="DocumentPreview"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPreview GetByDocumentId(Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			// Preset to -1 so that if the provider call throws and the policy swallows the
			// exception, the out value reads -1 rather than a plausible row count; an out
			// parameter must also be assigned on every path.
			totalCount = -1;
			DocumentPreview _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.GetByDocumentId(_tm, _documentId, start, pageLength, out totalCount);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}



 
		
		#endregion: Get By Index Functions

		#region GetAll

		/// <summary>
		/// 	Gets All DocumentPreview objects.
		/// </summary>
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> class.</returns>
		public override TList<DocumentPreview> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPreview> _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.GetAll(_tm);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}

		/// <summary>
		/// 	Gets All DocumentPreview objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param> 
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> class.</returns>
		public virtual TList<DocumentPreview> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<DocumentPreview> _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.GetAll(_tm, start, pageLength, out totalCount);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}

		#endregion
		
		#region GetPaged

		/// <summary>
		/// 	Gets All DocumentPreview objects.
		/// </summary>
		/// <param name="totalCount">Number of rows in the DataSource.</param> 
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> class.</returns>
		public virtual TList<DocumentPreview> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of int.MaxValue asks for every row in one page, with no
			// filter and no ordering.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets All DocumentPreview objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param> 
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> class.</returns>
		public virtual TList<DocumentPreview> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of DocumentPreview objects using a 'dynamic where clause'.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the WHERE clause. (Optional) The default is a null string. </param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param> 
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> class.</returns>
		public override TList<DocumentPreview> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<DocumentPreview> _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.GetPaged(_tm, whereClause, orderBy, start, pageLength, out totalCount);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}
		
		/// <summary>
		/// 	Gets total of records that exists in the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the WHERE clause. (Optional) The default is a null string. </param>
		/// <param name="totalCount">Out. Total number of records that exists in the DataSource.</param>
		/// <returns>Total of records that exists in the DataSource.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reuses the paged query just for its count: start 0 and length int.MaxValue return
			// all matching rows, which are then discarded, so on a large table this loads every
			// preview image to count them. Returns -1 if the query failed and the policy swallowed
			// the error.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion

		#region Find Methods

        /// <summary>
        ///	This method wraps the 'Find' method.
        /// </summary>
		/// <param name="whereClause">Specifies the condition for the WHERE clause.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPreview> _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.Find(_tm, whereClause);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}
		
        /// <summary>
        ///	This method wraps the 'Find' method.
        /// </summary>
		/// <param name="whereClause">Specifies the condition for the WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. Number of rows in the DataSource.</param> 
        /// <returns>A <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public override TList<DocumentPreview> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentPreview> _tmp = null;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.Find(_tm, whereClause, start, pageLength, out totalCount);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}
		
		
		/// <summary>
		///	This method wraps the 'Find' method.
		/// </summary>
        /// <param name="parameters"><see cref="IFilterParameterCollection"/> to use in the query.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string orderBy overload; a bare null would be ambiguous between
			// the string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}

		/// <summary>
		///	This method wraps the 'Find' method.
		/// </summary>
        /// <param name="parameters"><see cref="IFilterParameterCollection"/> to use in the query.</param>
        /// <param name="sortColumns">SortColumns to use in the query.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null here, since ToString() is called on it directly; pass a
			// string orderBy overload with null to mean no ordering.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		///	This method wraps the 'Find' method.
		/// </summary>
        /// <param name="parameters"><see cref="IFilterParameterCollection"/> to use in the query.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager _tm = null;
			TList<DocumentPreview> _tmp = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.Find(_tm, parameters, orderBy);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}

		/// <summary>
		///	This method wraps the 'Find' method.
		/// </summary>
        /// <param name="parameters"><see cref="IFilterParameterCollection"/> to use in the query.</param>
        /// <param name="sortColumns">SortColumns to use in the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows in the DataSource.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; its ToString() is used as the order-by text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		///	This method wraps the 'Find' method.
		/// </summary>
        /// <param name="parameters"><see cref="IFilterParameterCollection"/> to use in the query.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows in the DataSource.</param>
        /// <returns>Returns a <see cref="TList&lt;DocumentPreview&gt;"/> instance.</returns>
		public virtual TList<DocumentPreview> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			count = -1;
			TransactionManager _tm = null;
			TList<DocumentPreview> _tmp = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
			    _tmp = _provider.DocumentPreviewProvider.Find(_tm, parameters, orderBy, start, pageLength, out count);			    
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return  _tmp;
		}
		
		#endregion
		
		#region Save Methods

		/// <summary>
		///	This method wraps the 'Insert' method.
		/// </summary>
		/// <param name="entity">DocumentPreview instance to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPreview entity)
		{
			SecurityContext.IsAuthorized("Insert");
				
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException directly and never reaches the exception policy or rolls
			// back an outer transaction.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity,"Insert",entity.Error);
				
			bool _performCommit = false;
			bool innerTran = false;
			TransactionManager _tm = null;
			try
			{ 
	 			// Must be read before ValidateOrCreateTransaction, because after that call the
	 			// scope always reports a transaction and the distinction between caller-owned and
	 			// locally created would be lost.
	 			innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
			    _performCommit = _provider.DocumentPreviewProvider.Insert(_tm, entity);

				// Commits only when this call opened the transaction; when the caller already had
				// one (innerTran true), the caller owns the commit, so nested calls join one unit
				// of work instead of committing part of it early.
				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				// Rollback here applies even when the transaction belongs to an outer caller, so
				// one failed nested call rolls back the caller's whole unit of work as well.
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				// If the policy swallows the exception, _performCommit keeps its last value and is
				// returned; for a failure before the provider call it is false.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}

		/// <summary>
		///	This method wraps the 'Insert' method.
		/// </summary>
		/// <param name="entityCollection">DocumentPreview collection to insert.</param>
		/// <returns>Returns the inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPreview> Insert(TList<DocumentPreview> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
				
			// The whole collection is checked up front; one invalid item rejects the batch before
			// anything is written.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool innerTran = false;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{ 
	 			innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.Insert(_tm, entityCollection);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns the same collection instance that was passed in, whether or not the insert
			// succeeded; on a swallowed failure nothing signals the error.
			return entityCollection;
		}

		/// <summary>
		///	This method wraps the 'Update' method.
		/// </summary>
		/// <param name="entity">DocumentPreview instance to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPreview entity)
		{
			SecurityContext.IsAuthorized("Update");
				
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool _performCommit = false;
			bool innerTran = false;
			TransactionManager _tm = null;
			try
			{ 
	 			innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
			    _performCommit = _provider.DocumentPreviewProvider.Update(_tm, entity);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}

		/// <summary>
		///	This method wraps the 'Update' method.
		/// </summary>
		/// <param name="entityCollection">DocumentPreview collection to update.</param>
		/// <returns>Returns the updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPreview> Update(TList<DocumentPreview> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
				
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool innerTran = false;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{ 
	 			innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.Update(_tm, entityCollection);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		///	This method wraps the 'Save' method.
		/// </summary>
		/// <param name="entity">DocumentPreview instance to save.</param>
		/// <returns>Returns the saved DocumentPreview instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPreview Save(DocumentPreview entity)
		{
			SecurityContext.IsAuthorized("Save");
				
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool innerTran = false;
			TransactionManager _tm = null;
			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.Save(_tm, entity);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns the passed instance; any changes the provider made during the save are on
			// this same object.
			return entity;
		}

		/// <summary>
		///	This method wraps the 'Save' method.
		/// </summary>
		/// <param name="entityCollection">DocumentPreview collection to save.</param>
		/// <returns>Returns the saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPreview> Save(TList<DocumentPreview> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
				
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool innerTran = false;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.Save(_tm, entityCollection);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion		

		#region Delete Methods

		/// <summary>
		///	This method wraps the 'Delete' method.
		/// </summary>
		/// <param name="entity">DocumentPreview instance to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPreview entity)
		{
			SecurityContext.IsAuthorized("Delete");
				
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// field values cannot be deleted through this overload; Delete(Int32) has no such
			// check.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool _performCommit = false;
			bool innerTran = false;
			TransactionManager _tm = null;
			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
			    _performCommit = _provider.DocumentPreviewProvider.Delete(_tm, entity);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}
		
		/// <summary>
		///	This method wraps the 'Delete' method.
		/// </summary>
		/// <param name="entityCollection">DocumentPreview collection to delete.</param>
		/// <returns>Returns the deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPreview> Delete(TList<DocumentPreview> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
				
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool innerTran = false;
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.Delete(_tm, entityCollection);

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		///	This method wraps the 'Delete' method.
		/// </summary>
		/// <param name="key">Key of the DocumentPreview to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentPreviewKey key)
		{
			// Unlike the entity overload, deleting by key skips the IsValid check.
			return Delete(key.DocumentId);
		}
		
		/// <summary>
		///	This method wraps the 'Delete' method.
		/// </summary>
		/// <param name="_documentId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int32 _documentId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool _performCommit = false;
			bool innerTran = false;
			TransactionManager _tm = null;
			
			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload rather than passing noTranByDefault.
				_tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				
			    _performCommit = _provider.DocumentPreviewProvider.Delete(_tm, _documentId);			    				

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}
		
		#endregion
		
		#region Load Methods
		
		#region Load By Index Functions

		/// <summary>
		///	This method wraps the 'GetByDocumentId' method.
		/// </summary>
		/// <param name="_documentId"></param>
        /// <param name="deep">Boolean parameter passed to the DeepLoad method.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> parameter passed to the DeepLoad method.</param>
        /// <param name="childTypes">Types of child objects to load for the DeepLoad() method.</param>
        /// <returns>A <see cref="DocumentPreview"/> instance</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPreview DeepLoadByDocumentId(Int32 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");

			// The value is read but not used; GetByDocumentId below manages its own transaction
			// handling.
			bool innerTran = ConnectionScope.Current.HasTransaction;
			// Authorization is checked twice: once for DeepLoadByDocumentId and again for
			// GetByDocumentId inside this call, and DeepLoad checks "DeepLoad" a third time.
			DocumentPreview entity = GetByDocumentId(_documentId);
					
			// A missing row yields null, and no deep load is attempted.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}

		#endregion
		
		#region DeepLoad DocumentPreview

		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPreview"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPreview entity)
		{
            // An empty child type list with IncludeChildren is passed straight to the provider;
            // how the provider reads an empty list is decided there.
            DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPreview"/> object.
		/// </summary>
        /// <param name="deep">Boolean parameter passed to the DeepLoad method.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPreview entity, bool deep)
		{
            DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPreview"/> object.
		/// </summary>
        /// <param name="deep">Boolean parameter passed to the DeepLoad method.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> parameter passed to the DeepLoad method.</param>
		/// <param name="childTypes">Types of child objects to load for the DeepLoad() method.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPreview entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
				
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				// Reads never commit: a transaction created here for the load is left for the
				// connection scope to finish, and only a failure rolls it back.
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.DeepLoad(_tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="TList{DocumentPreview}"/> object.
		/// </summary>
        /// <param name="entityCollection">A collection of <see cref="DocumentPreview"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPreview> entityCollection)
		{
            DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="TList{DocumentPreview}"/> object.
		/// </summary>
        /// <param name="entityCollection">A collection of <see cref="DocumentPreview"/> objects.</param>
        /// <param name="deep">Boolean parameter passed to the DeepLoad method.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPreview> entityCollection, bool deep)
		{
            DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// 	Deep Loads the <see cref="TList{DocumentPreview}"/> object.
		/// </summary>
        /// <param name="entityCollection">A collection of <see cref="DocumentPreview"/> objects.</param>
        /// <param name="deep">Boolean parameter passed to the DeepLoad method.</param>
        /// <param name="deepLoadType"><see cref="DeepLoadType"/> parameter passed to the DeepLoad method.</param>
        /// <param name="childTypes">Types of child objects to load for the DeepLoad() method.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPreview> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
				
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				
			    _provider.DocumentPreviewProvider.DeepLoad(_tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(_tm!= null && _tm.IsOpen)
					_tm.Rollback();
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		///	Deep Save method.
		/// </summary>
		/// <remarks>
		///	If the server says there's a concurrency conflict
		/// the Entity Type's OnAfterAcceptChanges method may not have been called.
		/// </remarks>
		/// <param name="entity">The entity to Deep Save.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPreview entity)
		{
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Save method.
		/// </summary>
		/// <remarks>
		///	If the server says there's a concurrency conflict
		/// the Entity Type's OnAfterAcceptChanges method may not have been called.
		/// </remarks>
		/// <param name="entity">The entity to Deep Save.</param>
        /// <param name="deepSaveType">Enumeration used to specify the type of Deep Save.</param>
        /// <param name="childTypes">Types of child objects to save for the DeepSave() method.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPreview entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
				
			if(!entity.IsValid)
			{
				// Unlike Save, this throws without the entity's error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool innerTran = false;
			bool _performCommit = false;
			
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload rather than passing noTranByDefault, as in
				// Delete(Int32).
				_tm = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				
			    // The provider saves the entity together with the chosen child types inside this
			    // one transaction, so a failure in any child rolls back the whole graph.
			    _performCommit = _provider.DocumentPreviewProvider.DeepSave(_tm, entity, deepSaveType, childTypes);				

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}
		
		/// <summary>
		///	Deep Save method.
		/// </summary>
		/// <remarks>
		///	If the server says there's a concurrency conflict
		/// the Entity Type's OnAfterAcceptChanges method may not have been called.
		/// </remarks>
		/// <param name="entityCollection">The collection to Deep Save.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPreview> entityCollection)
		{
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Save method.
		/// </summary>
		/// <remarks>
		///	If the server says there's a concurrency conflict
		/// the Entity Type's OnAfterAcceptChanges method may not have been called.
		/// </remarks>
		/// <param name="entityCollection">The collection to Deep Save.</param>
        /// <param name="deepSaveType">Enumeration used to specify the type of Deep Save.</param>
        /// <param name="childTypes">Types of child objects to save for the DeepSave() method.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPreview> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
				
			if(!entityCollection.IsValid)
			{
				// Unlike Save, this throws without the collected item errors.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool innerTran = false;
			bool _performCommit = false;
			
			TransactionManager _tm = null;
			NetTiersProvider _provider = null;

			try
			{
				innerTran = ConnectionScope.Current.HasTransaction;
				_tm = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				
			    _performCommit = _provider.DocumentPreviewProvider.DeepSave(_tm, entityCollection, deepSaveType, childTypes);				

				if (!innerTran && _tm != null && _tm.IsOpen)
					_tm.Commit();
			}
			catch(Exception ex)
			{
				if(_tm != null && _tm.IsOpen)
					_tm.Rollback();
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return _performCommit;
		}
		#endregion

		#region Helper Functions
		#region LayerExceptionPolicy
		
		/// <summary>
		/// Name of the exception handling policy passed to DomainUtil.HandleException; its
		/// configuration decides whether each caught exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		#endregion
		#region NonTransactionalTypes
		
		/// <summary>
		/// Passed to every ValidateOrCreateTransaction call that takes an argument; Delete(Int32)
		/// and both full DeepSave overloads call the parameterless form instead, so changing this
		/// value leaves those three unaffected.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		#endregion
		#endregion Helper Functions
		
		#region Private Members

		// Used for Security purpose
		private static SecurityContext<DocumentPreview> securityContext = new SecurityContext<DocumentPreview>();

		#endregion
	}
	#endregion
}
