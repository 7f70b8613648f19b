#region using

using System;
using System.Data;
using System.ComponentModel;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	#region DocumentInfoLegacyRecordServiceBase
	
	///<summary>
	/// Base Class For DocumentInfoLegacyRecordService	
	///</summary>
	[CLSCompliant(true), DataObject]
	public class DocumentInfoLegacyRecordServiceBase : ServiceBase<DocumentInfoLegacyRecord, DocumentInfoLegacyRecordKey>
	{	
		///<summary>
		/// Creates a new <see cref="DocumentInfoLegacyRecordServiceBase"/> instance.
		///</summary>
		public DocumentInfoLegacyRecordServiceBase()
		{
		
		}
		
		/// <summary>
		/// 	Create a DocumentInfoLegacyRecord
		/// </summary>
		/// <param name="_documentId"></param>
		/// <param name="_legacyId"></param>
		/// <param name="_legacyTypeId"></param>
		public static DocumentInfoLegacyRecord CreateDocumentInfoLegacyRecord(System.Int32 _documentId, System.Int32 _legacyId, System.Nullable<System.Int16> _legacyTypeId)
		{
			// Builds an entity in memory only. Nothing is persisted until Insert or Save is
			// called. LegacyTypeId may be null.
			DocumentInfoLegacyRecord entity = new DocumentInfoLegacyRecord();
			entity.DocumentId = _documentId;
			entity.LegacyId = _legacyId;
			entity.LegacyTypeId = _legacyTypeId;
			return entity;
		}
		
		/// <summary>
		/// One shared instance serves every caller of this type, because the field is static.
		/// </summary>
		private static SecurityContext<DocumentInfoLegacyRecord> securityContext = new SecurityContext<DocumentInfoLegacyRecord>();
		///<summary>
		/// Gets the security context.
		///</summary>
		public static SecurityContext<DocumentInfoLegacyRecord> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		
		/// <summary>
		/// Name of the exception handling policy every method passes to DomainUtil.HandleException.
		/// It must match a policy defined in configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction by most methods here. The DeepSave
		/// methods and Delete by id call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		#region Get Methods
		
		#region SelectByPrimaryKey

		///<summary>
		/// Gets a <see cref="DocumentInfoLegacyRecord"/> instance from the persistence layer
		/// via Primary Keys.
		/// This method executes a SELECT Query in the persistence store
		/// by primary keys, that represent the supplied invocation parameters.
		///</summary>
		/// <returns>
		/// A <see cref="DocumentInfoLegacyRecord"/> instance from the persistence layer.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentInfoLegacyRecord Get(DocumentInfoLegacyRecordKey key)
		{
			// Only DocumentId is read from the key, because it is the single column identifying a
			// record.
			return GetByDocumentId(key.DocumentId);
		}
		
		///<summary>
		/// Gets a <see cref="DocumentInfoLegacyRecord"/> instance from the persistence layer
		/// via the SELECT Query in the persistence store
		/// that represent the supplied invocation parameters.
		///</summary>
		/// <returns>
		/// A <see cref="DocumentInfoLegacyRecord"/> instance from the persistence layer.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfoLegacyRecord GetByDocumentId(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
				
			DocumentInfoLegacyRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				// No commit follows in any read method. The transaction is only used to run the
				// query and is left open in the current connection scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				entity = layer.DocumentInfoLegacyRecordProvider.GetByDocumentId(transactionManager, _documentId);
			}
			catch (Exception exp)
			{
				// On any failure an open transaction is rolled back before the policy is
				// consulted. This happens even when the transaction belongs to an enclosing
				// caller, so the whole unit of work is undone.
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				// The configured policy decides the outcome. When HandleException returns true,
				// the original exception is rethrown with its stack intact. Otherwise it is
				// swallowed, and the method returns whatever the local still holds, here null.
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		
		///<summary>
		/// Gets a record from the persistence layer with paging
		/// via a SELECT query.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfoLegacyRecord GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			// The count starts at -1 so that a failure swallowed by the policy, before the
			// provider sets it, can be told apart from a real count of zero.
			totalCount = -1;
			DocumentInfoLegacyRecord entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				entity = layer.DocumentInfoLegacyRecordProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
				
		#endregion
		
		#region GetAll

		///<summary>
		/// Gets All DocumentInfoLegacyRecord objects.
		///</summary>
		public override TList<DocumentInfoLegacyRecord> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentInfoLegacyRecord> entityList = null;			
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				layer = ConnectionScope.Current.DataProvider;
				
				entityList = layer.DocumentInfoLegacyRecordProvider.GetAll(transactionManager);
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		///<summary>
		/// Gets All DocumentInfoLegacyRecord objects using paging.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> GetAll(int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<DocumentInfoLegacyRecord> entityList = null;			
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				layer = ConnectionScope.Current.DataProvider;
				
				entityList = layer.DocumentInfoLegacyRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{

				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion
		
		#region Paged
		
		///<summary>
		/// Gets a TList of DocumentInfoLegacyRecord objects by paging and filling a PagingInfo structure.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> GetPaged(out int totalCount)
		{
			// A start of 0 with Int32.MaxValue as page length asks for every row in one page, with
			// no filter and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		///<summary>
		/// Gets a TList of DocumentInfoLegacyRecord objects by paging and filling a PagingInfo structure.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}		
		
		///<summary>
		/// Gets a TList of DocumentInfoLegacyRecord objects by paging and filling a PagingInfo structure.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public override TList<DocumentInfoLegacyRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");
		    
			totalCount = -1;
			TList<DocumentInfoLegacyRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				layer = ConnectionScope.Current.DataProvider;
				
				entityList = layer.DocumentInfoLegacyRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		///<summary>
		/// Returns the rowcount of the table that matches the specified where clause.
		///</summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a full paged query. All matching rows are fetched and then
			// discarded, so cost grows with the size of the result. If the policy swallows an
			// error, -1 is returned.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
	
		#endregion
		
		#region Find

		///<summary>
		/// Gets a list of DocumentInfoLegacyRecord objects by excuting the specified whereClause.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(string whereClause)
		{		
			SecurityContext.IsAuthorized("Find");
			TList<DocumentInfoLegacyRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				entityList = layer.DocumentInfoLegacyRecordProvider.Find(transactionManager, whereClause);
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		///<summary>
		/// Gets a TList of DocumentInfoLegacyRecord objects by paging and filling a PagingInfo structure.
		/// 
		/// Uses a SELECT query to retrieve the records.
		///</summary>
		public override TList<DocumentInfoLegacyRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{    
		    SecurityContext.IsAuthorized("Find");
		    
			totalCount = -1;
			TList<DocumentInfoLegacyRecord> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				layer = ConnectionScope.Current.DataProvider;
				
				entityList = layer.DocumentInfoLegacyRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;	
		}
		
		///<summary>
		///	Gets an IDataReader based on the parameters specified. It is up to the developer to Dispose the Reader when he has finished using it.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the string-ordering overload, so a null here passes no
			// order-by to the provider.
			return Find(parameters, (string)null);
		}
		
		///<summary>
		///	Gets an IDataReader based on the parameters specified. It is up to the developer to Dispose the Reader when he has finished using it.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns) 
		{
			// sortColumns is dereferenced here, before authorization or any transaction. A null
			// argument throws NullReferenceException that bypasses the exception policy.
			return Find(parameters, sortColumns.ToString());
		}
		
		///<summary>
		///	Gets an IDataReader based on the parameters specified. It is up to the developer to Dispose the Reader when he has finished using it.
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<DocumentInfoLegacyRecord> entityList = null;	
			NetTiersProvider layer = null;	
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				entityList = layer.DocumentInfoLegacyRecordProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		///<summary>
		///	Gets a page of DocumentInfoLegacyRecord objects based on the parameters specified. 
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As in the unpaged overload, a null sortColumns throws here before any work is done.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
	
		///<summary>
		///	Gets a page of DocumentInfoLegacyRecord objects based on the parameters specified. 
		///</summary>
		public virtual TList<DocumentInfoLegacyRecord> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");			
			
			// -1 marks a count the provider never set, for example when a swallowed error occurs
			// before the query returns.
			count = -1;
			TransactionManager transactionManager = null;
			TList<DocumentInfoLegacyRecord> entityList = null;	
			NetTiersProvider layer = null;
			
			try
			{		
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;				
				entityList = layer.DocumentInfoLegacyRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityList;
		}

		#endregion
		
		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a DocumentInfoLegacyRecord object into the persistence layer.
		///</summary>
		/// <param name="entity">A <see cref="DocumentInfoLegacyRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentInfoLegacyRecord entity)
		{	
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened and outside the try block. An
			// invalid entity therefore throws EntityNotValidException directly, never reaches the
			// exception policy, and leaves nothing to roll back.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
		
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// The flag holds whether a transaction already existed before this call. Only when
				// none existed does this method commit, so a caller's surrounding transaction is
				// left for the caller to commit or roll back.
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider layer = ConnectionScope.Current.DataProvider;
				result = layer.DocumentInfoLegacyRecordProvider.Insert(transactionManager, entity);
				// This commits only the transaction opened inside this call. If the insert throws,
				// this line is skipped and the catch block rolls back.
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		///<summary>
		///	Inserts a list of DocumentInfoLegacyRecord objects into the persistence layer.
		///</summary>		
		/// <param name="entityCollection">A <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentInfoLegacyRecord> Insert(TList<DocumentInfoLegacyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is checked first. Errors from every invalid item are gathered into
			// one exception, so nothing is written when any item fails.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentInfoLegacyRecord>(entityCollection));
			}
				
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{
				// Same rule as the single insert. A pre-existing transaction suppresses the commit
				// below, and the caller stays in charge of it.
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				layer.DocumentInfoLegacyRecordProvider.Insert(transactionManager, entityCollection);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if(transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			
			// The same collection instance that was passed in is returned, with whatever changes
			// the provider made to its items.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates an existing DocumentInfoLegacyRecord object in the persistence layer.
		///</summary>
		/// <param name="entity">A <see cref="DocumentInfoLegacyRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentInfoLegacyRecord entity)
		{		
			SecurityContext.IsAuthorized("Update");
			
			const string method = "Update";
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, method, entity.Error);
			}
		
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Commit happens only when no transaction existed before this call.
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider layer = ConnectionScope.Current.DataProvider;
				result = layer.DocumentInfoLegacyRecordProvider.Update(transactionManager, entity);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			// Returns false when the policy swallows an error, and likewise when the provider
			// reports no update.
			return result;
		}
		
		///<summary>
		///	Updates the list of <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> instance in the persistence layer.
		///</summary>
		/// <param name="entityCollection">A <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentInfoLegacyRecord> Update(TList<DocumentInfoLegacyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			const string method = "Update";
			// An invalid item anywhere in the list aborts the call before any row is touched.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, method, DomainUtil.GetErrorsFromList<DocumentInfoLegacyRecord>(entityCollection));
			}			
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				layer.DocumentInfoLegacyRecordProvider.Update(transactionManager, entityCollection);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if(transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			// The caller's collection is returned as the same instance.
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods

		/// <summary>
		/// Saves the specified entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentInfoLegacyRecord Save(DocumentInfoLegacyRecord entity)
		{		
			SecurityContext.IsAuthorized("Save");
			
			// Save is validated like Insert and Update. An invalid entity is rejected before the
			// provider decides whether to insert or update.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
		
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider layer = ConnectionScope.Current.DataProvider;
				layer.DocumentInfoLegacyRecordProvider.Save(transactionManager, entity);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			// The passed entity is returned even when the policy swallowed an error, so callers
			// cannot detect failure from the return value.
			return entity;
		}
		
		/// <summary>
		/// Saves the specified entity collection.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentInfoLegacyRecord> Save(TList<DocumentInfoLegacyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentInfoLegacyRecord>(entityCollection));
			}
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				layer.DocumentInfoLegacyRecordProvider.Save(transactionManager, entityCollection);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if(transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}			
			// As with single Save, the input collection comes back whether or not the save
			// succeeded.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a DocumentInfoLegacyRecord object from the persistence layer.
		///</summary>
		/// <param name="entity">A <see cref="DocumentInfoLegacyRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentInfoLegacyRecord entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires a valid entity. An entity failing its own validation cannot
			// be deleted through this overload, though Delete by id skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
		
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider layer = ConnectionScope.Current.DataProvider;
				result = layer.DocumentInfoLegacyRecordProvider.Delete(transactionManager, entity);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			// False when the policy swallows an error, so callers cannot tell that apart from a
			// failed delete.
			return result;
		}
	
		///<summary>
		///	Deletes a <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> object from the persistence layer.
		///</summary>		
		/// <param name="entityCollection">A <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentInfoLegacyRecord> Delete(TList<DocumentInfoLegacyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentInfoLegacyRecord>(entityCollection));
			}
				
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				layer = ConnectionScope.Current.DataProvider;
				layer.DocumentInfoLegacyRecordProvider.Delete(transactionManager, entityCollection);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		

		///<summary>
		///	Deletes a DocumentInfoLegacyRecord object from the persistence layer.
		///</summary>
		/// <param name="key">A <see cref="DocumentInfoLegacyRecordKey"/> instance</param>
		public bool Delete(DocumentInfoLegacyRecordKey key)
		{
			// Only DocumentId from the key is used.
			return Delete(key.DocumentId);
		}
		
		///<summary>
		///	Deletes a DocumentInfoLegacyRecord object from the persistence layer.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _documentId)
		{
			// No entity validation happens here, because only the id is available.
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless overload of ValidateOrCreateTransaction, unlike
				// the entity-based deletes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider layer = ConnectionScope.Current.DataProvider;
				result = layer.DocumentInfoLegacyRecordProvider.Delete(transactionManager, _documentId);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		#endregion Delete Methods
		
		#region DeepLoad Methods
		
		///<summary>
		/// Gets a <see cref="DocumentInfoLegacyRecord"/> instance from the persistence layer
		/// by primary keys and with a <see cref="System.Data.Common.DbTransaction"/> object.
		/// This method executes a SELECT Query by primary keys in the persistence store 
		/// that represent the supplied invocation parameters.
		/// It uses a <see cref="System.Data.Common.DbConnection"/> object and it is up to the 
		/// developer to manage this connection as well as the associated <see cref="System.Data.Common.DbTransaction"/> object.
		///</summary>
		/// <param name="deep">
		/// Whether we want to get the child nested hierarchy collection object or not.
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/> Enum to be used : DeepLoadType.IncludeChildren, DeepLoadType.ExcludeChildren.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array to specify the child type to include, or to exclude, based on the chosen DeepSaveType.
		/// </param>
		/// <returns>
		/// A <see cref="DocumentInfoLegacyRecord"/> instance.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentInfoLegacyRecord DeepLoadByDocumentId(System.Int32 _documentId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");			
			bool isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
			// The record is read first in its own call, so GetByDocumentId's authorization check
			// and error handling also apply here. A null result, for no row or a swallowed error,
			// skips the deep load.
			DocumentInfoLegacyRecord entity = GetByDocumentId(_documentId);
			if (entity != null)
			DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		#region DeepLoad

		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfoLegacyRecord entity)
		{
			// The defaults exclude no child types and set deep to false, so only the first level
			// of related data is loaded.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);//DeepLoad to the only 1st level by default,
		}
		
		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>		
		/// <param name="deep">Boolean. Set to <c>True</c> to deep load child collections.</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfoLegacyRecord entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		/// <param name="deep">
		/// Whether we want to get the child nested hierarchy collection object or not.
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/> Enum to be used : DeepLoadType.IncludeChildren, DeepLoadType.ExcludeChildren.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array to specify the child type to include, or to exclude, based on the chosen DeepSaveType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentInfoLegacyRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{				
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
		  	NetTiersProvider layer = null;
			
			try 
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				layer = ConnectionScope.Current.DataProvider;	
				// The entity is filled in place and nothing is returned. A swallowed error leaves
				// it partly or wholly unloaded, with no signal to the caller.
				layer.DocumentInfoLegacyRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
		}

		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentInfoLegacyRecord> entityCollection)
		{
			// Same first-level defaults as the single-entity overload.
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentInfoLegacyRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="DocumentInfoLegacyRecord"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <remarks>
		/// Use this method to DeepLoad with filters and paging options for the  
		/// child collections that are loaded.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		/// <param name="deep">
		/// Whether we want to get the child nested hierarchy collection object or not.
		/// </param>
		/// <param name="deepLoadType">
		/// <see cref="DeepLoadType"/> Enum to be used : DeepLoadType.IncludeChildren, DeepLoadType.ExcludeChildren.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array to specify the child type to include, or to exclude, based on the chosen DeepSaveType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentInfoLegacyRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{				
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
		  	NetTiersProvider layer = null;
			
			try 
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				layer = ConnectionScope.Current.DataProvider;	

				// Loads related data for every entity in the collection in place, within the
				// scope's transaction.
				layer.DocumentInfoLegacyRecordProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
		} 
		#endregion
		#endregion
		
		#region DeepSave Methods

		///<summary>
		/// Deep Save the entire <see cref="DocumentInfoLegacyRecord"/> object to the
		/// persistence layer using a composite transaction
		///</summary>
		/// <remarks>
		/// Added support for Transaction Management (aware of encapsulating tx)
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentInfoLegacyRecord entity)
		{
			// ExcludeChildren with an empty type list excludes nothing, so every related child
			// type is saved.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);	
		}
		
		///<summary>
		/// Deep Saves the <see cref="DocumentInfoLegacyRecord"/> object
		/// and Persists flat and composite properties, updating them into the store if modified,
		/// inserting them if new, and doing nothing if they are unmodified. Composite properties
		/// are those that relate another instance of some specifiable/queryable type, such as an
		/// Employee's collection of Order objects, or an Order's association to an Employee object.
		/// It is possible to specify the Composite Property Types desired on the object graph,
		/// also the Composition hierachy depth needed. This method is similar to the Cascade On
		/// Save feature of Hibernate. This composite graph is persisted using a single composite
		/// transaction to ensure all or none of the entities are persisted to the database.
		///</summary>
		/// <remarks>
		/// Use this method to save a fully loaded object with the choice of object types (based on the
		/// params childTypes) and levels deep (via deepSaveType flag) that should be saved.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		/// <param name="deepSaveType">
		/// Whether we want to Include or Exclude the types listed in the Params
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array to specify the child type to include, or to exclude, based on the chosen DeepSaveType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentInfoLegacyRecord entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, no error text is passed here, so the exception
				// carries no validation details.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try 
			{	
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;		
				// The parameterless overload of ValidateOrCreateTransaction is used here, unlike
				// the flat save methods.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				layer = ConnectionScope.Current.DataProvider;
				// The whole object graph goes through one transaction. A failure anywhere reaches
				// the catch block and rolls back every part written so far.
				result = layer.DocumentInfoLegacyRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// Commits only when this call opened the transaction. Inside an enclosing
				// transaction, the graph stays uncommitted until the caller commits.
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		///<summary>
		/// Deep Saves the <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> instance
		/// and Persists all flat and composite properties, updating them into the store if modified,
		/// inserting them if new, and doing nothing if they are unmodified. Composite properties
		/// are those that relate another instance of some specifiable/queryable type, such as an
		/// Employee's collection of Order objects, or an Order's association to an Employee object.
		/// </summary>
		/// <remarks>
		/// All child, grandchild, great-grandchildren, and so on objects, as well as parent, grandparent,
		/// and so on objects will be persisted using a single-transaction to ensure all or none are
		/// persisted to the database. Really useful to save a whole object graph.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentInfoLegacyRecord> entityCollection)
		{	
			// Same defaults as the single-entity DeepSave, so every related child type is saved.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
			
		///<summary>
		/// Deep Saves the <see cref="TList&lt; DocumentInfoLegacyRecord &gt;"/> object
		/// and Persists all flat and composite properties, updating them into the store if modified,
		/// inserting them if new, and doing nothing if they are unmodified. Composite properties
		/// are those that relate another instance of some specifiable/queryable type, such as an
		/// Employee's collection of Order objects, or an Order's association to an Employee object.
		/// It is possible to specify the Composite Property Types desired on the object graph,
		/// also the Composition hierachy depth needed. This method is similar to the Cascade On
		/// Save feature of Hibernate. This composite graph is persisted using a single composite
		/// transaction to ensure all or none of the entities are persisted to the database.
		///</summary>
		/// <remarks>
		/// Use this method to save a fully loaded object with the choice of object types (based on the
		/// params childTypes) and levels deep (via deepSaveType flag) that should be saved.
		/// </remarks>
		/// <param name="entity"><see cref="DocumentInfoLegacyRecord"/> instance</param>
		/// <param name="deepSaveType">
		/// Whether we want to Include or Exclude the types listed in the Params
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array to specify the child type to include, or to exclude, based on the chosen DeepSaveType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentInfoLegacyRecord> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes) 
		{		
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// The collection check covers every item, but as with the single-entity DeepSave,
				// no error list is attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
				
			bool result = false;
			bool isTxCreatedByUs = false;
			TransactionManager transactionManager = null;
			NetTiersProvider layer = null;
			
			try
			{
				isTxCreatedByUs = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				layer = ConnectionScope.Current.DataProvider;
				// All entities and their graphs share one transaction, so either all of them
				// persist or the rollback below undoes all of them.
				result = layer.DocumentInfoLegacyRecordProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!isTxCreatedByUs && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exp)
			{
				if (transactionManager != null) if (transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exp, layerExceptionPolicy)) throw;
			}			
			// False when the policy swallows an error.
			return result;
		}
		
		#endregion Save Methods	
	} // end class
	#endregion DocumentInfoLegacyRecordServiceBase
} // end namespace
