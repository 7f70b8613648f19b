using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The DocumentAdditionalXmlTypeServiceBase class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class DocumentAdditionalXmlTypeServiceBase : ServiceBase<DocumentAdditionalXmlType, DocumentAdditionalXmlTypeKey>
	{
		#region Public Static Factory Methods
		#region CreateDocumentAdditionalXmlType

		/// <summary>
		///	A static <see cref="DocumentAdditionalXmlType"/> instance factory method.
		/// </summary>
		/// <param name="_name"></param>
		/// <returns></returns>
		public static DocumentAdditionalXmlType CreateDocumentAdditionalXmlType(System.String _name)
		{
			#region Set Properties
			// This only builds an unsaved object, with no authorization check and no database
			// call. Persist it with Insert or Save.
			DocumentAdditionalXmlType newEntity = new DocumentAdditionalXmlType();
		
			// Only Name is set. TypeId keeps its default value until the entity is saved or set by
			// the caller.
			newEntity.Name = _name;
			#endregion Set Properties
		
			return newEntity;
		}
		
		#endregion CreateDocumentAdditionalXmlType

		#endregion
		
		#region SecurityContext

		/// <summary>
		///	Base Entity SecurityContext property
		/// </summary>
		public static SecurityContext<DocumentAdditionalXmlType> SecurityContext
		{
			// One static context is shared by every service instance and thread, so authorization
			// rules apply to the type as a whole.
			get {return securityContext;}
		}
		
		#endregion SecurityContext

		#region Get By Index Functions
		#region GetByTypeId
			
		/// <summary>
		///	Gets a <see cref="MeltaRex.NetTiers.Entities.DocumentAdditionalXmlType"/> instance from the persistent storage based on a primary key or unique key. 
		///  The Load method sets the key and then delegates off to the GetByXXX method of this type.
		/// </summary>
		/// <remarks>
		///	The GetByXXX method will instantiate a <see cref="TransactionManager"/> if one doesn't come
		/// in via the <see cref="TransactionManagerAttribute"/>. Some methods take a <see cref="TransactionManager"/> as a parameter,
		/// these <see cref="TransactionManager"/> instances will be used. If calls to other Business Objects are nessessary
		/// they will all be wrapped in a single <see cref="TransactionManager"/>. This means you can quite easily participate in an
		/// existing <see cref="TransactionManager"/> by wrapping your code inside of this transaction. This is a very powerful
		/// feature of the <see cref="ServicesLayer"/>, though useful this feature should be treated with respect.
		/// </remarks>
		/// <param name="key">an object instance of the <see cref="DocumentAdditionalXmlTypeKey"/> class that represents the <c> PRIMARY KEY </c>  or <c> UNIQUE KEY </c> of the current table.</param>
		/// <returns>Returns an instance of the <see cref="DocumentAdditionalXmlType"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentAdditionalXmlType Get(DocumentAdditionalXmlTypeKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction, and the shared exception policy never sees it.
			return GetByTypeId(key.TypeId);
		} 
		
								
		/// <summary>
		///     Gets a list of <see cref="DocumentAdditionalXmlType"/> objects from the persistent data store using the <see cref="DocumentAdditionalXmlType"/> Object as the source of the query parameters.
		/// </summary>
		/// <remarks>
		///		<seealso cref="GetByTypeId"/>
		/// </remarks>	
		/// <param name="_typeId">. Max length: 2. Precision: 5. Scale: 0. Nullable: false.</param>
		/// <returns>The <see cref="DocumentAdditionalXmlType"/> object filled with the data retrived from the data source.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentAdditionalXmlType GetByTypeId(System.Int16 _typeId)
		{
			// Every public entry point calls IsAuthorized with its own operation name. The name
			// must match the one configured for the security context.
			SecurityContext.IsAuthorized("GetByTypeId");

			#region Call Data

			DocumentAdditionalXmlType entity = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				// _typeId is an Int16, so keys are limited to -32768 through 32767.
				entity = DataRepository.DocumentAdditionalXmlTypeProvider.GetByTypeId(tranManager, _typeId);				
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				// When the policy swallows the error, entity stays null. The caller then cannot
				// tell a failed read from a missing row.
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			return entity;
			#endregion
		}
		#endregion

		#region GetByTypeId Paged
		
		/// <summary>
		///	This method wraps the <see cref="GetByTypeId(System.Int16)"/> method.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentAdditionalXmlType GetByTypeId(short _typeId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTypeId");
		
			#region Set Out Params
			// totalCount is assigned before the try because an out parameter must be set on every
			// path. That includes the one where the exception policy swallows the error. A value
			// of -1 means no count was obtained.
			totalCount = -1;
			#endregion

			#region Call Data

			DocumentAdditionalXmlType entity = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				// start and pageLength go straight to the provider and are not checked here.
				entity = DataRepository.DocumentAdditionalXmlTypeProvider.GetByTypeId(tranManager, _typeId, start, pageLength, out totalCount);				
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			return entity;
			#endregion
		}

		#endregion

		#endregion Get By Index Functions

		#region GetAll

		/// <summary>
		///	This method wraps the <see cref="GetAll"/> method.
		///	Retrieve all records without paging.
		/// </summary>
		/// <exception cref="ApplicationException"/>
		public override TList<DocumentAdditionalXmlType> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
		
			#region Call Data
			
			TList<DocumentAdditionalXmlType> entityList = null;
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;
				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.GetAll(tranManager);				
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;

			#endregion
		}
		
		/// <summary>
		///	Retrieve all records with paging.
		/// </summary>
		public virtual TList<DocumentAdditionalXmlType> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
		
			#region Set Out Params
			totalCount = -1;
			#endregion
		
			#region Call Data
			
			TList<DocumentAdditionalXmlType> entityList = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				// totalCount is overwritten by the provider only when the call succeeds. Otherwise
				// it keeps -1.
				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.GetAll(tranManager, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			return entityList;
			#endregion
		}

		#endregion

		#region GetPaged

		/// <summary>
		///	This method wraps the <see cref="GetPaged(String, String, Int32, Int32, Int32)"/> method.
		/// </summary>
		public virtual TList<DocumentAdditionalXmlType> GetPaged(out int totalCount)
		{
			// Start 0 with a page length of Int32.MaxValue asks for every row as a single page.
			// The count is still reported through totalCount.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		///	This method wraps the <see cref="GetPaged(String, String, Int32, Int32, Int32)"/> method.
		/// </summary>
		public virtual TList<DocumentAdditionalXmlType> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		
		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.GetPaged(string, string, int, int, int)"/> method.
		///	Gets rows from the datasource based on the WHERE clause in the filter params.
		///	It gets an TList of DocumentAdditionalXmlType objects from the database.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public override TList<DocumentAdditionalXmlType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			#region Set Out Params
			totalCount = -1;
			#endregion

			#region Call Data

			TList<DocumentAdditionalXmlType> entityList = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are passed through as raw strings. A null for either
				// means no filter or no ordering.
				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.GetPaged(tranManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;
			#endregion
		}

		#endregion
		
		#region GetTotalItems
		
		/// <summary>
		///	Returns the total items of the table that correspond to the filter parameters passed in.
		/// </summary>
		/// <param name="whereClause">Specifies the filter of the records to retrives</param>
		/// <param name="totalCount">the total of records that may be retrived.</param>
		/// <returns>an intege representing the total count</returns>
		/// <exception cref="ApplicationException"/>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The fetched rows are discarded and only the count is kept. The call still loads
			// every matching row, so on a large table it costs as much as a full read. A null or
			// empty whereClause counts the whole table, just as GetPaged treats it.
			this.GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find

		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			#region Call Data

			TList<DocumentAdditionalXmlType> entityList = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				// The whereClause text goes to the provider exactly as given.
				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.Find(tranManager, whereClause);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;
			#endregion
		}
		
		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public override TList<DocumentAdditionalXmlType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
		
			#region Set Out Params
			totalCount = -1;
			#endregion
		
			#region Call Data

			TList<DocumentAdditionalXmlType> entityList = null;
			
			
			TransactionManager tranManager = null;
			
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.Find(tranManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;
			#endregion
		}
		
		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(IFilterParameterCollection parameters)
		{
			// The cast to string selects the string orderBy overload. A bare null would be
			// ambiguous between the string and ISortColumnCollection overloads and would not
			// compile.
			return Find(parameters, (string)null);
		}

		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns.ToString() runs before the target overload checks authorization. A null
			// sortColumns therefore throws NullReferenceException outside any try block.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			#region Call Data

			TransactionManager tranManager = null;
			
			TList<DocumentAdditionalXmlType> entityList = null;
					
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.Find(tranManager, parameters, orderBy);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;
			#endregion
		}
		
		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// This has the same null rule for sortColumns as the unpaged overload. The exception
			// is raised before count is set.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Find(MeltaRex.NetTiers.Data.IFilterParameterCollection)"/> method.
		///	The Find method overloads allow you to selectively specify the columns to filter on and
		///	the search operator for each column.
		///	EXAMPLE USE OF THE FIND METHOD:
		///	DocumentAdditionalXmlType entity = new DocumentAdditionalXmlType();
		///	entity.SomeKeyTextProperty = "9";
		///	TList&lt;DocumentAdditionalXmlType&gt; result = dataRepository.DocumentAdditionalXmlTypeService.Find(entity);
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public virtual TList<DocumentAdditionalXmlType> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			#region Call Data

			#region Set Out Params
			// count is set to -1 so the out value is defined even when an error is swallowed by
			// the exception policy.
			count = -1;
			#endregion

			TransactionManager tranManager = null;
			
			TList<DocumentAdditionalXmlType> entityList = null;
					
			NetTiersProvider DataRepository = null;
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				DataRepository = ConnectionScope.Current.DataProvider;

				entityList = DataRepository.DocumentAdditionalXmlTypeProvider.Find(tranManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			
			return entityList;
			#endregion
		}
		
		#endregion
				
		#region Insert Methods

		/// <summary>
		///	This method wraps the <see cref="MeltaRex.NetTiers.Data.SqlProviders.DocumentAdditionalXmlTypeSqlProvider.Insert(DocumentAdditionalXmlType)"/> method.
		/// </summary>
		/// <exception cref="ApplicationException"/>
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentAdditionalXmlType entity)
		{
			SecurityContext.IsAuthorized("Insert");

			#region Validation logic
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly to the caller, is never passed through the
			// exception policy, and leaves no transaction to roll back.
			if (!entity.IsValid) 
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			#endregion
 
			#region Call Data
			bool insertResult = false;
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				// Read HasTransaction before ValidateOrCreateTransaction. Afterwards a transaction
				// always exists, so this would always be true. True means an outer caller already
				// opened the transaction and owns the commit.
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;

				insertResult = DataRepository.DocumentAdditionalXmlTypeProvider.Insert(tranManager, entity);
				
				// Commit only when this call created the transaction. Inside a caller's
				// transaction the insert stays pending until that caller commits. If this is
				// dropped, the first Insert would end the caller's unit of work early.
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				// The rollback does not check tranOwner. A failure here also rolls back a
				// transaction the caller opened, including that caller's earlier work.
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				// HandleException returning true means the policy wants the error rethrown. A bare
				// throw keeps the original stack trace. When it returns false the exception is
				// swallowed and the method returns false, as if nothing was inserted.
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return insertResult;
			#endregion
		}
		
		/// <summary>
		///	Inserts multiple rows into the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentAdditionalXmlType> Insert(TList<DocumentAdditionalXmlType> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			#region Validation logic
			// The whole collection must be valid or nothing is inserted. The error text gathers
			// the errors of every invalid item, not just the first one.
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentAdditionalXmlType>(entityCollection));
			#endregion

			#region Call Data
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;
				
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored. The method returns the same list
				// instance it was given, which the provider may have updated in place.
				DataRepository.DocumentAdditionalXmlTypeProvider.Insert(tranManager, entityCollection);
				
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// On a swallowed error this still returns the input list. The result alone does not
			// show whether the insert happened.
			return entityCollection;
			#endregion
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		/// <summary>
		///	Updates a row in the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentAdditionalXmlType entity)
		{
			SecurityContext.IsAuthorized("Update");

			#region Validation logic
			if (!entity.IsValid) 
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Update", entity.Error);
			#endregion

			#region Call Data
			bool updateResult = false;
			TransactionManager tranManager = null;
			bool tranOwner = false;
			
			try
			{
				// As in Insert, ownership is captured before the transaction is created or joined,
				// so only a transaction opened here is committed here.
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;

				updateResult = DataRepository.DocumentAdditionalXmlTypeProvider.Update(tranManager, entity);
			
				// Skipping the commit when an outer transaction exists lets several updates
				// succeed or fail together under the caller's control.
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();					
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return updateResult;
			
			#endregion
		}
				
		/// <summary>
		///	Updates a collection of rows in the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentAdditionalXmlType> Update(TList<DocumentAdditionalXmlType> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			#region Validation logic
			// One invalid item blocks the update of the entire collection.
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentAdditionalXmlType>(entityCollection));
			#endregion

			#region Call Data
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// Save, Update and Delete on collections return the list passed in, not a new one.
				// Changes the provider makes to the items are visible to the caller through that
				// same reference.
				DataRepository.DocumentAdditionalXmlTypeProvider.Update(tranManager, entityCollection);
				
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
			#endregion
		}

		#endregion Update Methods
		#region Save Methods

		/// <summary>
		///	Saves a row into the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentAdditionalXmlType Save(DocumentAdditionalXmlType entity)
		{
			SecurityContext.IsAuthorized("Save");

			#region Validation logic
			if (!entity.IsValid) 
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Save", entity.Error);
			#endregion

			#region Call Data
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;

				// The provider decides whether this becomes an insert, update or delete. The
				// service only returns the same entity instance afterwards.
				DataRepository.DocumentAdditionalXmlTypeProvider.Save(tranManager, entity);

				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// Save returns the entity even when the exception policy swallowed a failure. The
			// caller sees the object it sent in either way.
			return entity;
			#endregion
		}
				
		/// <summary>
		///	Saves a collection of rows into the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		/// <exception cref="EntityNotValidException"/>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentAdditionalXmlType> Save(TList<DocumentAdditionalXmlType> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			#region Validation logic
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentAdditionalXmlType>(entityCollection));
			#endregion

			#region Call Data
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				DataRepository.DocumentAdditionalXmlTypeProvider.Save(tranManager, entityCollection);

				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
			#endregion
		}
		#endregion Save Methods

		#region Delete Methods

		/// <summary>
		///	Deletes a specific DocumentAdditionalXmlType object from the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentAdditionalXmlType entity)
		{
			SecurityContext.IsAuthorized("Delete");

			#region Validation logic
			// A Delete of an entity that fails validation is refused before reaching the database,
			// even though only its key would be needed.
			if (!entity.IsValid) 
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			#endregion

			#region Call Data
			bool deleteResult = false;
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				
				// deleteResult stays false both when no row was deleted and when the policy
				// swallowed an error.
				deleteResult = DataRepository.DocumentAdditionalXmlTypeProvider.Delete(tranManager, entity);
			
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return deleteResult;
			#endregion
		}
		
		/// <summary>
		///	Deletes a list of DocumentAdditionalXmlType objects from the persistent data store.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentAdditionalXmlType> Delete(TList<DocumentAdditionalXmlType> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			#region Validation logic
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentAdditionalXmlType>(entityCollection));
			#endregion

			#region Call Data
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				DataRepository.DocumentAdditionalXmlTypeProvider.Delete(tranManager, entityCollection);
				
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
			#endregion
		}
						
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		public bool Delete(DocumentAdditionalXmlTypeKey key)
		{		
			// A null key throws NullReferenceException before authorization. The delete then runs
			// with the Int16 TypeId only.
			return Delete(key.TypeId);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <exception cref="ApplicationException"/>	
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _typeId)
		{
			SecurityContext.IsAuthorized("Delete");
			
			#region Call Data 

			#region Variable Declarations

			bool deleteResult = false;
			bool tranOwner = false;
			TransactionManager tranManager = null;
		
			#endregion
		
			#region Attempt delete
			
			try
			{
				// Ownership must be read before the transaction call below, or the commit check
				// would never fire.
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction();
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				deleteResult = DataRepository.DocumentAdditionalXmlTypeProvider.Delete(tranManager, _typeId);
				
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			return deleteResult;

			#endregion

			#endregion
		}
					
		#endregion Delete Methods

		#region DeepLoad

		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Deep load method that loads the <see cref="DeepLoad(DocumentAdditionalXmlType, Boolean, DeepLoadType, Type[])"/> object.
		///	with criteria based of the property collections according the deepLoadType and the types of the childTypes.
		///
		///	<para>
		///		Use this method  with caution as it is possible to use the The DeepLoadType  ( ex. DeepLoadType.LoadEverything )
		///		to load the entire object graph.  So if there  are 30,000 ChildObject A and each A contain 30,000 B's
		///		and each B contains 30,000 C's you can easily see how this process can load a very large amount of data.
		///	</para>
		/// </remarks>
		/// <param name="_typeId">The key of the object to deep load.</param>
		/// <param name="deep">Will deep load if true.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> used to determine that Which nested property collection to load.</param>	
		/// <param name="childTypes">The types of the child property collections to load.( Used with DeepLoadType.IncludeChildren )</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentAdditionalXmlType DeepLoadByTypeId(System.Int16 _typeId, bool deep, MeltaRex.NetTiers.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTypeId");


			// tranOwner is computed here but not used in this method. Transaction handling happens
			// inside GetByTypeId and DeepLoad.
			bool tranOwner = ConnectionScope.Current.HasTransaction;
			// GetByTypeId runs its own authorization check under "GetByTypeId". DeepLoad checks
			// "DeepLoad" again, so a caller needs all three permissions for this path.
			DocumentAdditionalXmlType entity = GetByTypeId(_typeId);
			// A null result from a missing row, or from an error swallowed by the policy, skips
			// the deep load and is returned as null.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}

		#endregion
	

		#region DeepLoad Methods

		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentAdditionalXmlType entity)
		{
			// With deep false and no child types, IncludeChildren loads only the entity's direct
			// child collections, without recursing further.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentAdditionalXmlType entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the property collections
		///	only N Levels Deep based on the deepLoadType specified.
		/// </summary>
		/// <remarks>
		///	Use this method with caution as it is possible to use the The DeepLoadType ( ex. DeepLoadType.LoadEverything )
		///	to load the entire object graph.  So if there are 30,000 ChildObject A and each A contain 30,000 B's
		///	and each B contains 30,000 C's you can easily see how this process can load a very large amount of data.
		///	<para>DeepLoad will maintain parent references during the DeepLoad operation.Thus,it will prevent infinite recursion.</para>
		///	Type[] enumerations must be of Type <see cref="System.Type"/> for example: typeof(Order). If an element
		///	of the Type[] enumeration does not match the type of any of the IEntity's child enumeration then it will
		///	be ignored.
		/// </remarks>
		/// <param name="entity">The object to deep load.</param>
		/// <param name="deep">Will deep load if true.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> used to determine which child collections to load.</param>
		/// <param name="childTypes">The types of the child property collections to load.( Used with DeepLoadType.IncludeChildren )</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentAdditionalXmlType entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			#region Call Data
			TransactionManager tranManager = null;
			
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				// The entity is filled in place and nothing is returned. When an error is
				// swallowed, the entity may be left partly loaded.
				DataRepository.DocumentAdditionalXmlTypeProvider.DeepLoad(tranManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			#endregion Call Data
		}

		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentAdditionalXmlType> entityCollection)
		{
			// The defaults match the single-entity overload: one level, direct children only.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentAdditionalXmlType> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="IEntity"/> object with criteria based of the property collections only
		///	N Levels Deep based on the deepLoadType specified.
		/// </summary>
		/// <remarks>
		///	Use this method with caution as it is possible to use the DeepLoadType ( ex. DeepLoadType.LoadEverything )
		///	to load the entire object graph.  So if there are 30,000 ChildObject A and each A contain 30,000 B's
		///	and each B contains 30,000 C's you can easily see how this process can load a very large amount of data.
		/// <para>DeepLoad will maintain parent references during the DeepLoad operation. Thus,it will prevent infinite recursion.</para>
		/// Type[] enumerations must be of Type <see cref="System.Type"/> for example: typeof(Order). If an element
		///	of the Type[] enumeration does not match the type of any of the IEntity's child enumeration then it will
		///	be ignored.
		/// </remarks>
		/// <param name="entityCollection">The collection of objects to deep load.</param>
		/// <param name="deep">Will deep load if true.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> used to determine which child collections to load.</param>
		/// <param name="childTypes">The types of the child property collections to load.( Used with DeepLoadType.IncludeChildren )</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentAdditionalXmlType> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			#region Call Data
			TransactionManager tranManager = null;
			
			try
			{
				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;

				// Each item in the list is loaded in place inside the same transaction. A failure
				// rolls back and may leave earlier items loaded and later ones untouched.
				DataRepository.DocumentAdditionalXmlTypeProvider.DeepLoad(tranManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			#endregion			
		}
		
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentAdditionalXmlType"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.
		/// </summary>
		/// <param name="entity">The object to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentAdditionalXmlType entity)
		{
			// IncludeChildren with an empty type list saves the entity along with its direct child
			// collections.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentAdditionalXmlType"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentAdditionalXmlType entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			#region Validation logic
			// Unlike Save, the exception carries no error text. Callers have to read entity.Error
			// themselves for details.
			if (!entity.IsValid) 
				throw new MeltaRex.NetTiers.Entities.EntityNotValidException(entity, "DeepSave");
			#endregion

			#region Call Data
			bool deepSaveResult = false;
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				// Ownership is captured first, so a deep save inside a caller's transaction
				// commits only when that caller commits.
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction();
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;

				// The whole object graph is written through one transaction manager. A failure
				// anywhere in the graph rolls back every row written here.
				deepSaveResult = DataRepository.DocumentAdditionalXmlTypeProvider.DeepSave(tranManager, entity, deepSaveType, childTypes);
			
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return deepSaveResult;
			#endregion		
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentAdditionalXmlType"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.
		/// </summary>
		/// <param name="entityCollection">The collection of objects to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentAdditionalXmlType> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentAdditionalXmlType"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentAdditionalXmlType> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			#region Validation logic
			// One invalid item blocks the deep save of the whole collection.
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "DeepSave");
			#endregion

			#region Call Data
			bool deepSaveResult = false;
			bool tranOwner = false;
			TransactionManager tranManager = null;
			
			try
			{
				tranOwner = ConnectionScope.Current.HasTransaction;

				// creating or getting a transaction.
				tranManager = ConnectionScope.ValidateOrCreateTransaction();
				// getting a provider
				NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				
				// deepSaveResult is the provider's single result for the whole collection. It
				// stays false when an error is swallowed.
				deepSaveResult = DataRepository.DocumentAdditionalXmlTypeProvider.DeepSave(tranManager, entityCollection, deepSaveType, childTypes);
			
				if(!tranOwner && tranManager != null && tranManager.IsOpen)
					tranManager.Commit();
			}
			catch(Exception exp)
			{
				if(tranManager != null && tranManager.IsOpen)
					tranManager.Rollback();
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return deepSaveResult;
			#endregion		
		}

		#endregion

		#region Custom Extended Methods - DocumentAdditionalXmlTypeService

		/// <summary>
		/// This is shared across all instances through the static SecurityContext property.
		/// </summary>
		private static SecurityContext<DocumentAdditionalXmlType> securityContext = new SecurityContext<DocumentAdditionalXmlType>();

				/// <summary>
		///	LayerExceptionPolicy.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		
		/// <summary>
		///	This context specifies if a desired <see cref="TransactionManager"/> should be automatically 
		///	created or not.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion
	}
}
