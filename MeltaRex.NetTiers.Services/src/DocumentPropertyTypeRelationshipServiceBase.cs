#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides business logic for the 'DocumentPropertyTypeRelationship'.
	///</summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipServiceBase : ServiceBase<DocumentPropertyTypeRelationship, DocumentPropertyTypeRelationshipKey>
	{	

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipServiceBase"/> instance.
		/// </summary>
		public DocumentPropertyTypeRelationshipServiceBase()
		{ }

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationship"/> instance.
		/// </summary>
		public static DocumentPropertyTypeRelationship CreateDocumentPropertyTypeRelationship(int _chainId, Int16 _typeId)
		{
			// Only the two foreign values are set here. Nothing is written to the datasource until
			// Insert or Save is called with this entity.
			DocumentPropertyTypeRelationship entity = new DocumentPropertyTypeRelationship();
			entity.ChainId = _chainId;
			entity.TypeId = _typeId;

			return entity;
		}

		/// <summary>
		/// This is shared by every instance and thread of this service, so changes to the policy
		/// affect all callers.
		/// </summary>
		static SecurityContext<DocumentPropertyTypeRelationship> securityContext = new SecurityContext<DocumentPropertyTypeRelationship>();
		/// <summary>
		/// This names the exception-handling policy in configuration. Every catch block in this
		/// class passes it to DomainUtil.HandleException, and that decides whether to rethrow.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy"; 
		/// <summary>
		/// This is passed to every ValidateOrCreateTransaction call that takes an argument, so all
		/// those calls share one transaction setting.
		/// </summary>
		private static readonly bool noTranByDefault = false;
	 
 

		/// <summary>
		///	Gets a SecurityContext that defines the security policy for this entity
		/// <seecred cref="SecurityContext"/>
		/// </summary>
		public static SecurityContext<DocumentPropertyTypeRelationship> SecurityContext
		{
			get{ return securityContext; }
		}		

		#region GetByTypeId
		
		/// <summary>
		///		Gets rows from the datasource based on the Type_id index key.		
		///		Fill a <see cref="DocumentPropertyTypeRelationship"/> with the returned records.
		///</summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DocumentPropertyTypeRelationship> GetByTypeId(Int16 _typeId)
		{
  			SecurityContext.IsAuthorized("GetByTypeId");

			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				// Read methods open or join a transaction but never commit it. They only roll back
				// when an error occurs.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = new TList<DocumentPropertyTypeRelationship>(provider.GetByTypeId(tm, _typeId));
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				// The exception is rethrown only when the configured policy asks for it. Otherwise
				// the call returns null, so callers must treat null as a possible failed read, not
				// only as "no rows".
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the Type_id index key.		
		///		Fill a <see cref="DocumentPropertyTypeRelationship"/> with the returned records.
		///</summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<DocumentPropertyTypeRelationship> GetByTypeId(Int16 _typeId, int start, int pageLength, out int totalCount)
		{
  			SecurityContext.IsAuthorized("GetByTypeId");

			// Preset to -1 so that a failure handled without rethrow leaves a recognisable count
			// rather than an unassigned out value.
			totalCount = -1;
			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = new TList<DocumentPropertyTypeRelationship>(provider.GetByTypeId(tm, _typeId, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				// If the policy swallows the error, totalCount keeps the -1 set before the try. A
				// caller can use that to tell a failed read from an empty page, which reports 0.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		#endregion

				
				
		#region GetById
		
		/// <summary>
		///	Gets an instance of <see cref="DocumentPropertyTypeRelationship"/> class based on the main Key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyTypeRelationship Get(DocumentPropertyTypeRelationshipKey key)
		{
			// Only the Id part of the key is used. Any other key members are ignored.
			return GetById(key.Id);
		}		

		/// <summary>
		///		Gets rows from the datasource based on the IDX_DocumentPropertyTypeRelationship_id index key.		
		///		Fill a <see cref="DocumentPropertyTypeRelationship"/> with the returned records.
		///</summary>
		/// <returns>An instance of <see cref="DocumentPropertyTypeRelationship"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeRelationship GetById(int _id)
		{
  			SecurityContext.IsAuthorized("GetById");

			DocumentPropertyTypeRelationship entity = null;
						
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entity = provider.GetById(tm, _id);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the IDX_DocumentPropertyTypeRelationship_id index key.		
		///		Fill a <see cref="DocumentPropertyTypeRelationship"/> with the returned records.
		///</summary>
		/// <returns>An instance of <see cref="DocumentPropertyTypeRelationship"/> class.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual DocumentPropertyTypeRelationship GetById(int _id, int start, int pageLength, out int totalCount)
		{
  			SecurityContext.IsAuthorized("GetById");

			totalCount = -1;
			DocumentPropertyTypeRelationship entity = null;
						
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entity = provider.GetById(tm, _id, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		#endregion

        #region GetAll
		
		/// <summary>
		///		Gets All rows from the datasource.		
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> class.</returns>
		public override TList<DocumentPropertyTypeRelationship> GetAll()
		{
			
  			SecurityContext.IsAuthorized("GetAll");

			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.GetAll(tm);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		///		Gets All rows from the datasource.		
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> class.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> GetAll(int start, int pageLength, out int totalCount)
		{
			
  			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager transactionManager = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> GetPaged(out int totalCount)
		{
			// Passing 0 and Int32.MaxValue asks for every row as a single page. Null where and
			// order clauses leave filtering and order to the provider.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the SELECT statement.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeRelationship> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
  			SecurityContext.IsAuthorized("GetPaged");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationship> entityList = null;
    
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();					
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// Gets total of rows in the datasource
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the SELECT statement.</param>
		/// <returns>Integer value</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This still loads every matching row just to obtain the count. Its cost grows with
			// the table, and the rows are discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
            // If the policy swallowed an error, this is the -1 preset by GetPaged rather than a
            // row count.
            return totalCount;
		}
		
		#endregion
			
		#region Find

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DATASOURCE.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the SELECT statement.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(string whereClause)
		{
  			SecurityContext.IsAuthorized("Find");

			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				// whereClause is handed to the provider as text. Any caller input inside it must
				// be controlled before it reaches this method.
				entityList = provider.Find(tm, whereClause);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DocumentPropertyTypeRelationshipProvider.DataSource.		
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the SELECT statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. -1 indicates all remaining rows.</param>
		/// <param name="totalCount">Out. Number of total rows matching the where clause.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeRelationship> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
  			SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			TransactionManager tm = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Returns rows meeting the parameters condition from the DATASOURCE.		
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters (columns, values) to filter data. Specify Null to load all.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(IFilterParameterCollection parameters)
		{
			// The cast to String selects the orderBy overload. A bare null would be ambiguous
			// against the ISortColumnCollection overload.
			return Find(parameters, (String)null);
		}

		/// <summary>
		/// 	Returns rows meeting the parameters condition from the DataSource.
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters (columns, values) to filter data. Specify Null to load all.</param>
		/// <param name="sortColumns">SortColumnCollection collection of <see cref="SortColumn"/> specifying columns and sort order to filter data. Specify Null or empty collection for default ordering.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// A null sort collection becomes a null orderBy, which means the provider's default
			// ordering.
			return Find(parameters, sortColumns == null ? (String)null : sortColumns.ToString());
		}

		/// <summary>
		/// 	Returns rows meeting the parameters condition from the DATASOURCE.		
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters (columns, values) to filter data. Specify Null to load all.</param>
		/// <param name="orderBy">USE SqlParameter.ToString() Method To Generate the Order By Statement. Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(IFilterParameterCollection parameters, string orderBy)
		{
  			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.Find(tm, parameters, orderBy);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Returns rows meeting the parameters condition from the DataSource.		
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters (columns, values ) to filter data. Specify Null to load all.</param>
		/// <param name="sortColumns">SortColumnCollection collection of <see cref="SortColumn"/> specifying columns and sort order to filter data. Specify Null or empty collection for default order</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. -1 indicates all remaining rows.</param>
		/// <param name="count">Out. Number of total rows matching the parameters.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			return Find(parameters, sortColumns == null ? (string)null : sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Returns rows meeting the parameters condition from the DataSource.		
		/// </summary>
		/// <param name="parameters">IFilterParameterCollection of parameters (columns, values ) to filter data. Specify Null to load all.</param>
		/// <param name="orderBy">USE SqlParameter.ToString() Method To Generate the Order By Statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. -1 indicates all remaining rows.</param>
		/// <param name="count">Out. Number of total rows matching the parameters.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationship> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
  			SecurityContext.IsAuthorized("Find");

			count = -1;
			TransactionManager tm = null;
			TList<DocumentPropertyTypeRelationship> entityList = null;
			
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				entityList = provider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		#endregion "Find"
		
		#region Insert
		
		/// <summary> 
		/// Inserts a DocumentPropertyTypeRelationship record. 
		/// </summary>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyTypeRelationship entity)
		{
  			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly and never passes through the exception policy.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
						
			bool r = false;
			bool currentTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists.
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				r = provider.DocumentPropertyTypeRelationshipProvider.Insert(tm, entity);
					
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				// The rollback also reaches a transaction the caller opened. A failure here
				// therefore undoes earlier work in the same outer scope, not only this insert.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false both when the provider reports no insert and when the policy swallowed
			// an exception.
			return r;
		}

		/// <summary>
		/// Inserts multiple instances of DocumentPropertyTypeRelationship records. 
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance of DocumentPropertyTypeRelationship entities</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyTypeRelationship> Insert(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
  			SecurityContext.IsAuthorized("Insert");

			// The whole list is checked up front. One invalid entity rejects the entire batch
			// before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyTypeRelationship>(entityCollection));
			}
			
						
			bool currentTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists.			
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				// All rows go through one transaction, so when this call owns it, a failure
				// partway rolls back every row already inserted.
				provider.DocumentPropertyTypeRelationshipProvider.Insert(tm, entityCollection);
			
				// Commit Current Transaction If Not Already In A Transaction			
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same list instance is returned. Any values the provider sets on the entities
			// show up on the caller's objects.
			return entityCollection;
		}

		#endregion
		
		#region Update
		
		/// <summary>
		/// Updates an existing DocumentPropertyTypeRelationship record. 
		/// </summary>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyTypeRelationship entity)
		{
  			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool r = false;		
			bool currentTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				r = provider.DocumentPropertyTypeRelationshipProvider.Update(tm, entity);
				
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return r;
		}
		
		/// <summary> 
		/// Inserts or Updates a TList of DocumentPropertyTypeRelationship records. 
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance of DocumentPropertyTypeRelationship entities</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeRelationship> Update(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
  			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyTypeRelationship>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists. 
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;

				provider.DocumentPropertyTypeRelationshipProvider.Update(tm, entityCollection);

				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		#endregion
		
		#region Save
		/// <summary>
		/// Saves an existing DocumentPropertyTypeRelationship record calling the appropriate Insert or Update method. 
		/// </summary>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship</param>
		[DataObjectMethod(DataObjectMethodType.Update)]		
		public override DocumentPropertyTypeRelationship Save(DocumentPropertyTypeRelationship entity)
		{
  			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool currentTransaction = false;			
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists.
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				// The provider picks insert or update for the entity. This layer only wraps that
				// choice in the transaction and commit rules.
				provider.DocumentPropertyTypeRelationshipProvider.Save(tm, entity);
											
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The entity passed in is returned even if the policy swallowed an error, so a
			// returned entity does not prove it was saved.
			return entity;
		}

		/// <summary>
		/// Updates an existing list of DocumentPropertyTypeRelationship records. 
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance of DocumentPropertyTypeRelationship entities</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeRelationship> Save(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
  			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyTypeRelationship>(entityCollection));
			}
			bool currentTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists. 
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;

				provider.DocumentPropertyTypeRelationshipProvider.Save(tm, entityCollection);
				
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Delete

		/// <summary>
		///  Deletes an existing DocumentPropertyTypeRelationship record. 
		/// </summary>
		/// <param name="entity">MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationship</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyTypeRelationship entity)
		{
  			SecurityContext.IsAuthorized("Delete");

			// Delete also requires a valid entity. An entity that fails validation cannot be
			// deleted through this overload, but Delete(int) still accepts its Id.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool r = false;
			bool currentTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				r = provider.DocumentPropertyTypeRelationshipProvider.Delete(tm, entity);
				
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return r;
		}

		/// <summary>
		/// Deletes a list of DocumentPropertyTypeRelationship records. 
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> instance of DocumentPropertyTypeRelationship entities to delete</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyTypeRelationship> Delete(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
  			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyTypeRelationship>(entityCollection));
			}
			
			bool currentTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists. 
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				provider.DocumentPropertyTypeRelationshipProvider.Delete(tm, entityCollection);
				
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}	
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentPropertyTypeRelationshipKey key)
		{
			// Only the Id part of the key is used to delete.
			return Delete(key.Id);
		}

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _id)
		{
  			SecurityContext.IsAuthorized("Delete");

			bool r = false;
			bool currentTransaction = false;
			
			TransactionManager tm = null;
			
			try
			{
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				// This call uses the argument-less overload, unlike most methods here that pass
				// noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				
				r = provider.DocumentPropertyTypeRelationshipProvider.Delete(tm, _id);
				
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return r;
		}
		
        #endregion Delete

		#region DeepLoad
		
		/// <summary>
		/// 	Gets an instance of <see cref="DocumentPropertyTypeRelationship"/> filled with data from multiple tables based on the <i>complex</i> key of id.
		/// </summary>
        /// <param name="_id">A <c>Int32</c> instance.</param>
		/// <param name="deep">A boolean value; use true to load child object properties; otherwise, false.</param>
		/// <param name="deepLoadType">Type of deep load method we will be using.</param>
        /// <param name="childTypes">Types that will be affected when using DeepLoad method.</param>
        /// <returns>A <see cref="DocumentPropertyTypeRelationship"/> expanded.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeRelationship DeepLoadById(int _id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			
			bool currentTransaction = ConnectionScope.Current.HasTransaction;
			// GetById runs its own authorization check and error handling. A swallowed error gives
			// null, and deep loading is then skipped.
			DocumentPropertyTypeRelationship entity = GetById(_id);
			
			// A missing row returns null without attempting the child load.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes); 
			
			return entity;			
		}
	
		/// <summary>
		/// 	A <see cref="DocumentPropertyTypeRelationship"/> instance filled with data from multiple tables.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationship entity)
		{
			// With deep false, only the immediate related objects are loaded. An empty type list
			// leaves the choice of children to the provider's default.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeRelationship"/> object.
		/// </summary>
		///	<param name="entity">The <c>DocumentPropertyTypeRelationship</c> object to load. Cannot be a null reference.</param>
		/// <param name="deep">A boolean value; use true to load child object properties; otherwise, false.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationship entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		A <see cref="DocumentPropertyTypeRelationship"/> instance filled with data from multiple tables.
		/// </summary>
		/// <param name="entity">The <c>DocumentPropertyTypeRelationship</c> object to load. Cannot be a null reference.</param>
		/// <param name="deep">A boolean value; use true to load child object properties; otherwise, false.</param>
		/// <param name="deepLoadType">Type of deep load method we will be using.</param>
        /// <param name="childTypes">Types that will be affected when using DeepLoad method.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationship entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
            TransactionManager tm = null;
            
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				// The entity is filled in place. There is no return value, so a swallowed error
				// leaves it partly loaded with no signal.
				provider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeRelationship</c> object to load. Cannot be a null reference.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">List of <c>DocumentPropertyTypeRelationship</c> object to load. Cannot be a null reference.</param>
		/// <param name="deep">A boolean value; use true to load child object properties; otherwise, false.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeRelationship> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> object.
		/// </summary>
		///	<param name="entityCollection">List of <c>DocumentPropertyTypeRelationship</c> object to load. Cannot be a null reference.</param>
		/// <param name="deep">A boolean value; use true to load child object properties; otherwise, false.</param>
		/// <param name="deepLoadType">Type of deep load method we will be using.</param>
		/// <param name="childTypes">Types that will be affected when using DeepLoad method.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyTypeRelationship> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;

			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;
				
				provider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);				
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}		
		#endregion
		
		#region DeepSave
 
		/// <summary>
		/// 	Deep Save the <see cref="DocumentPropertyTypeRelationship"/> instance.
		/// </summary>
		/// <param name="entity">The <c>DocumentPropertyTypeRelationship</c> instance to be saved. </param>
		/// <remarks>Uses Smart Navigation for Deep Load. Selects bottom level children first</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeRelationship entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Save the <see cref="DocumentPropertyTypeRelationship"/> instance.
		/// </summary>
		/// <param name="entity">The <c>DocumentPropertyTypeRelationship</c> instance to be saved.</param>
		/// <param name="deepSaveType">Type of deep load method we will be using.</param>
		/// <param name="childTypes">Types that will be affected when using DeepSave method.</param>
		/// <remarks>Uses Smart Navigation for Deep Load. Selects bottom level children first</remarks>
        /// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeRelationship entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
    		
			// This check covers the root entity only. Child objects are checked, if at all, by the
			// provider during the deep save.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool r = false;
			bool currentTransaction = false;
			TransactionManager tm = null;
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;
			
			try
			{
				// Determine If Current Transaction Exists. 
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				// As in Delete(int), this uses the argument-less ValidateOrCreateTransaction
				// overload.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				 provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;
				// The root and its children are saved within one transaction. When this call owns
				// it, a failure in any child rolls back the whole graph.
				r = provider.DeepSave(tm, entity, deepSaveType, childTypes);
					
				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return r;
		}
		
		/// <summary>
		/// 	Deep Saves the <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DocumentPropertyTypeRelationship&gt;</c> instance to save.</param>
		/// <remarks>Uses Smart Navigation for Deep Load. Selects bottom level children first</remarks>
        /// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeRelationship> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Saves the <see cref="TList&lt;DocumentPropertyTypeRelationship&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DocumentPropertyTypeRelationship&gt;</c> instance to save.</param>
		/// <param name="deepSaveType">Type of deep load method we will be using.</param>
        /// <param name="childTypes">Types that will be affected when using DeepSave method.</param>
		/// <remarks>Uses Smart Navigation for Deep Load. Selects bottom level children first</remarks>
        /// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyTypeRelationship> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");    		
    		
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool r = false;
			bool currentTransaction = false;
			DocumentPropertyTypeRelationshipProviderBaseCore provider = null;			
			TransactionManager tm = null;
			
			try
			{
				// Determine If Current Transaction Exists. 
				currentTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				provider = ConnectionScope.Current.DataProvider.DocumentPropertyTypeRelationshipProvider;

				// The whole list and its children share one transaction, so a failure anywhere
				// undoes the entire batch when this call owns it.
				r = provider.DeepSave(tm, entityCollection, deepSaveType, childTypes);

				// Commit Current Transaction If Not Already In A Transaction
				if (currentTransaction == false)
					if (tm != null && tm.IsOpen)
						tm.Commit();
			}
			catch (Exception ex)
			{				
				if (tm != null && tm.IsOpen)
					tm.Rollback();
					
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false both when the provider reports failure and when the policy swallowed
			// an exception.
			return r;
		}
		#endregion		 


	}
}
