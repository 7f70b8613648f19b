#region Using Directives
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
	///<summary>
	/// An base class to implement the <see cref="IDocumentAdditionalXmlService"/> interface, it's a DataObject class.
	/// This type supports the NetTiers.Service framework and is not intended to be used directly from your code.
	/// This class must be public in order to be accessible from ObjectDataSource. Use it to define DataObject class.	
	///</summary>
	/// <remarks>You must not modify this class. To extend the functionalities of the <see cref="DocumentAdditionalXmlService"/> class, extend the <see cref="IDocumentAdditionalXmlService"/> interface.</remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlServiceBase : ServiceBase<DocumentAdditionalXml, DocumentAdditionalXmlKey>
	{	
		/// <summary>
		/// One SecurityContext is shared by every instance of this service, so authorization rules
		/// set on it apply to all callers of this entity type.
		/// </summary>
		private static SecurityContext<DocumentAdditionalXml> securityContext = new SecurityContext<DocumentAdditionalXml>();
		/// <summary>
		/// Current Layer Exception Policy used when a call to a Service Method fails.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		/// Passed to every ValidateOrCreateTransaction call that takes an argument; the
		/// single-entity Delete by id and both DeepSave overloads call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		/// <summary>
		/// <para>Default Constructor.</para>
		/// </summary>
		public DocumentAdditionalXmlServiceBase()
		{
		}
		
		/// <summary>
		/// A method to create a new <see cref="DocumentAdditionalXml"/> object.
		/// </summary>
		public static DocumentAdditionalXml CreateDocumentAdditionalXml(int _documentId, short _typeId, String _xml)
		{
			// Only builds the entity in memory and does not validate it; nothing reaches the
			// datasource until Insert or Save is called with it.
			DocumentAdditionalXml entity = new DocumentAdditionalXml();
		
			entity.DocumentId = _documentId;
		
			entity.TypeId = _typeId;
		
			entity.Xml = _xml;
		
			return entity;	
		}

		/// <summary>
		/// Each public method below calls IsAuthorized on this context with its own operation name
		/// before it touches the datasource.
		/// </summary>
		public static SecurityContext<DocumentAdditionalXml> SecurityContext
		{
			get { return securityContext; }
		}


		#region GetByTypeId

		/// <summary>
		/// 	Gets rows from the datasource with the given type.
		/// </summary>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,false)]
		public virtual TList<DocumentAdditionalXml> GetByTypeId(System.Int16 _typeId)
		{
			// The authorization check runs before any transaction exists, so a refused call never
			// opens a connection or leaves anything to roll back.
			SecurityContext.IsAuthorized("GetByTypeId");
			
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				// The lookup runs on the ambient ConnectionScope transaction. Read methods never
				// commit, so a transaction created here stays open in the scope after the method
				// returns.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = new TList<DocumentAdditionalXml>(DataProvider.DocumentAdditionalXmlProvider.GetByTypeId(transactionManager, _typeId));
			}
			catch(Exception _err)
			{	
				// On failure the open transaction is rolled back whether it was created here or
				// started by the caller, so earlier work in the same scope is lost too.
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				// The exception policy decides whether the error is rethrown. When it is not, the
				// method falls through and returns null, so callers must treat null as "failed or
				// not found".
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource with the given type.
		/// </summary>
		/// <param name="start">An int that represents the requested offset of the first record.</param>
		/// <param name="pageLength">An int that represents the requested number of records per page.</param>
		/// <param name="totalCount">Supplies a total number of records in this queryy, without considering pages.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,false)]
		public virtual TList<DocumentAdditionalXml> GetByTypeId(System.Int16 _typeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTypeId");
			// An out parameter must be assigned on every path. If the provider throws and the
			// policy swallows the error, the caller sees -1 rather than a real count.
			totalCount = -1;
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// start and pageLength are passed through unchanged; this layer does not check
				// them for negative values or zero.
				_entity = new TList<DocumentAdditionalXml>(DataProvider.DocumentAdditionalXmlProvider.GetByTypeId(transactionManager, _typeId, start, pageLength, out totalCount));
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		#endregion
		
				
		#region GetByDocumentId
		
		/// <summary>
		/// 	Gets a row from the datasource using the primary key fields as parameters.
		/// </summary>
		/// <remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		///<returns>Returns a DocumentAdditionalXml object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override DocumentAdditionalXml Get(DocumentAdditionalXmlKey key)
		{
			// Goes through GetByDocumentId, so the authorization name checked is
			// "GetByDocumentId", not "Get".
			return GetByDocumentId(key.DocumentId);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource by its primary key.
		/// </summary>
		/// <returns>Returns a DocumentAdditionalXml object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,false)]
		public virtual DocumentAdditionalXml GetByDocumentId(System.Int32 _documentId)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			
			DocumentAdditionalXml _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// Returns null when no row has this document id, and null as well when an error is
				// swallowed by the policy.
				_entity = DataProvider.DocumentAdditionalXmlProvider.GetByDocumentId(transactionManager, _documentId);
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		/// <summary>
		/// 	Gets a row from the datasource by its primary key.
		/// </summary>
		/// <param name="start">An int that represents the requested offset of the first record.</param>
		/// <param name="pageLength">An int that represents the requested number of records per page.</param>
		/// <param name="totalCount">Supplies a total number of records in this queryy, without considering pages.</param>
		/// <returns>Returns a DocumentAdditionalXml object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,false)]
		public virtual DocumentAdditionalXml GetByDocumentId(System.Int32 _documentId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDocumentId");
			// Stays -1 only when the provider call fails and the error is not rethrown; otherwise
			// the provider sets it.
			totalCount = -1;
			DocumentAdditionalXml _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentAdditionalXmlProvider.GetByDocumentId(transactionManager, _documentId, start, pageLength, out totalCount);
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		#endregion

		#region GetAll

		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
 		///<returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		/// <remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		public override TList<DocumentAdditionalXml> GetAll() 
		{
			// An unpaged GetAll loads every row in one list.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentAdditionalXmlProvider.GetAll(transactionManager);
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		
		///<summary>
		/// 	Gets All rows from the datasource.
		///</summary>
		///<remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		///<returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// A -1 count marks a failed, swallowed call rather than an empty table, where the
			// count would be 0.
			totalCount = -1;
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentAdditionalXmlProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		#endregion


		#region Paged GetPaged Methods

		///<summary>
		///	Gets All paged rows from the datasource.
		///</summary>
		///<remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		///<returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length asks for every row in a single page,
			// with no filter and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}
		
		///<summary>
		///	Gets All paged rows from the datasource.
		///</summary>
		///<remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		///<returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null where and order clauses mean no filter and the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		///	Gets a page of rows from the datasource.
		///</summary>
		///<param name="start">An <see cref="System.Int32"/> that represents the requested offset of the first record.</param>
		///<param name="pageLength">An <see cref="System.Int32"/> that represents the requested number of records per page.</param>
		///<param name="totalCount">Supplies a total number of records in this queryy, without considering pages.</param>
		///<param name="whereClause">Specify the criteria to use for the query. You can supply all or part of a SQL WHERE clause, excluding the WHERE keyword.</param>
		///<param name="orderBy">Specify the expressions used to sort the records in the resultset . You can supply all or part of a SQL ORDER BY clause, excluding the ORDER BY keyword.</param>
		///<remarks>Operators must be capitalized.</remarks>
		///<returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		/// <remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		public override TList<DocumentAdditionalXml> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// A swallowed failure leaves the list null and the count at -1.
			totalCount = -1;
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are raw SQL fragments handed straight to the provider;
				// operators in them must be capitalized.
				_entity = DataProvider.DocumentAdditionalXmlProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		///<summary>
		///	Gets the count from the datasource.
		///</summary>
		///<remarks>Operators must be capitalized.</remarks>
		///<returns>Returns a count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches the whole matching result to get the count and discards the rows, so the
			// cost grows with the number of matching rows.
			GetPaged(whereClause,null, 0, int.MaxValue, out totalCount);
			// Returns the same value written to totalCount; it is -1 when the query failed and the
			// policy swallowed the error.
			return totalCount;
		}

		#endregion

		#region Find
	
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the criteria to use for the query. You can supply all or part of a SQL WHERE clause, excluding the WHERE keyword.</param>
		/// <remarks>Operators must be capitalized (OR, AND).</remarks>
		/// <remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(string whereClause)
		{
			// Shares the "Find" authorization name with every Find overload, so one rule covers
			// both the WHERE-clause and the parameter-collection searches.
			SecurityContext.IsAuthorized("Find");
			
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// whereClause is SQL text without the WHERE keyword; operators such as AND and OR
				// must be capitalized.
				_entity = DataProvider.DocumentAdditionalXmlProvider.Find(transactionManager, whereClause);
			}
			catch(Exception _err)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
	
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the criteria to use for the query. You can supply all or part of a SQL WHERE clause, excluding the WHERE keyword.</param>
		/// <param name="start">An int that represents the requested offset of the first record.</param>
		/// <param name="pageLength">An int that represents the requested number of records per page.</param>
		/// <param name="totalCount">Supplies a total number of records in this queryy, without considering pages.</param>
		/// <remarks>Operators must be capitalized (OR, AND).</remarks>
		/// <remarks>This method does not return any associated child objects, use the DeepLoad method instead.</remarks>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public override TList<DocumentAdditionalXml> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Set before the query so the out parameter has a value even when the error is
			// swallowed.
			totalCount = -1;
			TList<DocumentAdditionalXml> _entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentAdditionalXmlProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _err)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
	
		/// <summary>
		/// Find All By Key
		/// </summary>
		/// <param name="parameters">A collection of <see cref="Parameter"/> instances that lets you to specify any custom expressions along with the parameterized values.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters)
		{
			// The cast picks the string overload, so null means no ORDER BY rather than an empty
			// sort collection.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Find by Primary Key(s)
		/// </summary>
		/// <param name="parameters">A collection of <see cref="Parameter"/> instances that lets you to specify any custom expressions along with the parameterized values.</param>
		/// <param name="sortColumns">The columns used to sort the records in the resultset.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null: ToString is called on it before the authorization
			// check and before any transaction, so a null throws NullReferenceException outside
			// the error policy.
			return Find(parameters, sortColumns.ToString());
		}
	
		/// <summary>
		/// Find All By Key
		/// </summary>
		/// <param name="parameters">A collection of <see cref="Parameter"/> instances that lets you to specify any custom expressions along with the parameterized values.</param>
		/// <param name="orderBy">Specify the expressions used to sort the records in the resultset . You can supply all or part of a SQL ORDER BY clause, excluding the ORDER BY keyword.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<DocumentAdditionalXml> _entity= null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// Values in the parameter collection are passed as parameters, and orderBy is
				// passed as raw SQL text.
				_entity = DataProvider.DocumentAdditionalXmlProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception _err)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		/// <summary>
		/// Find All By Key(s)
		/// </summary>
		/// <param name="parameters">A collection of <see cref="Parameter"/> instances that lets you to specify any custom expressions along with the parameterized values.</param>
		/// <param name="sortColumns">The columns used to sort the records in the resultset.</param>
		/// <param name="start">An <see cref="System.Int32"/> that represents the requested offset of the first record.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> that represents the requested number of records per page.</param>
		/// <param name="count">Supplies a total number of records in this query, without considering pages.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, MeltaRex.NetTiers.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null; a null throws here, before authorization, and the out
			// count is never assigned on that path.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Find All By Key
		/// </summary>
		/// <param name="parameters">A collection of <see cref="Parameter"/> instances that lets you to specify any custom expressions along with the parameterized values.</param>
		/// <param name="orderBy">Specify the expressions used to sort the records in the resultset . You can supply all or part of a SQL ORDER BY clause, excluding the ORDER BY keyword.</param>
		/// <param name="start">An <see cref="System.Int32"/> that represents the requested offset of the first record.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> that represents the requested number of records per page.</param>
		/// <param name="count">Supplies a total number of records in this query, without considering pages.</param>
		/// <returns>Returns a typed collection of DocumentAdditionalXml objects.</returns>
		public virtual TList<DocumentAdditionalXml> Find(MeltaRex.NetTiers.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// The out parameter is named count here, not totalCount, but it has the same meaning:
			// the total number of matches ignoring pages, or -1 after a swallowed failure.
			count = -1;
			
			TransactionManager transactionManager = null;
			TList<DocumentAdditionalXml> _entity= null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				_entity = DataProvider.DocumentAdditionalXmlProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch( Exception _err)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		#endregion

		

		#region Insert

		/// <summary>
		/// Inserts an <see cref="DocumentAdditionalXml"/> object in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entity">
		///  <para>Entity <c>DocumentAdditionalXml</c> object to insert.</para> 
		/// </param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DocumentAdditionalXml entity)
		{
			// Authorization comes before validation, so an unauthorized caller cannot learn from
			// the validation errors whether the entity is valid.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs outside the try block, so EntityNotValidException goes straight to
			// the caller without going through the exception policy, and no transaction is opened.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				// Read before ValidateOrCreateTransaction, so it records whether the caller
				// already owned a transaction. Despite its name, true means the transaction
				// belongs to the caller.
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				result = DataProvider.DocumentAdditionalXmlProvider.Insert(transactionManager, entity);
				
				// Commits only a transaction this call created. When the caller opened it,
				// committing is left to the caller so several operations can succeed or fail
				// together.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				// Rolls back any open transaction, including one the caller owns, so the caller's
				// whole unit of work is undone when this insert fails.
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			// false when the provider reports no insert or when an error was swallowed by the
			// policy.
			return result;
		}
		
		/// <summary>
		/// Saves a collection of <see cref="DocumentAdditionalXml"/> objects in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entityCollection">A Collection of <c>DocumentAdditionalXml</c> objects to insert.</param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DocumentAdditionalXml> Insert(TList<DocumentAdditionalXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is rejected if any entity is invalid, before anything is
			// written. The message gathers the errors of every entity in the list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentAdditionalXml>(entityCollection));
			}
			
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is not used. Callers get back the same list, updated
				// by whatever the provider changed on the entities.
				DataProvider.DocumentAdditionalXmlProvider.Insert(transactionManager, entityCollection);

				
				// Commits only a transaction created by this call, so all rows of the collection
				// are committed together.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			// Returns the list that was passed in, even when the insert failed and the policy
			// swallowed the error.
			return entityCollection;
		}
		#endregion

		#region Update

		/// <summary>
		/// Updates an <see cref="DocumentAdditionalXml"/> object in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entity">
		///  <para>Entity <c>DocumentAdditionalXml</c> object to update.</para> 
		/// </param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DocumentAdditionalXml entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validation errors are thrown before a transaction is opened and are not passed to
			// the exception policy.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// The result comes from the provider; false can also mean the error policy
				// swallowed a failure.
				result = DataProvider.DocumentAdditionalXmlProvider.Update(transactionManager, entity);
				
				// A transaction owned by the caller is left open for the caller to commit.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		/// Updates a collection of <see cref="DocumentAdditionalXml"/> objects in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entityCollection">A Collection of <c>DocumentAdditionalXml</c> objects to update.</param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentAdditionalXml> Update(TList<DocumentAdditionalXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Any single invalid entity blocks the update of the whole collection.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentAdditionalXml>(entityCollection));
			}
			
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				DataProvider.DocumentAdditionalXmlProvider.Update(transactionManager, entityCollection);

				
				// All updates in the collection are committed in one step, and only when this call
				// created the transaction.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			// Returns the same list instance, whether or not the update succeeded.
			return entityCollection;
		}
		#endregion
		
		#region Save

		/// <summary>
		/// Saves an <see cref="DocumentAdditionalXml"/> object in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entity">
		///  <para>Entity <c>DocumentAdditionalXml</c> object to save.</para> 
		/// </param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentAdditionalXml Save(DocumentAdditionalXml entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Save needs a valid entity just as Insert and Update do.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// The provider decides between insert, update and delete from the entity's state;
				// this layer does not inspect it.
				DataProvider.DocumentAdditionalXmlProvider.Save(transactionManager, entity);
				
				// Commits only when this call opened the transaction.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
                if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			// Returns the entity that was passed in, with whatever values the provider set on it,
			// such as generated keys or a changed state.
			return entity;
		}

		/// <summary>
		/// Saves a collection of <see cref="DocumentAdditionalXml"/> objects in the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entityCollection">A Collection of <c>DocumentAdditionalXml</c> objects to save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual TList<DocumentAdditionalXml> Save(TList<DocumentAdditionalXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Validation covers the whole list before any row is saved.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentAdditionalXml>(entityCollection));
			}
			
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// Each entity is saved according to its own state, all inside the one transaction.
				DataProvider.DocumentAdditionalXmlProvider.Save(transactionManager, entityCollection);
				
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			// Returns the list that was passed in, even after a failure swallowed by the policy.
			return entityCollection;
		}
		#endregion
		
		#region Delete

		/// <summary>
		/// Deletes an <see cref="DocumentAdditionalXml"/> object from the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entity">
		///  <para>Entity <c>DocumentAdditionalXml</c> object to delete.</para> 
		/// </param>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DocumentAdditionalXml entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// An entity must pass validation even to be deleted, so an invalid entity cannot be
			// removed by this overload; deleting by id skips this check.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// false when the provider deletes nothing or when an error was swallowed by the
				// policy.
				result = DataProvider.DocumentAdditionalXmlProvider.Delete(transactionManager, entity);
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		/// <summary>
		/// Deletes a collection of <see cref="DocumentAdditionalXml"/> objects from the datasource. This is useful if you want to handle transaction externally.
		/// </summary>
		/// <param name="entityCollection">A Collection of <c>DocumentAdditionalXml</c> objects to delete.</param>
		[System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual TList<DocumentAdditionalXml> Delete(TList<DocumentAdditionalXml> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// A collection containing any invalid entity is rejected as a whole, and nothing is
			// deleted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentAdditionalXml>(entityCollection));
			}
			
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is ignored, so the returned list does not show which rows
				// were removed.
				DataProvider.DocumentAdditionalXmlProvider.Delete(transactionManager, entityCollection);
				
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
	    /// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(DocumentAdditionalXmlKey key)
		{
			// Authorization happens in the id overload under the name "Delete".
			return Delete(key.DocumentId);
		}
		
		
						
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_documentId">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 _documentId)
		{
			// No entity validation here: only the key is needed.
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload, unlike most methods, which pass
				// noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
				result = DataProvider.DocumentAdditionalXmlProvider.Delete(transactionManager, _documentId);
				// Commits only a transaction this call created. When the caller owns it, the
				// delete stays pending until the caller commits.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if ( transactionManager != null && transactionManager.IsOpen ) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
			
		#region DeepLoad

		#region DocumentAdditionalXmlDeepLoad By Documentid
		
		/// <summary>
		/// 	Gets a row by its primary key and deep loads it.
		/// </summary>
		/// <param name="_documentId">.</param>
		/// <param name="deep">True for deep loading, false for shallow loading.</param>
		/// <param name="deepLoadType">Deep Load Type</param>
		/// <param name="childTypes">Type of child object to include</param>
		/// <returns>Returns an instance of <see cref="DocumentAdditionalXml"/>.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select,false)]
		public virtual MeltaRex.NetTiers.Entities.DocumentAdditionalXml DeepLoadByDocumentId(System.Int32 _documentId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Authorization is checked three times here: under this name, then "GetByDocumentId"
			// inside the lookup, and then "DeepLoad". All three must allow the caller.
			SecurityContext.IsAuthorized("DeepLoadByDocumentId");
			
			bool localTransaction = ConnectionScope.Current.HasTransaction;
			// Runs as a separate call with its own error handling. A failure here that the policy
			// swallows gives null, so the deep load is skipped.
			DocumentAdditionalXml _entity = GetByDocumentId(_documentId);
			// When no row has the id, the deep load is skipped and null is returned.
			if (_entity != null) DeepLoad(_entity, deep, deepLoadType, childTypes);
			return _entity;
		}

		#endregion

		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity)
		{
			// Shallow by default: deep is false and there are no child type filters.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Type property array.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Loads the related objects onto the entity that was passed in. Nothing is returned;
			// the caller reads the results from the entity.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider DataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				DataProvider = ConnectionScope.Current.DataProvider;
				// The entity must not be null; the provider is handed it as given.
				DataProvider.DocumentAdditionalXmlProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
				
			}
			catch(Exception _err)
			{
				// A failed load rolls back the open transaction, even when it belongs to the
				// caller.
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Type property array.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentAdditionalXml> entityCollection)
		{
			// The same defaults as the single-entity overload: shallow, with no child type filter.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}		

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Type property array.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DocumentAdditionalXml> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Type property array.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DocumentAdditionalXml&gt; instance.</param>
		/// <param name="deep">Boolean. True to deep load, false otherwise.</param>
		/// <param name="deepLoadType">Deep Load Type</param>
		/// <param name="childTypes">Type array.</param>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentAdditionalXml> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider DataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				DataProvider = ConnectionScope.Current.DataProvider;
				// Loads the children of every entity in the list in one provider call, inside one
				// transaction.
				DataProvider.DocumentAdditionalXmlProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
			}
			catch(Exception _err)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
					throw;
			}
		}		
		
		#endregion
		#endregion

		#region DeepSave Methods
 		
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object all levels deep based on SaveChildrenOptions.
		/// </summary>
		/// <remarks>
		/// 	Using this method creates a <see cref="ITransactionManager"/> object for all Save calls 
		/// 	the object and it's specified children.
		/// </remarks>
		/// <param name="entity">A user defined entity.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity)
		{
			// Includes all child types, because an empty type array is passed with
			// IncludeChildren.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object all levels deep based on SaveChildrenOptions.
		/// </summary>
		/// <remarks>
		/// 	Using this method creates a <see cref="ITransactionManager"/> object for all Save calls 
		/// 	the object and it's specified children.
		/// </remarks>
		/// <param name="entity">A user defined entity.</param>
		/// <param name="deepSaveType">Deep Save Type</param>
		/// <param name="childTypes">Type array of child types.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(MeltaRex.NetTiers.Entities.DocumentAdditionalXml entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// The entity and the children chosen are saved in one transaction, so a failure in any
			// child undoes the whole save.
			SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entity.IsValid )
			{
				// This exception is thrown without the entity's error text, unlike the one thrown
				// by Insert, Update and Save.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider DataProvider = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used here, as in Delete by id.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				DataProvider = ConnectionScope.Current.DataProvider;
				result = DataProvider.DocumentAdditionalXmlProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// Commits only a transaction created by this call, so the parent and its children
				// become visible together.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
					// When the policy swallows the error, the method returns false.
					if (DomainUtil.HandleException(_err, layerExceptionPolicy))
						throw;
			}
			
			return result;
		}

		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object all levels deep based on SaveChildrenOptions.
		/// </summary>
		/// <remarks>
		/// 	Using this method creates a <see cref="ITransactionManager"/> object for all Save calls 
		/// 	the object and it's specified children.
		/// </remarks>
		/// <param name="entityCollection">A user defined entity.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DocumentAdditionalXml> entityCollection)
		{
			// Saves every entity in the list together with all of its child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object all levels deep based on SaveChildrenOptions.
		/// </summary>
		/// <remarks>
		/// 	Using this method creates a <see cref="ITransactionManager"/> object for all Save calls 
		/// 	the object and it's specified children.
		/// </remarks>
		/// <param name="entityCollection">A user defined entity.</param>
		/// <param name="deepSaveType">Deep Save Type</param>
		/// <param name="childTypes">Type array of child types.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DocumentAdditionalXml> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity anywhere in the list stops the whole deep save before anything is
			// written.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool result = false;
			bool localTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider DataProvider = null;
			
			try
			{
				localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				DataProvider = ConnectionScope.Current.DataProvider;
				// The entire collection and its children are saved under one transaction.
				result = DataProvider.DocumentAdditionalXmlProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// Commits only when no transaction existed before the call; a transaction the
				// caller owns is left open.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _err)
			{	
				if ((transactionManager != null) && (transactionManager.IsOpen)) transactionManager.Rollback();
				if (DomainUtil.HandleException(_err, layerExceptionPolicy))
						throw;
			}	
			// false after a failure that the policy did not rethrow.
			return result;
		}
		#endregion
					
	} // end class
} // end namespace
