#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// The base service implementation of the <see cref="DbVersion"/> domain type.
	///</summary>
	partial class DbVersionServiceBase
	{
		#region IDbVersionService Methods	
		
		#region Get
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The key of the row to retrieve.</param>
		/// <returns>An instance of the <see cref="DbVersion"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DbVersion Get(DbVersionKey key)
		{
			// Only VersionId from the key is used, so this behaves exactly like GetByVersionId,
			// including its authorization check and error handling.
			return GetByVersionId(key.VersionId);
		}
		#endregion
			
		#region GetByVersionId
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_versionId">The Version Id.</param>
		/// <returns>An instance of the <see cref="DbVersion"/>  class.</returns>
		/// <remarks>
		/// This method wraps to call the DAL data method.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DbVersion GetByVersionId(System.Int16 _versionId)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("GetByVersionId");
			
	
			DbVersion entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				// Joins the transaction already open on the current ConnectionScope, or gets one
				// for this call; reads never commit it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entity = currentProvider.DbVersionProvider.GetByVersionId(transactionManager, _versionId);	
			}
			catch (Exception ex)
			{
				// Rollback runs only when a manager was obtained and is still open, so a failure
				// inside ValidateOrCreateTransaction itself skips it.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				// The exception is rethrown only when the policy asks for it; otherwise the method
				// falls through and returns null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		#endregion

		#region GetByVersionId (with Paging)
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_versionId">The Version Id.</param>
		/// <param name="start">Start return row index.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		/// This method wraps to call the DAL data method.
		/// </remarks>
		/// <returns>An instance of the <see cref="DbVersion"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DbVersion GetByVersionId(System.Int16 _versionId, int start, int pageLength, out int totalCount)
		{			
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("GetByVersionId");
			
			// Stays -1 when the provider call throws and the policy swallows the error, so callers
			// can tell a failed count from an empty result of 0.
			totalCount = -1;
			
			DbVersion entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The provider writes totalCount through the out parameter; if it throws first,
				// the -1 set above is what the caller sees.
				entity = currentProvider.DbVersionProvider.GetByVersionId(transactionManager, _versionId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		#endregion
		
		#endregion
			
		///<summary>
		/// Gets all <see cref="DbVersion"/> objects from the datasource.
		///</summary>
        ///<remarks>
        /// Consider using filtered method whenever possible.
        ///</remarks>
		///<returns>Collection of all <c>DbVersion</c> objects.</returns>		
		public override TList<DbVersion> GetAll()
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("GetAll");

			TList<DbVersion> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Loads every row with no paging; the result is null, not an empty list, when the
				// call fails and the policy swallows the error.
				entityList = currentProvider.DbVersionProvider.GetAll(transactionManager);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		#region GetAll (with Paging)

        /// <summary>
        /// Gets all <see cref="DbVersion"/> objects from the datasource by paging.
        /// </summary>
        /// <remarks>
        /// Consider using filtered method whenever possible.
        /// </remarks>
        /// <param name="start">Start return row index.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out. The total number of rows in the datasource.</param>
        /// <returns>A <see cref="DbVersion"/> object.</returns>
		public virtual TList<DbVersion> GetAll(int start, int pageLength, out int totalCount)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("GetAll");
			
			// Left at -1 when the call fails and the exception is not rethrown.
			totalCount = -1;
			
			TList<DbVersion> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DbVersionProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		/// Gets rows from the datasource based on the current criteria and the specified paging.
		/// </summary>
		/// <param name="totalCount">out. The total number of rows in the datasource.</param>
        /// <returns>A <see cref="TList&lt;DbVersion&gt;"/> class.</returns>
		public virtual TList<DbVersion> GetPaged(out int totalCount)
		{
			// Null filter and order with start 0 and int.MaxValue rows asks for every row in one
			// page.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets rows from the datasource based on the current criteria and the specified paging.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. The total number of rows in the datasource.</param>
        /// <returns>A <see cref="TList&lt;DbVersion&gt;"/> class.</returns>
		public virtual TList<DbVersion> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);			
		}

		/// <summary>
		/// Gets rows from the datasource based on the current criteria and the specified paging.
		/// </summary>
        /// <param name="whereClause">The Sql Filtered Clause. Examples: "[Id] BETWEEN 0 AND 1000", "[Id]=@Id", "[Id]=@Id AND [Name]=@Name".</param>
        /// <param name="orderBy">The sql Order By clause. Examples: "[CompanyName], [CompanyId] DESC", "View Column1 Desc,View Column2,View Column3 ASC".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the datasource.</param>
        /// <returns>A <see cref="TList&lt;DbVersion&gt;"/> class.</returns>
		public override TList<DbVersion> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("GetPaged");
	
			// Remains -1 on a swallowed failure; a successful call overwrites it through the
			// provider's out parameter.
			totalCount = -1;
			
			TList<DbVersion> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy go to the provider as SQL text, so they must be SQL
				// fragments such as "[VersionId] > 3"; null means no filter or order.
				entityList = currentProvider.DbVersionProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets the count rows from the datasource based on the current criteria.
		/// </summary>
        /// <param name="whereClause">The Sql Filtered Clause. Examples: "[Id] BETWEEN 0 AND 1000", "[Id]=@Id", "[Id]=@Id AND [Name]=@Name".</param>
		/// <param name="totalCount">out. The total number of rows in the datasource.</param>
        /// <returns>The count of the rows found.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// you can get the count result simply by call GetPaged method
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			
			// Returns the count produced by GetPaged with a single page of int.MaxValue rows; the
			// rows read are discarded, and a swallowed failure returns -1.
			return totalCount;
		}
		
		#endregion GetPaged
	
		#region Find
		
		/// <summary>
		/// Gets rows from the datasource based on the current criteria using the specified where clause.
		/// </summary>
		/// <param name="whereClause">The Sql Filtered Clause. Examples: "[Id] BETWEEN 0 AND 1000", "[Id]=@Id", "[Id]=@Id AND [Name]=@Name".</param>
		/// <returns>A <see cref="TList&lt;DbVersion&gt;"/> class.</returns>
		public virtual TList<DbVersion> Find(string whereClause)
		{
            // Enforce transactional capabilities.
            SecurityContext.IsAuthorized("Find");
            
			TList<DbVersion> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// whereClause is handed to the provider unchanged as a SQL fragment.
				entityList = currentProvider.DbVersionProvider.Find(transactionManager, whereClause);				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
        
		
		/// <summary>
		/// Gets rows from the datasource based on the current criteria and the specified paging.
		/// </summary>
		/// <param name="whereClause">The Sql Filtered Clause. Examples: "[Id] BETWEEN 0 AND 1000", "[Id]=@Id", "[Id]=@Id AND [Name]=@Name".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Out. The total number of rows in the datasource.</param>
		/// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public override TList<DbVersion> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Find");

			// -1 signals that no count came back, which happens when the provider call fails and
			// the error is swallowed.
			totalCount = -1;
			
			TList<DbVersion> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DbVersionProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets rows from the datasource based on the specified parameters in the <see cref="SqlFilterParameterCollection"/> class.
		/// </summary>
		/// <param name="parameters">An instance of <see cref="IFilterParameterCollection"/> class.</param>
		/// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public virtual TList<DbVersion> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The null is cast to string so the compiler picks the orderBy overload rather than
			// the ISortColumnCollection one.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the specified parameters in the <see cref="SqlFilterParameterCollection"/> class.
		/// </summary>
		/// <param name="parameters">An instance of <see cref="SqlFilterParameterCollection"/> class.</param>
		/// <param name="sortColumns">An instance of <see cref="SortColumnCollection"/> class.</param>
        /// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public virtual TList<DbVersion> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns is dereferenced here, so a null collection throws before authorization
			// or any transaction is started.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Gets rows from the datasource based on the specified parameters in the <see cref="SqlFilterParameterCollection"/> class.
		/// </summary>
		/// <param name="parameters">An instance of <see cref="SqlFilterParameterCollection"/> class.</param>
		/// <param name="orderBy">The sql Order By clause. Examples: "[CompanyName], [CompanyId] DESC", "[View] Column1 Desc, Column2 ASC, Column3 ASC".</param>
        /// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public virtual TList<DbVersion> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<DbVersion> entityList = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DbVersionProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets rows from the datasource based on the specified parameters in the <see cref="SqlFilterParameterCollection"/> class.
		/// </summary>
		/// <param name="parameters">An instance of <see cref="IFilterParameterCollection"/> class.</param>
		/// <param name="sortColumns">An instance of <see cref="SortColumnCollection"/> class.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Out. The total number of rows in the datasource.</param>
		/// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public virtual TList<DbVersion> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, sortColumns must not be null; its ToString output becomes the ORDER BY
			// text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}	

		/// <summary>
		/// Gets rows from the datasource based on the specified parameters in the <see cref="IFilterParameterCollection"/>,
		/// and returns the results sorted according to the <see cref="SortColumnCollection"/>.
		/// </summary>
		/// <param name="parameters">An instance of <see cref="IFilterParameterCollection"/> class.</param>
		/// <param name="orderBy">The sql Order By clause. Examples: "[CompanyName], [CompanyId] DESC", "[View] Column1 Desc, Column2 ASC, Column3 ASC".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the datasource.</param>
		/// <returns>A <see cref="TList&lt;DbVersion&gt;"/> instance.</returns>
		public virtual TList<DbVersion> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Find");
			
			// Set before the call so that the out value is defined even if the provider throws and
			// the policy swallows it.
			count = -1;
			
			TransactionManager transactionManager = null;
			TList<DbVersion> entityList = null;
			NetTiersProvider currentProvider = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				entityList = currentProvider.DbVersionProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		#endregion Find		

        #region Insert
        /// <summary>
		///  Inserts a DbVersion object using a transaction if one already exists.
		/// </summary>
		/// <param name="entity"> 
		///		 The entity to insert.
		///		 <remarks>
		///			After inserting, the entity is updated to reflect any newly generated Identity column values.
		///		 </remarks>
		///	</param>
		/// <returns>A value indicating succeed or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DbVersion entity)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Insert");
			
			// Enforce business rules
			if (!entity.IsValid)
			{
				// Validation happens before a transaction is opened, so an invalid entity never
				// reaches the provider and nothing needs rolling back.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool returnResult = false;
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Recorded before ValidateOrCreateTransaction; if a transaction already existed,
				// the caller owns it and this method must not commit it.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
	
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Per the doc comment, the provider updates the entity with any newly generated
				// identity values after inserting.
				returnResult = currentProvider.DbVersionProvider.Insert(transactionManager, entity);					 				

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch ( Exception ex )
			{
				// On failure this rolls back even a transaction the caller opened, so the caller's
				// earlier work in that transaction is undone too.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				// Handle the exception if desired
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// False when the provider reported failure or when an exception was swallowed by the
			// policy.
			return returnResult;
		}
		#endregion
        
        #region Batch Methods

        #region Insert
        /// <summary>
		/// 	Inserts a collection of <c>DbVersion</c> objects in a single batch using a transaction if one already exists.
		/// </summary>
		/// <param name="entityCollection">Collection of entity objects to be inserted</param>
		/// <remarks>
		/// After inserting, the entity is updated to reflect any newly generated Identity column values.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DbVersion> Insert(TList<DbVersion> entityCollection)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is validated first; one invalid entity rejects the batch before
			// any row is written.
			if (!entityCollection.IsValid)
			{
				// The message is assembled from the error text of every entity in the list.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// True means an outer transaction exists, so the commit below is skipped and left
				// to its owner.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// All entities share one transaction, so a failure rolls back the entire batch
				// rather than leaving part of it saved.
				currentProvider.DbVersionProvider.Insert(transactionManager, entityCollection);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned, even when an error was swallowed and
			// nothing was stored.
			return entityCollection;
		}	
		#endregion
		
        #region Update
        /// <summary>
		/// 	Updates an existing <c>DbVersion</c> object using a transaction if one already exists.
		/// </summary>
		/// <param name="entity">The entity to update.</param>
		/// <returns>A value indicating succeed or not.</returns>
		/// <remarks>
		///		After the update, the ModifiedState of the entity is reset by calling AcceptChanges().
		///		In addition, references to the modified entities are also reset.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DbVersion entity)
		{
			// Enforce transactional capabilities.			
			SecurityContext.IsAuthorized("Update");
	
			// Enforce business rules
			if (!entity.IsValid)
			{
				// Checked before any transaction work, so an invalid entity leaves the database
				// untouched.
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

            bool returnResult = false;
            bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Must be read before a transaction may be created below, otherwise the method
				// could not tell its own transaction from the caller's.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
	
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Per the doc comment, the provider resets the entity's modified state with
				// AcceptChanges after a successful update.
				returnResult = currentProvider.DbVersionProvider.Update(transactionManager, entity);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch ( Exception ex )
			{
				// Rolls back whatever transaction is open, including one the caller started.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				// Handle the exception if desired
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}


		/// <summary>
		/// 	Updates a collection of <c>DbVersion</c> objects in a single batch using a transaction if one already exists.
		/// </summary>
		/// <param name="entityCollection">The entity collection to update.</param>
		/// <remarks>
		/// After the update, the ModifiedState is reset by calling AcceptChanges().
		/// In addition, references to the modified entities are also reset.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DbVersion> Update(TList<DbVersion> entityCollection)
		{
			// Enforce transactional capabilities.			
			SecurityContext.IsAuthorized("Update");
			
			// Any invalid entity aborts the whole batch before a transaction starts.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// Commit below happens only when this call created the transaction.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DbVersionProvider.Update(transactionManager, entityCollection);
	
				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned whether or not the update succeeded when the error
			// was swallowed.
			return entityCollection;
		}

		#endregion


		#region Save
		
		/// <summary>
		///  Saves a DbVersion object
		///  using a transaction if one already exists (session).
		///  <remarks>
		///  	If the object has not been pre-loaded, use the Insert() method.  
		///  	If the object has been pre-loaded, use the Update() method.  
		///  	Otherwise use this method.
		///  </remarks>
		/// </summary>
		/// <param name="entity">The entity to insert or update.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DbVersion Save(DbVersion entity)
		{
			// Enforce transactional capabilities.			
			SecurityContext.IsAuthorized("Save");
	
			// Enforcing business rules
			if (!entity.IsValid)
			{
				// Save validates like Insert and Update, so an invalid entity is rejected before
				// the provider decides between insert and update.
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			try
			{
				// An existing outer transaction stays open after this call and is committed by its
				// owner.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is not checked; the method returns the entity itself
				// whatever the outcome of a swallowed failure.
				currentProvider.DbVersionProvider.Save(transactionManager, entity);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				// Rollback affects a caller-owned transaction as well when one was open.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		#endregion
		
		#region Save (Batch)
		/// <summary>
		/// Saves a collection of <c>DbVersion</c> objects in a single batch using a transaction if one already exists.
		/// </summary>
		/// <param name="entityCollection"><c>DbVersion</c> collection to save</param>
		/// <returns> returns the collection of saved entities.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DbVersion> Save(TList<DbVersion> entityCollection)
		{
			// Enforce transactional capabilities.			
			SecurityContext.IsAuthorized("Save");
			
			// One invalid member rejects the entire batch before any row is saved.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// Decides whether this call owns, and therefore commits, the transaction.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DbVersionProvider.Save(transactionManager, entityCollection);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns the caller's collection instance, not a reloaded copy.
			return entityCollection;
		}

		#endregion
		#endregion
		
		#region Delete Methods
		
        /// <summary>
		///  Deletes a <see cref="DbVersion"/> object from the datasource.
		/// </summary>
		/// <param name="entity">An instance of <see cref="DbVersion"/> class to delete.</param>
		/// <returns>A value indicating succeed or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DbVersion entity)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Delete");

			// Deletion also requires a valid entity, so a record that fails validation cannot be
			// deleted through this overload; the key-based overload skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool returnResult = false;
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			try
			{
				// Commit is skipped when an outer transaction exists.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				returnResult = currentProvider.DbVersionProvider.Delete(transactionManager, entity);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// False when the provider deleted nothing or when a failure was swallowed.
			return returnResult;
		}
		
		/// <summary>
		/// Deletes a collection of <see cref="DbVersion"/> objects from the datasource.
		/// </summary>
		/// <param name="entityCollection">Collection of entity objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DbVersion> Delete(TList<DbVersion> entityCollection)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Delete");

			// The whole collection must be valid before any row is deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
		    bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// Only a transaction created by this call is committed here.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				currentProvider.DbVersionProvider.Delete(transactionManager, entityCollection);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns the same collection that was passed in.
			return entityCollection;
		}	   

        /// <summary>
        /// Deletes a <see cref="DbVersion"/> object from the datasource.
        /// </summary>
        /// <param name="key">An instance of <see cref="DbVersionKey"/> class to delete.</param>
        /// <returns>Returns true if operation suceeded; otherwise false.</returns>
        public bool Delete(DbVersionKey key)
        {
            // Only VersionId from the key is used; this overload runs no entity validation.
            return Delete(key.VersionId);
        }

		/// <summary>
        /// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_versionId">Primary Key.</param>
        /// <returns>Returns true if operation suceeded; otherwise false.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _versionId)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("Delete");

			// No entity exists here, so no IsValid check runs before deletion.
			bool returnResult = false;
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before the transaction is obtained so the commit below only happens for a
				// transaction this call created.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Start transaction for data method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Returns the provider's result, which is false when nothing was deleted.
				returnResult = currentProvider.DbVersionProvider.Delete(transactionManager, _versionId);

				// Commit transaction for data methods.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch(Exception ex)
			{
				// Rolls back even a caller-owned transaction on failure.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion		
		
		#region DeepLoad Methods
				
		#region DeepLoadType - "DeepLoadByXXX"
			#region GetByVersionId
		/// <summary>
		/// Gets a row from the DataSource based on its primary key and the specified DeepLoadType.
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N-Levels deep based of the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load an entity and all it's a property collection one or multiple levels down. If you don't want to 
        /// load property collection all the way down and stop at a certain level you can use this method to achieve the 
        /// operation. Setting deep to false is the same as just calling the GetByPrimaryKey() method, it will only load that
        /// entity, no property collections. Setting deep to true means it will load the entire object hiearchy.
        /// Deep Loads the entire hierarchy of <see cref="IEntity"/> object with criteria based of the child property
        /// collections down N levels.
		/// </remarks>
		/// <param name="_versionId">The Version Id.</param>
		/// <param name="deep">
		///		<para>True to deep load the object.</para>
		///		<para>False to not deep load the object and only bring back the parent entity.</para>
		/// </param>
		/// <param name="deepLoadType">
        ///		<see cref="DeepLoadType.IncludeChildren"/> = Deep Loads the specified child Type objects.
        ///		<see cref="DeepLoadType.ExcludeChildren"/> = Deep Loads all but the specified child Type objects.
		/// </param>
		/// <param name="childTypes">Child Type objects that are included/excluded in the DeepLoad based on the <see cref="DeepLoadType"/> specified.</param>
		/// <returns>An instance of the <see cref="DbVersion"/> .</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual DbVersion DeepLoadByVersionId(System.Int16 _versionId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("DeepLoadByVersionId");
            
			// This value is never read afterwards; GetByVersionId and DeepLoad manage transactions
			// themselves.
			bool autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
			// Authorization is checked three times on this path: DeepLoadByVersionId here, then
			// GetByVersionId, then DeepLoad.
			DbVersion entity = GetByVersionId(_versionId);
            // A missing row returns null without attempting a deep load.
            if (entity != null)
                this.DeepLoad(entity, deep, deepLoadType, childTypes);
            return entity;
		}
			#endregion
		#endregion
	
		#region DeepLoad By Instance Methods

		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> object with criteria based of the child 
		/// property collections only N-Levels deep based of the <see cref="DeepLoadType.ExcludeChildren"/>.
		/// </summary>
		/// <param name="entity">This <see cref="DbVersion"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DbVersion entity)
		{
			// deep is false and the exclusion list is empty, so only the parent entity is
			// processed.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> object with criteria based of said
		/// <see cref="DeepLoadType"/> specified.
		/// </summary>
        /// <param name="entity">This <see cref="DbVersion"/> instance.</param>
        /// <param name="deep">
		///		<para>True to deep load the object.</para>
		///		<para>False to not deep load the object and only bring back the parent entity.</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DbVersion entity, bool deep)
		{
			// ExcludeChildren with no types excludes nothing, so deep=true loads every child type.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> object with criteria based of said
		/// <see cref="DeepLoadType"/> and specified Entity Type.
		/// </summary>
        /// <param name="entity">This <see cref="DbVersion"/> instance.</param>
        /// <param name="deep">
		///		<para>True to deep load the object.</para>
		///		<para>False to not deep load the object and only bring back the parent entity.</para>
        /// </param>
		/// <param name="deepLoadType">
        ///		<see cref="DeepLoadType.IncludeChildren"/> = Deep Loads the specified child Type objects.
        ///		<see cref="DeepLoadType.ExcludeChildren"/> = Deep Loads all but the specified child Type objects.
		/// </param>
		/// <param name="childTypes">Child Type objects that are included/excluded in the DeepLoad based on the <see cref="DeepLoadType"/> specified.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DbVersion entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("DeepLoad");
			
			// open connection for data methods.
			TransactionManager transactionManager = null;
			// Deep loads never commit; they join the current transaction or get one for the read.
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place; no value is returned.
				currentProvider.DbVersionProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				// A failed load rolls back any open transaction, including one the caller started.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// end connection
		}
		#endregion
		
		#region DeepLoad Batch Method (TList<DbVersion>)
		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> objects in the collection with the specified child types.
		/// Deep Loads the entire hierarchy of this <see cref="DbVersion"/> object with criteria based of 
		/// the child property collections only N-Levels deep.
		/// </summary>
		/// <param name="entityCollection">This <see cref="DbVersion"/> collection object.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DbVersion> entityCollection)
		{
			// deep=false with an empty exclusion list loads only the listed parents.
			this.DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> objects in the collection with the specified child types.
		/// Deep Loads the entire hierarchy of this <see cref="DbVersion"/> object with criteria based of 
		/// the child property collections N-Levels deep.
		/// </summary>
		/// <param name="entityCollection">This <see cref="DbVersion"/> collection object.</param>
        /// <param name="deep">
		///		<para>True to deep load the object.</para>
		///		<para>False to not deep load the object and only bring back the parent entity.</para>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DbVersion> entityCollection, bool deep)
		{
			// With ExcludeChildren and an empty array nothing is excluded, so deep=true loads all
			// child types for every entity.
			this.DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, new System.Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="DbVersion"/> objects in the collection with the specified child types.
		/// Deep Loads the entire hierarchy of this <see cref="DbVersion"/> object with criteria based of 
		/// the child property collections specified by the <see cref="DeepLoadType"/> N-Levels deep.
		/// </summary>
		/// <param name="entityCollection">This <see cref="DbVersion"/> collection object.</param>
		/// <param name="deep">
		///		<para>True to deep load the object.</para>
		///		<para>False to not deep load the object and only bring back the parent entity.</para>
		/// </param>
		/// <param name="deepLoadType">
        ///		<see cref="DeepLoadType.IncludeChildren"/> = Deep Loads the specified child Type objects.
        ///		<see cref="DeepLoadType.ExcludeChildren"/> = Deep Loads all but the specified child Type objects.
		/// </param>
		/// <param name="childTypes">Type objects that are included/excluded in the DeepLoad based on the <see cref="DeepLoadType"/> type.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DbVersion> entityCollection, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("DeepLoad");
	
			// open connection for data methods.
			TransactionManager transactionManager = null;
			// Reads only, so no commit follows in this method.
			NetTiersProvider currentProvider = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				currentProvider = ConnectionScope.Current.DataProvider;
				// Each entity in the collection is filled in place within the same transaction.
				currentProvider.DbVersionProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				// Rollback here also discards a caller's uncommitted work in that transaction.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// end connection
		}		
		#endregion		

		#endregion
	
        #region DeepSave Methods
        /// <summary>
		/// Deep Save the entire object graph of the <see cref="DbVersion"/> instance 
		/// with using the default <see cref="DeepSaveType.IncludeChildren"/>.
        /// </summary>
		/// <param name="entity">This <see cref="DbVersion"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DbVersion entity)
		{
			// IncludeChildren with an empty type array is passed straight to the provider; what
			// that selects is decided there.
			return DeepSave(entity, DeepSaveType.IncludeChildren, new System.Type[]{});
		}

 		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DbVersion"/> instance 
		/// with using the default <see cref="DeepSaveType.IncludeChildren"/>.
        /// </summary>
		/// <param name="entity">This <see cref="DbVersion"/> instance.</param>
		/// <param name="deepSaveType">
		///		<para><see cref="DeepSaveType.IncludeChildren"/> - Include only the specified child Types in the Save.</para>
		/// 	<para><see cref="DeepSaveType.ExcludeChildren"/> - Exclude the specified child Types in the Save.</para>
		/// </param>
		/// <param name="childTypes">Include/Exclude the specified <see cref="Type"/> in the <see cref="DbVersion"/> operation using the <see cref="DeepLoadType"/> enumeration.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DbVersion entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Enforce transactional capabilities.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Enforcing business rules
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, the exception is built without the entity's
				// error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool returnResult = false;
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// Captured before the transaction is obtained, so only a transaction created here
				// is committed.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload, unlike the methods that pass noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// The whole graph is saved in one transaction, so a failure anywhere rolls back
				// every part of it.
				returnResult = currentProvider.DbVersionProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// Committed only when no outer transaction existed before this call.
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				// Rolls back even a caller-owned transaction on failure.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DbVersion"/> instance 
		/// with using the default <see cref="DeepSaveType.IncludeChildren"/>.
        /// </summary>
		/// <param name="entityCollection">This <see cref="DbVersion"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DbVersion> entityCollection)
		{
		    // Same defaults as the single-entity overload: IncludeChildren with no listed types.
		    return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new System.Type[]{}); 
		}

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DbVersion"/> instance 
		/// with using the default <see cref="DeepSaveType.IncludeChildren"/>.
        /// </summary>
		/// <param name="entityCollection">This <see cref="DbVersion"/> instance.</param>
		/// <param name="deepSaveType">
		///		<para><see cref="DeepSaveType.IncludeChildren"/> - Include only the specified child Types in the Save.</para>
		/// 	<para><see cref="DeepSaveType.ExcludeChildren"/> - Exclude the specified child Types in the Save.</para>
		/// </param>
		/// <param name="childTypes">Include/Exclude the specified <see cref="Type"/> in the <see cref="DbVersion"/> operation using the <see cref="DeepLoadType"/> enumeration.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DbVersion> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// One invalid member rejects the whole graph save before any transaction starts; no
			// error details are attached.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool returnResult = false;
			bool autoCommitTranByDefault = false;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;
			try
			{
				// Decides whether this call owns, and so commits, the transaction.
				autoCommitTranByDefault = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				currentProvider = ConnectionScope.Current.DataProvider;
				// Every entity graph in the collection shares one transaction, so all succeed or
				// all roll back together.
				returnResult = currentProvider.DbVersionProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!autoCommitTranByDefault && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
			
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// False when the provider reports failure or when an exception was swallowed by the
			// policy.
			return returnResult;
		}
		
		#endregion		
	}
}
