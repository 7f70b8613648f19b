#region using directives 

using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
			

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion


namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		Base service for <see cref="DocumentGroupNodeUserGroupRecord"/> entities.
	/// </summary>
	/// <remarks>
	/// Exception handling in NetTiers is implemented by the use of the 
	/// Microsoft Enterprise Library Framework.
	/// </remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecordServiceBase 
		: ServiceBase< DocumentGroupNodeUserGroupRecord, DocumentGroupNodeUserGroupRecordKey >
	{
		#region Security
		/// <summary>
		/// One context is shared by every instance and thread; each public operation asks it about
		/// a name such as "Find" or "Delete".
		/// </summary>
		private static SecurityContext< DocumentGroupNodeUserGroupRecord > securityContext = new SecurityContext< DocumentGroupNodeUserGroupRecord >();
		#endregion

		/// <summary>
		/// The policy name has to match an exception policy configured in Enterprise Library, or
		/// HandleException cannot apply it.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to every ValidateOrCreateTransaction call that takes an argument, so all those
		/// operations share one rule on opening a transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// Factory method to create an instance of the entity.
		/// </summary>
        public static DocumentGroupNodeUserGroupRecord CreateDocumentGroupNodeUserGroupRecord(
			int _nodeId, int _userGroupId, bool _isUser		)
		{
			DocumentGroupNodeUserGroupRecord instance = new DocumentGroupNodeUserGroupRecord();
			instance.NodeId = _nodeId;
			instance.UserGroupId = _userGroupId;
			instance.IsUser = _isUser;
			return instance;
        }

		/// <summary>
		/// Access to the security context
		/// </summary>
		public static SecurityContext< DocumentGroupNodeUserGroupRecord > SecurityContext
		{
			get{ return securityContext; }
		}

        /// <summary>
		/// Returns an instance of the entity class that matches the specified Key.
		/// </summary>
		/// <remarks>Returns null if entity is not found</remarks>
		/// <returns>Returns an instance of the entity class if found; otherwise, null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentGroupNodeUserGroupRecord Get(DocumentGroupNodeUserGroupRecordKey key)
		{
			// Only NodeId from the key is used, so a record is identified by its node id alone.
			return GetByNodeId(key.NodeId);
		}

		/// <summary>
		/// 	Returns the entity that matches the specified node id, or null if none is found.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentGroupNodeUserGroupRecord GetByNodeId(int _nodeId)
		{
			// This call's result is ignored, so it only stops the call if IsAuthorized throws on
			// its own.
			SecurityContext.IsAuthorized("GetByNodeId");
			
			DocumentGroupNodeUserGroupRecord entity = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				// Read methods never commit, so a transaction opened here stays with the
				// connection scope and is not finished by this method.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entity = dataLayer.DocumentGroupNodeUserGroupRecordProvider.GetByNodeId(tm, _nodeId);
			}	
			catch(Exception exc)
			{
				// Rolls back whenever the manager is still open, including a transaction the
				// caller began, so one failure here ends the caller's whole unit of work.
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				// A true result means the policy asks for a rethrow; with false the error is
				// swallowed and the method returns whatever was set before the failure, here null.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entity;
		}

        /// <summary>
		/// 	Returns the entity that matches the specified node id, or null if none is found.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentGroupNodeUserGroupRecord GetByNodeId(int _nodeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByNodeId");
			
			// Preset to -1 so that, if the provider throws and the policy swallows the error,
			// callers can tell "no count" from a real count of zero.
			totalCount = -1;
			DocumentGroupNodeUserGroupRecord entity = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entity = dataLayer.DocumentGroupNodeUserGroupRecordProvider.GetByNodeId(tm, _nodeId, start, pageLength, out totalCount);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		/// <summary>
		/// 	Returns all rows from the DocumentGroupNodeUserGroupRecord table.
		/// </summary>
		/// <returns>Returns a collection containing all the rows from the DocumentGroupNodeUserGroupRecord table.</returns>
        public override TList<DocumentGroupNodeUserGroupRecord> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.GetAll(tm);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}		

        /// <summary>
		/// 	Returns all rows from the DocumentGroupNodeUserGroupRecord table.
		/// </summary>
		/// <returns>A collection containing all the rows in the table.</returns>
		public virtual TList<DocumentGroupNodeUserGroupRecord> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			totalCount = -1;
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.GetAll(tm, start, pageLength, out totalCount);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}		


		/// <summary>
		///	Gets a TList of DocumentGroupNodeUserGroupRecord objects from the datasource based on paging parameters.
		/// </summary>
		/// <param name="totalCount">Total number of items in the datasource.</param>
		/// <returns>TList<DocumentGroupNodeUserGroupRecord> containing the items from the datasource.</returns>
		public virtual TList<DocumentGroupNodeUserGroupRecord> GetPaged (out int totalCount)
		{
			// Start 0 and a page length of Int32.MaxValue ask for every row in one page, with no
			// filter and no ordering.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		///	Gets a TList of DocumentGroupNodeUserGroupRecord objects from the datasource based on paging parameters.
		/// </summary>
		/// <param name="pageLength">Number of rows in a "page" of records</param>
		/// <param name="start">The starting row of the paging</param>
		/// <param name="totalCount">Total number of items in the datasource.</param>
		/// <returns>TList<DocumentGroupNodeUserGroupRecord> containing the items from the datasource.</returns>
		public virtual TList<DocumentGroupNodeUserGroupRecord> GetPaged (int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
	
        /// <summary>
		/// 	Returns rows meeting the whereClause condition from the DocumentGroupNodeUserGroupRecord table.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that rows must meet in order to be included in the result set.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. number of items in the resultset.</param>
		/// <returns>Returns a collection containing all the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified 
		/// where clause criteria and paged according to the start and end multiple row index.</returns>
		public override TList<DocumentGroupNodeUserGroupRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			totalCount = -1;
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// 	Returns the number of rows from the DocumentGroupNodeUserGroupRecord table that match the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that rows must meet in order to be counted.</param>
		/// <param name="totalCount">Out. Total number of matching rows.</param>
		/// <returns>The total number of matching rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Runs a full unpaged read only to obtain the count; the rows it returns are
			// discarded.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// Returns -1 when the read fails and the exception policy swallows the error.
			return totalCount;
		}
		
		/// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified
		/// 	WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that rows must meet in order to be included in the result set.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
		public virtual TList<DocumentGroupNodeUserGroupRecord> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Find(tm, whereClause);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		
        /// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that match the specified WHERE clause.
		///     Use the 'totalCount' output parameter to get total records in data source
		/// </summary>
		/// <returns>Returns a collection containing the matching rows from the DocumentGroupNodeUserGroupRecord table.</returns>
		public override TList<DocumentGroupNodeUserGroupRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
				
		/// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified parameter collection.
		/// </summary>
        /// <param name="parameters">The IFilterParameterCollection object that used to search records.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
		public virtual TList<DocumentGroupNodeUserGroupRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload, since a bare null would be ambiguous between the
			// string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
		
        /// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified parameter collection.
		/// </summary>
        /// <param name="parameters">The IFilterParameterCollection object that used to search records.</param>
        /// <param name="sortColumns">The SortColumnCollection object that used to sort.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
        public virtual TList<DocumentGroupNodeUserGroupRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null; its ToString output is used as the order-by text.
			return Find(parameters, sortColumns.ToString());
		}
		
        /// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified parameter collection.
		/// </summary>
        /// <param name="parameters">The IFilterParameterCollection object that used to search records.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
        public virtual TList<DocumentGroupNodeUserGroupRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
				entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Find(tm, parameters, orderBy);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		
        /// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified parameter collection.
		/// </summary>
        /// <param name="parameters">The IFilterParameterCollection object that used to search records.</param>
        /// <param name="sortColumns">The SortColumnCollection object that used to sort.</param>
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Out. Total number of matching rows.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
        public virtual TList<DocumentGroupNodeUserGroupRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; its ToString output is used as the order-by text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		} 

        /// <summary>
		/// 	Returns the rows from the DocumentGroupNodeUserGroupRecord table that matches the specified parameter collection.
		/// </summary>
        /// <param name="parameters">The IFilterParameterCollection object that used to search records.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Out. Total number of matching rows.</param>
		/// <returns>Returns a collection of all the rows in the table that match the specified criteria.</returns>
        public virtual TList<DocumentGroupNodeUserGroupRecord> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Preset to -1 so that a swallowed failure is not mistaken for zero matches.
			count = -1;
			TransactionManager tm = null;
			TList<DocumentGroupNodeUserGroupRecord> entityList = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataLayer = ConnectionScope.Current.DataProvider;
                entityList = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
				

        /// <summary>
		/// 	Inserts a DocumentGroupNodeUserGroupRecord object into database table.
		/// </summary>
		/// <param name="entity">DocumentGroupNodeUserGroupRecord object to be inserted.</param>
		/// <returns>true if insert operation successed; otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(DocumentGroupNodeUserGroupRecord entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The cast reaches IsValid and Error through EntityBaseCore; an invalid entity throws
			// before any transaction is opened.
			if ( !((EntityBaseCore)entity).IsValid ) throw new EntityNotValidException(entity, "Insert", ((EntityBaseCore)entity).Error);
			
			bool retVal = false;			
			bool previousTransaction = false;
			TransactionManager tm = null;
			
			try 
			{			
				// Read before ValidateOrCreateTransaction so that only a transaction opened by
				// this call is committed here.
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				NetTiersProvider dataLayer = ConnectionScope.Current.DataProvider;
				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Insert(tm, entity);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// False can also mean an error was swallowed by the exception policy, not only a
			// rejected insert.
			return retVal;
		}
		
		/// <summary>
		/// 	Inserts a set of DocumentGroupNodeUserGroupRecord objects into database table .
		/// </summary>  
		/// <param name="entityCollection">DocumentGroupNodeUserGroupRecord collection object to be inserted.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentGroupNodeUserGroupRecord> Insert(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// validate entities
			if (!entityCollection.IsValid)
			{
				// The whole list is refused if any item is invalid, so nothing is written in part.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentGroupNodeUserGroupRecord>(entityCollection));
			}
			
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.Insert(tm, entityCollection);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		
			// The same list is returned; it is returned as is even when the exception policy
			// swallowed an error.
			return entityCollection;
		}
		
				
        /// <summary>
		/// 	Updates a DocumentGroupNodeUserGroupRecord object in the database.
		/// </summary>
		/// <param name="entity">DocumentGroupNodeUserGroupRecord object to be updated.</param>
		/// <returns>true if update operation successed; otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(DocumentGroupNodeUserGroupRecord entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Runs before the transaction starts, so no database work is done for an invalid
			// entity.
			if ( !((EntityBaseCore)entity).IsValid ) throw new EntityNotValidException(entity, "Update", ((EntityBaseCore)entity).Error);
						
			bool retVal = false;			
			bool previousTransaction = false;
			TransactionManager tm = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				NetTiersProvider dataLayer = ConnectionScope.Current.DataProvider;
				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Update(tm, entity);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retVal;	
		}
		
		
		/// <summary>
		/// 	Updates a set of DocumentGroupNodeUserGroupRecord objects in the database.
		/// </summary>  
		/// <param name="entityCollection">DocumentGroupNodeUserGroupRecord list object to be updated.</param>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNodeUserGroupRecord> Update(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// validate entities
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentGroupNodeUserGroupRecord>(entityCollection));
			}
			
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.Update(tm, entityCollection);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}


		/// <summary>
		/// 	Save the DocumentGroupNodeUserGroupRecord object in database. If exist it will update, otherwise it will add.
		/// </summary>  
		/// <param name="entity">DocumentGroupNodeUserGroupRecord object to be saved.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override DocumentGroupNodeUserGroupRecord Save(DocumentGroupNodeUserGroupRecord entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Save decides in the provider whether to insert or update, and the same instance is
			// returned, not one reloaded from storage.
			if ( !((EntityBaseCore)entity).IsValid ) throw new EntityNotValidException(entity, "Save", ((EntityBaseCore)entity).Error);
			
			bool previousTransaction = false;
			TransactionManager tm = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				NetTiersProvider dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.Save(tm, entity);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		
		/// <summary>
		/// 	Save the DocumentGroupNodeUserGroupRecord list object in database. If exist it will update, otherwise it will add.
		/// </summary>  
		/// <param name="entityCollection">DocumentGroupNodeUserGroupRecord list object to be saved.</param>
		/// <returns>a TList which contains the list.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentGroupNodeUserGroupRecord> Save(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// validate entities
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentGroupNodeUserGroupRecord>(entityCollection));
			}
			
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.Save(tm, entityCollection);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
				
        /// <summary>
		/// 	Deletes a DocumentGroupNodeUserGroupRecord object from database.
		/// </summary>
		/// <param name="entity">DocumentGroupNodeUserGroupRecord object to be deleted.</param>
		/// <returns>true if delete operation successed; otherwise, false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(DocumentGroupNodeUserGroupRecord entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity, so an entity failing its rules cannot be
			// removed by this overload.
			if ( !((EntityBaseCore)entity).IsValid ) throw new EntityNotValidException(entity, "Delete", ((EntityBaseCore)entity).Error);
			
			bool retVal = false;
			bool previousTransaction = false;
			TransactionManager tm = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				NetTiersProvider dataLayer = ConnectionScope.Current.DataProvider;
				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Delete(tm, entity);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// 	Deletes a list of DocumentGroupNodeUserGroupRecord objects from database.
		/// </summary>  
		/// <param name="entityCollection">DocumentGroupNodeUserGroupRecord list object to be deleted.</param>
		/// <returns>The deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentGroupNodeUserGroupRecord> Delete(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// validate entities
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentGroupNodeUserGroupRecord>(entityCollection));
			}
			
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.Delete(tm, entityCollection);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		///		Deletes a DocumentGroupNodeUserGroupRecord object from database using it's Key.
		/// </summary>
		/// <param name="key"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentGroupNodeUserGroupRecordKey key)
		{
			// Only NodeId from the key is used, so deleting by key is the same as deleting by node
			// id.
			return Delete(key.NodeId);
		}

		/// <summary>
		/// 	Deletes a row from the DocumentGroupNodeUserGroupRecord table through an Index.
		/// </summary>
		/// <param name="_nodeId">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _nodeId)
		{
			// This overload has no validity check, since it receives only a node id.
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			bool previousTransaction = false;
			TransactionManager tm = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the no-argument overload instead of passing noTranByDefault, so the
				// transaction choice here follows that overload's default.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// get an instance of the Provider that was called from this class
				NetTiersProvider dataLayer = ConnectionScope.Current.DataProvider;
				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.Delete(tm, _nodeId);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}

		
		#region DeepLoad Methods

        /// <summary>
		/// 	Deep Loads the object.
		/// </summary>
		/// <param name="_nodeId">Primary key value.</param>
		/// <param name="deep">
		///		<c>true</c> to recursively get all items in the tree, 
		///		<c>false</c> otherwise.
		/// </param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of child types to load or exclude.
		///	</param>
		/// <exclude/>
		/// <remarks>Always returns null if entity is not found</remarks>
		/// <returns>Returns an instance of the entity class if found; otherwise, null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentGroupNodeUserGroupRecord DeepLoadByNodeId(int _nodeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByNodeId");
			
			// Captured but never read; GetByNodeId and DeepLoad each manage the transaction on
			// their own.
			bool previousTransaction = ConnectionScope.Current.HasTransaction;
			// Null when no row matches, and also when the exception policy swallows a lookup
			// error.
			DocumentGroupNodeUserGroupRecord entity = GetByNodeId(_nodeId);
			// Skipping the deep load on null keeps DeepLoad from receiving a missing entity.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entity"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(DocumentGroupNodeUserGroupRecord entity)
		{	
			// Shallow load with no child types listed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="deep"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(DocumentGroupNodeUserGroupRecord entity, bool deep)
		{	
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType"></param>
		/// <param name="childTypes"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(DocumentGroupNodeUserGroupRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				// Read-only, so nothing is committed; an open transaction stays with the scope.
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		#region DeepLoad Collections
		
		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <param name="deep"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<DocumentGroupNodeUserGroupRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the object.
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType"></param>
		/// <param name="childTypes"></param>
		/// <exclude/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<DocumentGroupNodeUserGroupRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;

			NetTiersProvider dataLayer = null;
			
			try 
			{			
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// get an instance of the Provider that was called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
				dataLayer.DocumentGroupNodeUserGroupRecordProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}	
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}

		#endregion
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DocumentGroupNodeUserGroupRecord object with criteria based of a EntityDeepSaveType.
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupNodeUserGroupRecord"/> instance</param>
		/// <exclude/>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(DocumentGroupNodeUserGroupRecord entity)
		{				
			return DeepSave(entity, DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Save the entire object graph of the DocumentGroupNodeUserGroupRecord object with criteria based of a EntityDeepSaveType.
		/// </summary>
		/// <param name="entity"><see cref="DocumentGroupNodeUserGroupRecord"/> instance</param>
		/// <param name="deepSaveType">Type of DeepSave</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of child types to save while performing the save operations.
		///	</param>
		/// <exclude/>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(DocumentGroupNodeUserGroupRecord entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Checked before any transaction is opened, so an invalid entity never touches the
			// connection scope.
			if ( !((EntityBaseCore)entity).IsValid )
			{
				// Unlike Save and Insert, no error text is passed, so the exception carries no
				// per-field validation message.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				previousTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike most methods here, this calls the no-argument overload, so whether a new
				// scope opens a transaction follows that overload's default rather than
				// noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// get an instance of the Provider that were called from this class
				dataLayer = ConnectionScope.Current.DataProvider;
                
				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Returns false when the provider reports no change, and also when the exception
			// policy swallows an error, so false does not prove nothing was attempted.
			return retVal;
		}
			
		#region DeepSave Collections
		
		/// <summary>
		/// Deep Saves the TList<DocumentGroupNodeUserGroupRecord> object graph with changes made to each child objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DocumentGroupNodeUserGroupRecord&gt; instance</param>
		/// <exclude/>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<DocumentGroupNodeUserGroupRecord> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Saves the TList<DocumentGroupNodeUserGroupRecord> object graph with changes made to each child objects.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DocumentGroupNodeUserGroupRecord&gt; instance</param>
		/// <param name="deepSaveType">Type of DeepSave</param>
		/// <param name="childTypes">
		///		<see cref="Type"/> array of child types to save while performing the save operations.
		///	</param>
		/// <exclude/>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<DocumentGroupNodeUserGroupRecord> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// No error list is attached here, unlike the collection Save, Insert and Update
				// paths.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
						
			bool retVal = false;
			bool previousTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataLayer = null;
			
			try 
			{			
				// Read before ValidateOrCreateTransaction so that only a transaction opened by
				// this call is committed here; a caller's transaction is left for the caller to
				// commit.
				previousTransaction = ConnectionScope.Current.HasTransaction;
				// Calls the no-argument overload, so the transaction default here may differ from
				// the one the single-item calls pass through noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataLayer = ConnectionScope.Current.DataProvider;

				retVal = dataLayer.DocumentGroupNodeUserGroupRecordProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				// if the transaction was created here, commit it here.
				if (!previousTransaction && tm != null  && tm.IsOpen) tm.Commit();
			}
			catch(Exception exc)
			{
				if ((tm != null) && tm.IsOpen) 
					tm.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return retVal;
		}
			
		#endregion


		#endregion

		
	} // End Class

} // End namespace
