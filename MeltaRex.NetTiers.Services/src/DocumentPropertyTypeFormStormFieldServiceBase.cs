#region Using Directives

using System;
using System.ComponentModel;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Smart Service Provider for DocumentPropertyTypeFormStormField objects based on the DocumentPropertyTypeFormStormField Model.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class DocumentPropertyTypeFormStormFieldServiceBase : ServiceBase<DocumentPropertyTypeFormStormField, DocumentPropertyTypeFormStormFieldKey>
	{
		///<summary>
		/// 	The constructor.
		///</summary>
		public DocumentPropertyTypeFormStormFieldServiceBase()
		{
		}
			
		/// <summary>
		/// Return a new <see cref="DocumentPropertyTypeFormStormField"/> instance
		/// </summary>
		/// <returns></returns>
		public static DocumentPropertyTypeFormStormField CreateDocumentPropertyTypeFormStormField( Int16 _typeId, System.String _formStormField)
		{
			// The new entity exists only in memory. Nothing is written to the database until
			// Insert or Save is called.
			DocumentPropertyTypeFormStormField entity = new DocumentPropertyTypeFormStormField();
			
			entity.TypeId = _typeId; 

			entity.FormStormField = _formStormField; 

			return entity;
		}
		
		/// <summary>
		/// Gets the security context.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<DocumentPropertyTypeFormStormField> SecurityContext 
		{
			// The security context is static and shared by every instance of this service.
			get { return securityContext; }
		}
		
		#region Get By Index Functions
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="key">Primary Key of <c cref="DocumentPropertyTypeFormStormFieldKey">DocumentPropertyTypeFormStormFieldKey</c> object. Cannot be null.</param>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified key or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyTypeFormStormField Get(DocumentPropertyTypeFormStormFieldKey key)
		{
			// key must not be null. TypeId is the only key field, so the lookup goes through the
			// TypeId index.
			return GetByTypeId(key.TypeId);
		}
				
				
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>TypeId</c> index.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="_typeId">Key field of Document Type the form field is used for</param>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the search criteria or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual DocumentPropertyTypeFormStormField GetByTypeId(Int16 _typeId)
		{
		
			// The authorization check runs before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByTypeId");
		
			DocumentPropertyTypeFormStormField entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				// Read methods only call Rollback in the catch and never Commit. Any transaction
				// opened here stays with the connection scope after a successful read.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.DocumentPropertyTypeFormStormFieldProvider.GetByTypeId(transactionManager, _typeId);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				// If the policy absorbs the exception, the method falls through and returns null.
				// Callers cannot tell a failure from "no row found".
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the <c>TypeId</c> index.
		/// </summary>
		/// <param name="_typeId">Key field of Document Type the form field is used for</param>
		/// <param name="start">Record number to start at for returning results</param>
		/// <param name="pageLength">Number of rows to return</param> 
		/// <param name="totalCount">Number of total rows in the database</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the search criteria or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual DocumentPropertyTypeFormStormField GetByTypeId(Int16 _typeId, int start, int pageLength, out int totalCount)
		{
		
			SecurityContext.IsAuthorized("GetByTypeId");
		
			// The out parameter must be assigned on every path. -1 is what the caller sees when
			// the provider call fails and the policy absorbs the exception.
			totalCount = -1;		
			DocumentPropertyTypeFormStormField entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.DocumentPropertyTypeFormStormFieldProvider.GetByTypeId(transactionManager, _typeId, start, pageLength, out totalCount);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			
			return entity;
		}
		
		#endregion
		
		#region Get Methods
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public override TList<DocumentPropertyTypeFormStormField> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.GetAll(transactionManager);			
			}		
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>Returns a typed collection of DocumentPropertyTypeFormStormField objects.</returns>
		public virtual TList<DocumentPropertyTypeFormStormField> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.GetAll(transactionManager, start, pageLength,out totalCount);
						
			}		
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}

			return entityList;
		}	
		
		/// <summary>
		/// 	Gets paged rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>A <see cref="DocumentPropertyTypeFormStormField"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeFormStormField> GetPaged(out int totalCount)
		{
			// A start of 0 and a page length of Int32.MaxValue return every row as one page, with
			// no filter and no sort.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets paged rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows in the database.</param>
		/// <returns>Returns an collection of total <see cref="DocumentPropertyTypeFormStormField"/>.</returns>
		public virtual TList<DocumentPropertyTypeFormStormField> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null whereClause and orderBy mean no filter and no explicit order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets paged rows from the DataSource matching the specified filter and sort criteria.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="whereClause">WHERE clause of the SQL statement to execute. (Leave empty or NULL to ignore.)</param>
		/// <param name="orderBy">ORDER BY clause of the SQL statement to execute. (Leave empty or NULL to ignore.)</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
        /// <param name="totalCount">Number of total rows in the database.</param>
		/// <returns>Returns an collection of total <see cref="DocumentPropertyTypeFormStormField"/>.</returns>
		public override TList<DocumentPropertyTypeFormStormField> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			totalCount = -1;

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			TransactionManager transactionManager = null;		
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			

			return entityList;
		}
		
		/// <summary>
		/// Gets the total number of items in the DataSource
		/// </summary>
		/// <returns>The total number of items in the DataSource</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches every row that matches the filter only to obtain the count, so the cost
			// grows with the table size. The return value and the out parameter hold the same
			// number.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// If the query fails and the policy absorbs the exception, this is -1.
			return totalCount;
		}
		
		/// <summary>
		/// Gets a collection of DocumentPropertyTypeFormStormField objects from the DataSource by its non-unique indexes.
		/// </summary>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public virtual TList<DocumentPropertyTypeFormStormField> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Find(transactionManager, whereClause);
			}		
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			

			return entityList;
		}

		/// <summary>
		/// Gets a collection of DocumentPropertyTypeFormStormField objects from the DataSource by its non-unique indexes.
		/// </summary>
		/// <returns>Returns a typed collection of Entity objects.</returns>
		public override TList<DocumentPropertyTypeFormStormField> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			totalCount = -1;

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}		
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			

			return entityList;
		}
				
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified Foreign Keys or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		public virtual TList<DocumentPropertyTypeFormStormField> Find(IFilterParameterCollection parameters)
		{
		    // The cast to string picks the string overload. A bare null would match both the
		    // string and the ISortColumnCollection overloads and would not compile.
		    return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified Foreign Keys or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		public virtual TList<DocumentPropertyTypeFormStormField> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
		    // sortColumns must not be null: its ToString() text is used as the ORDER BY
		    // expression.
		    return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">Specifies the sort expression to apply.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified Foreign Keys or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
		public virtual TList<DocumentPropertyTypeFormStormField> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<DocumentPropertyTypeFormStormField> entityList = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Find(transactionManager, parameters, orderBy);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			return entityList;
		}	
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
        /// <param name="count">Number of total rows in the database.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified Foreign Keys or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
        public virtual TList<DocumentPropertyTypeFormStormField> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, sortColumns must not be null. Its text becomes the orderBy argument of the
			// paged overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		
        /// <summary>
		/// 	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">Specifies the sort expression to apply.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
        /// <param name="count">Number of total rows in the database.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>
		/// An instance of <see cref="DocumentPropertyTypeFormStormField"/> based on the specified Foreign Keys or
		///  a <c>Null</c> object reference if no records are found.
		/// </returns>
        public virtual TList<DocumentPropertyTypeFormStormField> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			count = -1;
			TransactionManager transactionManager = null;

			TList<DocumentPropertyTypeFormStormField> entityList = null;
			NetTiersProvider dataProvider = null;

			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				entityList = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(exception, layerExceptionPolicy) )
					throw;
			}
			

			return entityList;
		}
		
		#endregion 
		
		#region Insert Methods
			
		/// <summary>
		/// 	Inserts a <see cref="DocumentPropertyTypeFormStormField"/> instance into the database and automatically sets the primary key(s) of the entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <remarks>
		/// 	After inserting, this method sets all primary key(s) on the entity.
		/// <para>
		/// 	Use this method when you want to retrieve primary key(s) used in other tables. See examples for more information.
		/// </para>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>Returns <c>true</c> if the operation is successful; otherwise, <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		 
		public override bool Insert(DocumentPropertyTypeFormStormField entity)
		{
		    bool results = false;
			
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before the try block. An invalid entity opens no transaction, and
			// EntityNotValidException reaches the caller directly rather than passing through the
			// exception policy.
			if( !entity.IsValid )
			{
				// entity.Error carries the validation messages into the exception.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}


			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction, because that
				// call may open a transaction. Read afterwards, the flag would always be true and
				// this method would never commit its own work.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				results = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. When a caller already holds
				// one, that caller owns the commit, so several service calls can succeed or fail
				// together.
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				// This rolls back whatever transaction the connection scope holds, which may be
				// one the caller opened. A failure here therefore undoes the caller's earlier work
				// in the same transaction too.
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				// HandleException returns true when the configured policy asks for a rethrow.
				// Otherwise the exception is absorbed and the method returns results, which is
				// still false.
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
		    return results;
		}	

		/// <summary>
		/// 	Inserts a <see cref="DocumentPropertyTypeFormStormField"/> collection into the database and automatically sets the primary key(s) of the entity.
		/// </summary>
		/// <param name="entityCollection">The collection of entities.</param>
		/// <remarks>
		/// 	After inserting, this method sets all primary key(s) on the entity.
		/// <para>
		/// 	Use this method when you want to retrieve primary key(s) used in other tables. See examples for more information.
		/// </para>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>Returns <c>true</c> if the operation is successful; otherwise, <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		// Note: This method is not generated from the ISAVEABLE_API template for stored procedures
		
		public virtual TList<DocumentPropertyTypeFormStormField> Insert(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// IsValid covers the whole collection. One invalid entity rejects the entire batch
			// before anything is written.
			if( !entityCollection.IsValid) 
			{
				// GetErrorsFromList gathers the validation errors of every entity in the list into
				// one message.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;

				// The provider's return value is not used. Callers read the results from the
				// collection that is returned.
				dataProvider.DocumentPropertyTypeFormStormFieldProvider.Insert(transactionManager, entityCollection);
				
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// The same collection instance that was passed in is returned, so anything the
			// provider set on its entities during the insert is visible to the caller.
			return entityCollection;
		}		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing <see cref="DocumentPropertyTypeFormStormField"/> object in the database.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to update.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks> 
		/// <returns>Returns <c>true</c> if the operation is successful; otherwise, <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyTypeFormStormField entity)
		{
		    bool results = false;
			
			SecurityContext.IsAuthorized("Update");

			if( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager =  null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// results is false when the provider reports that no row was updated, and it also
				// stays false after an absorbed exception.
				results = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Update(transactionManager, entity);
			
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
		    return results;
		}
		
		/// <summary>
		/// 	Updates a list of <see cref="DocumentPropertyTypeFormStormField"/> objects into the database.
		/// </summary>
		/// <param name="entityCollection">The collection of entities.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks> 
		/// <returns>Returns <c>true</c> if the operation is successful; otherwise, <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		// Note: This method is not generated from ISAVEABLE_API templates
		public virtual TList<DocumentPropertyTypeFormStormField> Update(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if( !entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager =  null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );	
				dataProvider = ConnectionScope.Current.DataProvider;	

				dataProvider.DocumentPropertyTypeFormStormFieldProvider.Update(transactionManager, entityCollection);
			
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}	
		#endregion Update Methods	
		
		#region Save Methods
        /// <summary>
		/// Saves/inserts a <see cref="DocumentPropertyTypeFormStormField"/> instance into the database and automatically sets the primary key(s) of the entity.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="entity">The entity.</param>
		/// <returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPropertyTypeFormStormField Save(DocumentPropertyTypeFormStormField entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is ignored. The entity that was passed in, as
				// updated by the provider, is returned.
				dataProvider.DocumentPropertyTypeFormStormFieldProvider.Save(transactionManager, entity);
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return entity;
		}

        /// <summary>
		/// Saves/inserts a <see cref="DocumentPropertyTypeFormStormField"/> collection into the database and automatically sets the primary key(s) of the entity.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="entityCollection">The collection of entities.</param>
		/// <returns>
		/// A typed collection of <see cref="DocumentPropertyTypeFormStormField"/> instances or
		///  an empty collection (<see cref="TList{DocumentPropertyTypeFormStormField}.Count"/> = 0) if no results returned.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		// Note: This method is not generated from ISAVEABLE_API templates		
		public virtual TList<DocumentPropertyTypeFormStormField> Save(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if( !entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
				
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.DocumentPropertyTypeFormStormFieldProvider.Save(transactionManager, entityCollection);
			
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return entityCollection;
		}
		#endregion Save Methods

		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyTypeFormStormField"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to delete.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>Returns <c>true</c> if the operation is successful; otherwise, <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyTypeFormStormField entity)
		{
			bool results = false;
			
		    SecurityContext.IsAuthorized("Delete");
			
			if( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			

			bool hasTransaction = false;

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				// Validation runs even for delete, so an entity whose fields fail validation
				// cannot be deleted through this overload.
				results = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Delete(transactionManager, entity);
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return results;
		}		
		

		
		/// <summary>
		/// 	Deletes a list of <see cref="DocumentPropertyTypeFormStormField"/> objects.
		/// </summary>
		/// <param name="entityCollection">The collection of entities to delete.</param>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <returns>The collection of deleted entities.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		// Note: This method is not generated from ISAVEABLE_API template
		public virtual TList<DocumentPropertyTypeFormStormField> Delete(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if( !entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			bool hasTransaction = false;

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;

				// The collection that was passed in is returned whether or not each row existed.
				dataProvider.DocumentPropertyTypeFormStormFieldProvider.Delete(transactionManager, entityCollection);
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyTypeFormStormField"/> object.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>
		///		Returns true if operation suceeded.
		/// </returns>
		public bool Delete(DocumentPropertyTypeFormStormFieldKey key)
		{
			// key must not be null. Only TypeId identifies the row.
			return Delete(key.TypeId);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="_typeId">Key field of Document Type the form field is used for. Primary Key.</param>
		/// <returns>
		///		<c>true</c> if operation suceeded, <c>false</c> if not.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]		
		public virtual bool Delete(System.Int16 _typeId)
		{
		
			SecurityContext.IsAuthorized("Delete");
			
			bool results = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This overload calls ValidateOrCreateTransaction without the noTranByDefault
				// argument that most other methods in this class pass.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// results comes straight from the provider. It is false when no row matched
				// _typeId.
				results = dataProvider.DocumentPropertyTypeFormStormFieldProvider.Delete(transactionManager, _typeId);
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();			
			}
			catch (Exception ex)
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return results;
		}

		#endregion 

        #region DeepLoad methods
		/// <summary>
		/// Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> entity from a unique key.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeFormStormField DeepLoadByTypeId(Int16 _typeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTypeId");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByTypeId performs its own "GetByTypeId" authorization check and its own
			// transaction handling. A missing row gives null, which skips the deep load and is
			// returned as is.
			DocumentPropertyTypeFormStormField entity = this.GetByTypeId(_typeId);
			// DeepLoad checks "DeepLoad" authorization as well, so the caller needs all three
			// permissions for the full operation.
			if (entity != null) 
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> object.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to Deep Load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeFormStormField entity)
		{
			// A deep value of false loads only the directly related objects, not their relations
			// in turn.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> object.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to Deep Load.</param>
		/// <param name="deep">True to deep load the child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeFormStormField entity, bool deep)
		{
			// IncludeChildren together with no child types passes an empty childTypes array on to
			// the provider.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> object.
		/// </summary>
		/// <remarks>
		/// 	This method provides Security and Exception Management features through the use of Policy Injection.
		/// To modify these features, start by altering the attributes in the <c>DocumentPropertyTypeFormStormFieldBase</c> class.
		/// </remarks>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> object to Deep Load.</param>
		/// <param name="deep">True to deep load the child properties.</param>
		/// <param name="deepLoadType">Specifies which properties must be included in the DeepLoad process.</param>
		/// <param name="childTypes">Type of childs to load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeFormStormField entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills the related properties on the entity that was passed in.
				// Nothing is returned.
				dataProvider.DocumentPropertyTypeFormStormFieldProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) 
		            && transactionManager.IsOpen
		            ) transactionManager.Rollback();
		            
		        // If the policy absorbs the exception, the entity is left partly loaded or
		        // unchanged and the caller gets no signal.
		        if( DomainUtil.HandleException(exception, layerExceptionPolicy) ) throw;
			}
		}
		
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentPropertyTypeFormStormField"/> collection to Deep Load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentPropertyTypeFormStormField"/> collection to Deep Load.</param>
		/// <param name="deep">True to deep load the child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeFormStormField> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeFormStormField"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentPropertyTypeFormStormField"/> collection to Deep Load.</param>
		/// <param name="deep">True to deep load the child properties.</param>
		/// <param name="deepLoadType">Specifies which properties must be included in the DeepLoad process.</param>
		/// <param name="childTypes">Type of childs to load</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyTypeFormStormField> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				dataProvider = ConnectionScope.Current.DataProvider;
				// The collection is deep-loaded in place, with the same rules as the single-entity
				// overload.
				dataProvider.DocumentPropertyTypeFormStormFieldProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch( Exception exception )
			{
				if ((transactionManager != null) 
		            && transactionManager.IsOpen
		            ) transactionManager.Rollback();
		            
		        if( DomainUtil.HandleException(exception, layerExceptionPolicy) ) throw;
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DocumentPropertyTypeFormStormField"/> object with using the optimal approach.
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> instance.</param>
		/// <returns>A <c>bool</c> value.  true if successful false if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeFormStormField entity)
		{
			// The default saves the entity together with all its related children.
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}		
		
		/// <summary>
		/// Deep Saves the <see cref="DocumentPropertyTypeFormStormField"/> and all related objects that specified by the DeepSaveType (e.g. Including/Excluding).
		/// </summary>
		/// <param name="entity">The <see cref="DocumentPropertyTypeFormStormField"/> instance.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration values.</param>
		/// <param name="childTypes">An array of types for filtering saving operation on a related property of the supplied type.</param>
        /// <returns>A <c>bool</c> value.  true if successful false if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeFormStormField entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if( !entity.IsValid )
			{
				// Unlike Save, no error text is passed here, so the exception carries only the
				// entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			bool _retVal = false;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless ValidateOrCreateTransaction, as Delete by TypeId
				// does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
                dataProvider = ConnectionScope.Current.DataProvider;
                // The whole object graph is written inside one transaction, so on failure the
                // rollback undoes every part of it.
                _retVal = dataProvider.DocumentPropertyTypeFormStormFieldProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();			
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			// This stays false when the policy absorbs an exception.
			return _retVal;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="DocumentPropertyTypeFormStormField"/> collection, using the DeepSaveType.IncludeChildren method by default.
		/// </summary>
		/// <param name="entityCollection">The <see cref="DocumentPropertyTypeFormStormField"/> collection to deep save.</param>
		/// <returns>A <c>bool</c> value.  true if successful false if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeFormStormField> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of an <see cref="DocumentPropertyTypeFormStormField"/> collection with using the optimal approach.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyTypeFormStormField"/> collection to deep save.</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration values.</param>
		/// <param name="childTypes">An array of types for filtering saving operation on a related property of the supplied type.</param>
		/// <returns>A <c>bool</c> value.  true if successful false if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyTypeFormStormField> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if( !entityCollection.IsValid) 
			{
				// The whole collection is rejected if any entity in it fails validation.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool _retVal = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(); 
					
                dataProvider = ConnectionScope.Current.DataProvider;
                // All entities in the collection and their related objects share one transaction.
                _retVal = dataProvider.DocumentPropertyTypeFormStormFieldProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
			
				if(!hasTransaction) //don't commit if call is part of larger transaction
					if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Commit();			
			}
			catch( Exception ex )
			{
				if ((transactionManager != null) && transactionManager.IsOpen) transactionManager.Rollback();
				if( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return _retVal;
		}
		
		#endregion DeepSave Methods

		#region Properties
		
		/// <summary>
		/// One static security context serves every instance of this service.
		/// </summary>
		private static SecurityContext<DocumentPropertyTypeFormStormField> securityContext = new SecurityContext<DocumentPropertyTypeFormStormField>();
		/// <summary>
		/// This policy name must match a policy in the Enterprise Library exception handling
		/// configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// This value is passed to ValidateOrCreateTransaction by most of the methods above.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion Properties 
	} // End Class
	
} // End namespace
