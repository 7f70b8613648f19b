using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	This class is the base class for the <see cref="SecurityAccessEntityType"/> service.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SecurityAccessEntityTypeServiceBase : ServiceBase<SecurityAccessEntityType, SecurityAccessEntityTypeKey>
	{
		#region Private members

		/// <summary>
		/// This string defines which Exception policy will apply to the methods that defines this exception policy tag.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// Determines if by default, the methods will be executed in one transaction without
		/// explicitly providing a transaction object.
		/// </summary>
		/// <remarks>This field should always be false. For databases that supports transactions,
		/// <see cref="SecurityAccessEntityTypeServiceBase"/> method calls not accompanied with an explicit <see cref="TransactionManager"/>, will execute
		/// in multiple transaction blocks which can provide data corruption in case a database error happens in the process.</remarks>
		private static readonly bool noTranByDefault = false;

        /// <summary>
        /// The securityContext property handle security.
        /// </summary>
        private static SecurityContext<SecurityAccessEntityType> securityContext = new SecurityContext<SecurityAccessEntityType>();
		#endregion Private members

		#region Utility methods

		#region Create entity from parameters
		/// <summary>
		/// Creates a new <see cref="SecurityAccessEntityType"/> instance.
		/// </summary>
		/// <remarks>
		/// This method will be called by generated proxies to create new instances.
		/// </remarks>
		public static SecurityAccessEntityType CreateSecurityAccessEntityType(Byte _entityTypeId, String _entityTypeDisplayName, String _entityTypeSystemName)
		{
			// Only sets the three columns; the entity is not saved or validated here.
			SecurityAccessEntityType entity = new SecurityAccessEntityType();

			entity.EntityTypeId = _entityTypeId;
			entity.EntityTypeDisplayName = _entityTypeDisplayName;
			entity.EntityTypeSystemName = _entityTypeSystemName;

			return entity;
		}
		#endregion #region Create entity from parameters
		#endregion
		#region SourceGenTag Property SecurityAccessEntityType GeneratedCodeSnippet contextProperty

	    /// <summary>
		/// Gets the SecurityContext for the current service. 
		/// </summary>
		public static SecurityContext<SecurityAccessEntityType> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion SecurityAccessEntityType GeneratedCodeSnippet contextProperty


		#region Avoiding base service method hiding
			
		/// <summary>
		/// Avoids base service method hiding.
		/// </summary>
		/// <seealso cref="ServiceBase{SecurityAccessEntityType, SecurityAccessEntityTypeKey}.Get(SecurityAccessEntityTypeKey)"/>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override SecurityAccessEntityType Get(SecurityAccessEntityTypeKey key)
		{
		
			// key must not be null; the Byte primary key is taken from it and the lookup goes
			// through GetByEntityTypeId, which performs the permission check.
			return GetByEntityTypeId(key.EntityTypeId);
			
		}		
		#endregion
		#region _SecurityAccessEntityTypeQueryCreation

				
		#region SourceGenTag Property SecurityAccessEntityType GeneratedCodeSnippet _SecurityAccessEntityTypeQueryCreation

		#region GetByEntityTypeId
		
		/// <summary>
		/// 	Gets entities from the database by <see cref="SecurityAccessEntityType.EntityTypeId"/> column.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]

		
		public virtual SecurityAccessEntityType GetByEntityTypeId(System.Byte _entityTypeId)
		{
		
			// The permission check runs outside the try block, so a denial is never handed to the
			// exception policy and always reaches the caller.
			SecurityContext.IsAuthorized("GetByEntityTypeId");
			
			
			SecurityAccessEntityType entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

				// Read paths never commit; when this call created the transaction, it is left open
				// for the scope to finish, and is only rolled back on error.
				entity = currentProvider.SecurityAccessEntityTypeProvider.GetByEntityTypeId(transactionManager, _entityTypeId);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					// The rollback runs even when the transaction belongs to the caller, so a
					// failed read or write here undoes the caller's earlier work in the same scope
					// as well.
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return entity;
		}	
		#endregion
		
		#region GetByEntityTypeId paged
		
		/// <summary>
		/// 	Gets entities from the database by <see cref="SecurityAccessEntityType.EntityTypeId"/> column.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual SecurityAccessEntityType GetByEntityTypeId(System.Byte _entityTypeId, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetByEntityTypeId");
			
			
			// Stays -1 if the provider throws and the policy swallows the exception, which lets
			// callers tell a failed count from a real zero.
			totalCount = -1;
			SecurityAccessEntityType entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

				// start and pageLength are handed straight to the provider with no range check.
				entity = currentProvider.SecurityAccessEntityTypeProvider.GetByEntityTypeId(transactionManager, _entityTypeId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();				
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return entity;
		}
		#endregion
				
		#region GetAll
		
		/// <summary>
		/// 	Gets All entities from the database.
		/// </summary>		        
		public override TList<SecurityAccessEntityType> GetAll()
		{
		    SecurityContext.IsAuthorized("GetAll");
			
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

                Results = currentProvider.SecurityAccessEntityTypeProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();							
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}
		#endregion
		
		#region GetAll paged
		
		/// <summary>
		/// 	Gets All entities from the database.
		/// </summary>		
		public virtual TList<SecurityAccessEntityType> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");
			
			// -1 marks "no count produced"; a successful query overwrites it through the out
			// argument.
			totalCount = -1;
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

                Results = currentProvider.SecurityAccessEntityTypeProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();							
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}
		#endregion
		#region GetPaged

		/// <summary>
		/// Gets All entities from the database without using Paging.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		public virtual TList<SecurityAccessEntityType> GetPaged(out int totalCount)
		{
			// Starts at row 0 with int.MaxValue as page length so every row comes back in one page
			// while totalCount is still filled.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// Gets All entities from the database.
		/// </summary>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		public virtual TList<SecurityAccessEntityType> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

        /// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>	
		public override TList<SecurityAccessEntityType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

                // whereClause and orderBy are passed as raw SQL fragments; null means no filter
                // and default order.
                Results = currentProvider.SecurityAccessEntityTypeProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();						
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}

        /// <summary>	
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>	
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads every matching row only to read the count, so the cost grows with the result
			// size, not with the count alone.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion

		#region Find
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies Sql WHERE condition for the rows returned. Sql expression without 
		/// the "WHERE" keyword.</param>
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
		public virtual TList<SecurityAccessEntityType> Find(string whereClause)
		{
            SecurityContext.IsAuthorized("Find");
			
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{ 
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

				Results = currentProvider.SecurityAccessEntityTypeProvider.Find(transactionManager, whereClause);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();						
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}
		
		#region FindPaged
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies Sql WHERE condition for the rows returned. Sql expression without 
		/// the "WHERE" keyword.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>	
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
		public override TList<SecurityAccessEntityType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{	
            SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try 
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                currentProvider = ConnectionScope.Current.DataProvider;

                // whereClause is raw SQL text without the WHERE keyword.
                Results = currentProvider.SecurityAccessEntityTypeProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();							
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}
		#endregion

        #region Find with IFilterParameterCollection Param
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters">Provide the filter columns and values to filters the query.</param>
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
		public virtual TList<SecurityAccessEntityType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
            // The cast picks the string orderBy overload; a bare null would be ambiguous between
            // the string and ISortColumnCollection overloads.
            return Find(parameters, (string)null);
		}

        /// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters">Provide the filter columns and values to filters the query.</param>
		/// <param name="sortColumns">The Sort Columns Collection of SortPair.</param>
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
        public virtual TList<SecurityAccessEntityType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
            // sortColumns must not be null; ToString is called on it directly and would throw
            // before the authorization check in the called overload.
            return Find(parameters, sortColumns.ToString());
		}

        /// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters">Provide the filter columns and values to filters the query.</param>
		/// <param name="orderBy">Specifies Sql order by condition for the rows returned. Sql expression without 
		/// the "ORDER BY" keywords.</param>
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
        public virtual TList<SecurityAccessEntityType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
            SecurityContext.IsAuthorized("Find");

            TransactionManager transactionManager = null;
			TList<SecurityAccessEntityType> Results = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // Get currentProvider
                currentProvider = ConnectionScope.Current.DataProvider;

                // Here filtering goes through a parameter collection instead of raw WHERE text;
                // orderBy is still raw SQL.
                Results = currentProvider.SecurityAccessEntityTypeProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}

        /// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters">Provide the filter columns and values to filters the query.</param>
		/// <param name="sortColumns">The Sort Columns Collection of SortPair.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSource.</param>	
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
        public virtual TList<SecurityAccessEntityType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
            // Same rule: a null sortColumns throws here, outside the try block, so it never
            // reaches the exception policy.
            return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

        /// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters">Provide the filter columns and values to filters the query.</param>
		/// <param name="orderBy">Specifies Sql order by condition for the rows returned. Sql expression without 
		/// the "ORDER BY" keywords.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows in the DataSource.</param>	
		/// <returns>Returns a <see cref="TList{SecurityAccessEntityType}"/> instance.</returns>
        public virtual TList<SecurityAccessEntityType> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    SecurityContext.IsAuthorized("Find");
			
			count = -1;
			
			TList<SecurityAccessEntityType> Results = null;
			TransactionManager transactionManager = null;
			NetTiersProvider currentProvider = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // Get currentProvider
                currentProvider = ConnectionScope.Current.DataProvider;

				// Get Results
                Results = currentProvider.SecurityAccessEntityTypeProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}

				// Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return Results;
		}
		#endregion

		#endregion  
		#endregion
		#endregion _SecurityAccessEntityTypeQueryCreation

		#region _SecurityAccessEntityTypeInsertUpdateDelete

		#region Insert methods		
		
        /// <summary>
        /// Inserts a <see cref="SecurityAccessEntityType"/> instance into the database.
        /// </summary>
        /// <remarks>
        /// Returns <c>True</c> if operation is successful.
        /// </remarks>
        /// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance.</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(SecurityAccessEntityType entity)
		{
            SecurityContext.IsAuthorized("Insert");
			
			// Validation runs after the permission check but before any transaction is opened, so
			// an invalid entity never touches the database and its EntityNotValidException is
			// thrown outside the exception policy.
			if ( !entity.IsValid )
		    {
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool result = false;
			bool hasTransaction = false;
		    TransactionManager transactionManager = null;
            
			try
			{
				// Read HasTransaction before ValidateOrCreateTransaction; afterwards a transaction
				// always exists, so reading it later would make every call look enlisted and
				// nothing would ever be committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                result = currentProvider.SecurityAccessEntityTypeProvider.Insert(transactionManager, entity);
				
				// Commit only when this call opened the transaction itself; when the caller
				// already had one in the ConnectionScope, committing here would end the caller's
				// unit of work early, so the outer owner decides.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return result;
		}
		        /// <summary>
		/// Insert a collection of <see cref="SecurityAccessEntityType"/> instance.
		/// </summary> 
		/// <param name="entityCollection">the collection of the entity to insert.</param>
		/// <remarks>Returns the inserted collection.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<SecurityAccessEntityType> Insert(TList<SecurityAccessEntityType> entityCollection)
		{
            SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is rejected if any item is invalid; no item is inserted in that
			// case.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<SecurityAccessEntityType>(entityCollection));
			}

			bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // The provider's bool results are not kept; the same collection instance is
                // returned whether or not each row was written.
                currentProvider.SecurityAccessEntityTypeProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			// Returned even when the exception policy swallowed a failure, so a returned
			// collection does not prove the insert happened.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods	

        /// <summary>
        /// Updates an existing <see cref="SecurityAccessEntityType"/> instance into the database.
        /// </summary>
        /// <remarks>
        /// Returns <c>True</c> if operation is successful.
        /// </remarks>
        /// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance.</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(SecurityAccessEntityType entity)
		{
            SecurityContext.IsAuthorized("Update");
			
			if ( !entity.IsValid )
		    {
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool hasTransaction = false;
			bool result = false;
		    TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// Save Result
                result = currentProvider.SecurityAccessEntityTypeProvider.Update(transactionManager, entity);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return result;
		}		
		        /// <summary>
		/// Updates an existing <see cref="SecurityAccessEntityType"/> instance.
		/// </summary>
		/// <param name="entityCollection">the collection of the entity to update.</param>
		/// <remarks>Returns the updated collection.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<SecurityAccessEntityType> Update(TList<SecurityAccessEntityType> entityCollection)
		{
            SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<SecurityAccessEntityType>(entityCollection));
			}

			bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // Save Result
                currentProvider.SecurityAccessEntityTypeProvider.Update(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			
			return entityCollection;
		}
		#endregion Update Methods
		
		#region Save methods
		
        /// <summary>
        /// Save a <see cref="SecurityAccessEntityType"/> instance.
        /// </summary>
        /// <remarks>
        /// Returns <c>SecurityAccessEntityType</c> instance.
        /// </remarks>
        /// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance.</param>
        /// <returns>returns <see langword="SecurityAccessEntityType"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override SecurityAccessEntityType Save(SecurityAccessEntityType entity)
		{
            SecurityContext.IsAuthorized("Save");
			
			if ( !entity.IsValid )
		    {
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			bool hasTransaction = false;
		    TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // The provider's result is ignored; the same entity instance is returned, with any
                // values the provider set on it.
                currentProvider.SecurityAccessEntityTypeProvider.Save(transactionManager, entity);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return entity;
		}		
		        /// <summary>
		/// Save a collection of <see cref="SecurityAccessEntityType"/> instance.
		/// </summary>
		/// <param name="entityCollection">the collection of the entity to save.</param>
		/// <remarks>Returns a collection of <see cref="SecurityAccessEntityType"/> instance</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<SecurityAccessEntityType> Save(TList<SecurityAccessEntityType> entityCollection)
		{
            SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<SecurityAccessEntityType>(entityCollection));
			}

			bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                currentProvider.SecurityAccessEntityTypeProvider.Save(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

        /// <summary>
        /// Deletes a <see cref="SecurityAccessEntityType"/> instance from the database.
        /// </summary>
        /// <remarks>
        /// Returns <c>true</c> if operation is successful.
        /// </remarks>
        /// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance.</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(SecurityAccessEntityType entity)
		{
            SecurityContext.IsAuthorized("Delete");
			
			// The entity must pass validation even to be deleted, so an entity with invalid field
			// values cannot be removed through this overload; the key-based Delete has no such
			// check.
			if ( !entity.IsValid )
		    {
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool hasTransaction = false;
			bool result = false;
		    TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

 				result = currentProvider.SecurityAccessEntityTypeProvider.Delete(transactionManager, entity);
 
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return result;
		}
		        /// <summary>
		/// Deletes a <see cref="SecurityAccessEntityType"/> instance.
		/// </summary>
		/// <param name="entityCollection">the collection of the entity to delete.</param>
		/// <remarks>Returns the deleted collection.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<SecurityAccessEntityType> Delete(TList<SecurityAccessEntityType> entityCollection)
		{
            SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<SecurityAccessEntityType>(entityCollection));
			}

			bool hasTransaction = false;
            TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                currentProvider.SecurityAccessEntityTypeProvider.Delete(transactionManager, entityCollection);
 
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			
			return entityCollection;
		}
		        /// <summary>
        /// Deletes a <see cref="SecurityAccessEntityType"/> instance from the database based on the <see cref="SecurityAccessEntityTypeKey"/>.
        /// </summary>
        /// <param name="key">The <see cref="SecurityAccessEntityTypeKey"/> object.</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
		public bool Delete(SecurityAccessEntityTypeKey key)
		{
			// key must not be null; its EntityTypeId is read before authorization runs.
			return Delete(key.EntityTypeId);
		}


		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_entityTypeId">. Primary Key.</param>
		/// <returns>Returns a <see cref="bool"/> instance. A bool true value indicates successful deletion of a row, otherwise false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Byte _entityTypeId)
		{
	        SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			// Rethrow only when the policy asks for it; if DomainUtil.HandleException returns
			// false the exception is swallowed and the method returns whatever its result variable
			// held, so a caller cannot tell a failure from an empty or negative outcome.
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
	            transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

			    result = currentProvider.SecurityAccessEntityTypeProvider.Delete(transactionManager, _entityTypeId);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return result;
		}
		#endregion Delete Methods
		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		/// <param name="_entityTypeId">. Primary Key.</param>
		/// <param name="deep">Flag to indicate type of deep loading desired. Supports Graphs with cycles.</param>
		/// <param name="deepLoadType">Type used to indicate how to load objects.</param>
		/// <param name="childTypes">Type array of the child properties to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual SecurityAccessEntityType DeepLoadByEntityTypeId(System.Byte _entityTypeId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
	        SecurityContext.IsAuthorized("DeepLoadByEntityTypeId");
			
			// The value read here is never used; DeepLoadByEntityTypeId itself opens no
			// transaction and leaves that to GetByEntityTypeId and DeepLoad.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;

		    // Two permission checks apply: this method's name and then GetByEntityTypeId and
		    // DeepLoad each check their own, so a caller needs all three.
		    SecurityAccessEntityType entity = this.GetByEntityTypeId(_entityTypeId);
			// A missing row yields null and skips the deep load instead of failing.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;	
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child property collections only N Levels Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityAccessEntityType entity)
		{
			// Non-recursive, all child types: EmptyTypes with IncludeChildren means no type
			// restriction.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child property collections only N Levels Deep.
		/// </summary>		
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		/// <param name="entity">SecurityAccessEntityType instance</param>
		/// <param name="deep">Flag to indicate type of deep loading desired. Supports Graphs with cycles.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityAccessEntityType entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		/// <param name="entity">SecurityAccessEntityType instance</param>
		/// <param name="deep">Flag to indicate type of deep loading desired. Supports Graphs with cycles.</param>
		/// <param name="deepLoadType">Type used to indicate how to load objects.</param>
		/// <param name="childTypes">Type array of the child properties to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(SecurityAccessEntityType entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");
			
            TransactionManager transactionManager = null;

			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

				// Like the other reads, a transaction opened here is not committed; only a failure
				// rolls it back.
				currentProvider.SecurityAccessEntityTypeProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child property collections only N Levels Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<SecurityAccessEntityType> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child property collections only N Levels Deep.
		/// </summary>		
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		/// <param name="entityCollection">TList&lt;SecurityAccessEntityType&gt; instance</param>
		/// <param name="deep">Flag to indicate type of deep loading desired. Supports Graphs with cycles.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<SecurityAccessEntityType> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="SecurityAccessEntityType"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.</remarks>
		/// <param name="entityCollection">TList&lt;SecurityAccessEntityType&gt; instance</param>
		/// <param name="deep">Flag to indicate type of deep loading desired. Supports Graphs with cycles.</param>
		/// <param name="deepLoadType">Type used to indicate how to load objects.</param>
		/// <param name="childTypes">Type array of the child properties to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SecurityAccessEntityType> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
		
            TransactionManager transactionManager = null;

 			try
			{
				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;

                // deep with a cyclic graph is handled by the provider; no depth limit is applied
                // here.
                currentProvider.SecurityAccessEntityTypeProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
		}
		
		#endregion
	
		#region Deep Save(s)

        /// <summary>
        /// Deep Saves the <see cref="SecurityAccessEntityType"/> instance with all of its Children objects and Entity Navigation object graph.
        /// </summary>
        /// <remarks>Some deep saves may not get to their desired depth due to circular references.</remarks>
        /// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance .</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
 		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(SecurityAccessEntityType entity)
		{
			// IncludeChildren with EmptyTypes saves every child property, not a filtered subset.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="SecurityAccessEntityType"/> instance with all of its Children objects and Entity Navigation object graph.
		/// </summary>
		/// <remarks>
		/// Some deep saves may not get to their desired depth due to circular references.
		/// <para>This overload accepts a <see cref="DeepSaveType"/> argument to indicate how to save objects.</para>
		/// </remarks>
		/// <param name="entity">A <see cref="SecurityAccessEntityType"/> instance .</param>
		/// <param name="childTypes">An array of <see cref="Type"/> objects to use in order to restrict the types of child properties to include when navigating the object graph.</param>		
		/// <param name="deepSaveType">An indication how to save the objects.</param>
		/// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
 		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(SecurityAccessEntityType entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{			
            SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entity.IsValid )
		    {
				// Unlike Insert and Update, no error text is passed to the exception here.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool hasTransaction = false;
			bool result = false;
		    TransactionManager transactionManager = null;
            NetTiersProvider currentProvider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                currentProvider = ConnectionScope.Current.DataProvider;
                
				// The provider walks the object graph; all writes share this one transaction so a
				// failure rolls back the whole graph, not only the root.
				result = currentProvider.SecurityAccessEntityTypeProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
 
				// commit transaction if it is created locally
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			// False either when the provider reports failure or when a swallowed exception left
			// the initial value.
			return result;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="SecurityAccessEntityType"/> instance with all of its Children objects and Entity Navigation object graph.
		/// </summary>
		/// <remarks>Some deep saves may not get to their desired depth due to circular references.</remarks>
        /// <param name="entityCollection">A <see cref="TList&lt;SecurityAccessEntityType&gt;"/> instance .</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<SecurityAccessEntityType> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="SecurityAccessEntityType"/> instance with all of its Children objects and Entity Navigation object graph.
		/// </summary>
		/// <remarks>
		/// Some deep saves may not get to their desired depth due to circular references.
		/// <para>This overload accepts a <see cref="DeepSaveType"/> argument to indicate how to save objects.</para>
		/// </remarks>
        /// <param name="entityCollection">A <see cref="TList&lt;SecurityAccessEntityType&gt;"/> instance .</param>
        /// <param name="childTypes">An array of <see cref="Type"/> objects to use in order to restrict the types of child properties to include when navigating the object graph.</param>
        /// <param name="deepSaveType">An indication how to save the objects.</param>
        /// <returns>returns <see langword="true"/> when succeed; otherwise, <see langword="false"/></returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<SecurityAccessEntityType> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{		
            SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// An invalid item anywhere in the collection stops the deep save before any write.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool hasTransaction = false;
			bool result = false;
		    TransactionManager transactionManager = null;
            NetTiersProvider currentProvider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;

				// Validate the Transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                currentProvider = ConnectionScope.Current.DataProvider;

				// Every entity in the collection and its children are saved in one transaction;
				// commit happens only after all have succeeded.
				result = currentProvider.SecurityAccessEntityTypeProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// commit transaction if it is created locally
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// rollback the transaction if any
				if (transactionManager is TransactionManager)
				{
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();					
				}
				
                // Handle Exception
                if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return result;
		}

		#endregion
		#endregion _SecurityAccessEntityTypeInsertUpdateDelete
	}
} // End of Namespace
