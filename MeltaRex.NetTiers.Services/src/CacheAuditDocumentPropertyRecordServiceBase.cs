#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Data;
 using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;
#endregion



namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the service class used to access 
	/// the <see cref="CacheAuditDocumentPropertyRecord"/> entity.
	/// </summary>	
	[DataObject, CLSCompliant(true)]		
	public class CacheAuditDocumentPropertyRecordServiceBase : ServiceBase<CacheAuditDocumentPropertyRecord, CacheAuditDocumentPropertyRecordKey>
	{					
		#region Fields

		/// <summary>
		/// One security context is shared by every instance and thread, because the field is
		/// static; each method passes it its own operation name.
		/// </summary>
		private static SecurityContext<CacheAuditDocumentPropertyRecord> securityContext = new SecurityContext<CacheAuditDocumentPropertyRecord>();
		/// <summary>
		/// This names the exception handling policy that every catch block passes to
		/// DomainUtil.HandleException; it must match a policy that exists in configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// The value false is passed to ValidateOrCreateTransaction by most methods. The
		/// parameterless overload is used only by Delete by id and the two DeepSave overloads, so
		/// their transaction setup can differ from the rest.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		#endregion

		#region Public Static Methods
		
		/// <summary>
		/// Creates a new <see cref="CacheAuditDocumentPropertyRecord"/> instance.
		/// </summary>
		/// <param name="_propertyTypeId">Property_type_id</param>
		/// <returns>A new <see cref="CacheAuditDocumentPropertyRecord"/> instance.</returns>		
		public static CacheAuditDocumentPropertyRecord CreateCacheAuditDocumentPropertyRecord(System.Int32 _propertyTypeId)
		{
			// This sets only PropertyTypeId. Every other field keeps the default given by the
			// entity's constructor, and nothing is written to the datasource.
			CacheAuditDocumentPropertyRecord entity = new CacheAuditDocumentPropertyRecord();
			entity.PropertyTypeId = _propertyTypeId;
			return entity;
		}
		
		#endregion
		
		#region Public Static Properties
		
		/// <summary>
		/// Gets an instance of class that contains the security context info.
		/// </summary>
		public static SecurityContext<CacheAuditDocumentPropertyRecord> SecurityContext
		{
			get { return securityContext;}
		}		
		
		#endregion

			
		#region GetById
		
		/// <summary>
		/// Gets CacheAuditDocumentPropertyRecord object from the datasource based on the primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the entity.</param>
		/// <returns>Returns an instance of the Entity Class.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public override CacheAuditDocumentPropertyRecord Get(CacheAuditDocumentPropertyRecordKey key)
		{
			// This delegates so the typed key and the raw id go through the same authorization,
			// transaction and error path.
			return GetById(key.Id);
		}

		/// <summary>
		/// Gets CacheAuditDocumentPropertyRecord object from the datasource based on the primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns CacheAuditDocumentPropertyRecord object from the datasource based on the primary key.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyRecord GetById(System.Int32 _id)
		{
			// The permission check runs before the try block, so anything it throws is not routed
			// through the exception policy.
			SecurityContext.IsAuthorized( "GetById" );
		
			CacheAuditDocumentPropertyRecord entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				// This joins a transaction already open on the current ConnectionScope, or else
				// opens one. A read never commits, so the transaction is left open for the scope
				// to handle.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entity = _provider.CacheAuditDocumentPropertyRecordProvider.GetById(transactionManager, _id);
			}
			catch(Exception exc)
			{
				// The null check covers a failure inside ValidateOrCreateTransaction itself, where
				// no manager was ever assigned.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					// A rollback here also undoes work done earlier in a transaction the caller
					// opened, not only the work of this read.
					transactionManager.Rollback();
				}

				// The exception is rethrown only when the policy asks for it. Otherwise it is
				// swallowed and the method returns null.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Null here means either that no row matched or that an exception was swallowed by the
			// policy; a caller cannot tell the two apart from the return value.
			return entity;
		}
		
		/// <summary>
		/// Gets CacheAuditDocumentPropertyRecord object from the datasource based on the primary key.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <returns>Returns CacheAuditDocumentPropertyRecord object from the datasource based on the primary key.</returns>
		/// <remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyRecord GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized( "GetById" );
			// The count is set to -1 before the call, so it stays -1 if the provider throws and
			// the policy swallows the exception.
			totalCount = -1;
		
			CacheAuditDocumentPropertyRecord entity = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The provider overwrites totalCount only if this call returns normally.
				entity = _provider.CacheAuditDocumentPropertyRecordProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		#endregion
		
		#region Find
		#region GetAll

        /// <summary>
        /// Gets all CacheAuditDocumentPropertyRecord objects. 
        /// </summary>
        /// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public override TList<CacheAuditDocumentPropertyRecord> GetAll() 
		{
			SecurityContext.IsAuthorized( "GetAll" );
			
			TList<CacheAuditDocumentPropertyRecord> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.GetAll(transactionManager);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Null here means the exception was swallowed by the policy. An empty list means no
			// rows were found.
			return entityList;
		}
		
		/// <summary>
		/// Gets all CacheAuditDocumentPropertyRecord objects. 
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public  virtual TList<CacheAuditDocumentPropertyRecord> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized( "GetAll" );
			// The count is -1 when the call fails and the exception is swallowed, which separates
			// a failure from a real count of 0.
			totalCount = -1;
			
			TList<CacheAuditDocumentPropertyRecord> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		#endregion
				
		#region GetPaged

        /// <summary>
        /// Gets a page full of entities based on the where clause.
        /// </summary>
		/// <param name="totalCount">total underlying results.</param>
        /// <returns>A collection of <see cref="CacheAuditDocumentPropertyRecord"/>.</returns>
		///<remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>		
        public virtual TList<CacheAuditDocumentPropertyRecord> GetPaged(out int totalCount)
		{
			// A start of 0 with int.MaxValue rows means one page that holds every row, with no
			// filter and no sort order.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// Gets a page full of entities based on the where clause and start and pageLength params.
		/// </summary>
  		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <returns>Returns a collection of <see cref="CacheAuditDocumentPropertyRecord"/>.</returns>
		/// <remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>
        public virtual TList<CacheAuditDocumentPropertyRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			// A null where clause and a null order by mean the page is taken from unfiltered rows
			// in the provider's default order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
        /// Gets a page full of entities based on a where clause.
        /// </summary>
        /// <param name="whereClause">The SQL where clause to filter records on.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <returns>Records filtered using the <paramref name="whereClause"/> parameter.</returns>
		/// <remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>		
		public override TList<CacheAuditDocumentPropertyRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized( "GetPaged" );
			// The count is -1 on a swallowed failure. For example, a call that fails on row 0
			// reports -1, never 0.
			totalCount = -1;
			
			TList<CacheAuditDocumentPropertyRecord> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The where clause and order by strings are handed to the provider unchanged.
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Gets the total number of entities that would have been returned by GetPaged().
		/// </summary>
		/// <param name="whereClause">The SQL where clause to filter records on.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <returns>Returns an int value.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This reads every matching row just to get the count, so the cost grows with the
			// number of rows. The returned list is thrown away.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			// This returns the same value it writes to the out parameter, which is -1 if GetPaged
			// failed and the policy swallowed the exception.
			return totalCount;
		}
		#endregion
		
		#region Find By ...
		
		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in parameters collection.
		/// </summary>
		/// <param name="whereClause">The where clause. DO NOT include the word WHERE.</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(string whereClause)
		{
			SecurityContext.IsAuthorized( "Find" );
			
			TList<CacheAuditDocumentPropertyRecord> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The caller's where clause goes straight to the provider; per the doc comment, it
				// must not start with the word WHERE.
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.Find(transactionManager, whereClause);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in parameters collection.
		/// </summary>
		/// <param name="whereClause">The where clause. DO NOT include the word WHERE.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total underlying results.</param>
		/// <remarks>The <see cref="totalCount"/> parameter is set with a value of -1 if an exception has occured.</remarks>
		///<returns>A typed collection of <see cref="CacheAuditDocumentPropertyRecord"/> objects.</returns>
		public override TList<CacheAuditDocumentPropertyRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized( "Find" );
			// The count is -1 if the paged find fails and the policy swallows the exception.
			totalCount = -1;
			
			TList<CacheAuditDocumentPropertyRecord> entityList = null;

			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in the <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <param name="parameters">The search criteria.</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the overload that takes an order by string; a bare null
			// would match both this and the sort column overload and would not compile.
			return Find(parameters, (string)null);		
		}

		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in the <see cref="IFilterParameterCollection"/>.
		/// You can sort the returned collection by passing in a <see cref="ISortColumnCollection"/> for the orderBy param.
		/// </summary>
		/// <param name="parameters">The search criteria.</param>
		/// <param name="sortColumns">collection specifying the columns and direction to sort by.</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{			
			// If sortColumns is null, this throws NullReferenceException before the permission
			// check and outside the exception policy.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in the <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <param name="parameters">The search criteria.</param>
		/// <param name="orderBy">The order by SQL string.</param>
		/// <returns>Returns a typed collection of CacheAuditDocumentPropertyRecord objects.</returns>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// The parameter collection and order by string go to the provider; this layer does not
			// check them.
			SecurityContext.IsAuthorized( "Find" );
			
			TransactionManager transactionManager = null;
			TList<CacheAuditDocumentPropertyRecord> entityList = null;
			
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.Find(transactionManager, parameters, orderBy);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in the <see cref="IFilterParameterCollection"/>.
		/// You can also sort the results by passing in a <see cref="ISortColumnCollection"/>.
		/// </summary>
		/// <param name="parameters">The search criteria.</param>
		/// <param name="sortColumns">collection specifying the columns and direction to sort by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of underlying results.</param>
		/// <remarks>The <see cref="count"/> parameter is set with a value of -1 if an exception has occured.</remarks>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{			
			// As with the unpaged overload, a null sortColumns throws here before any permission
			// check.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// Finds rows in the datasource that match the parameters specified in the <see cref="IFilterParameterCollection"/>.
		/// </summary>
		/// <param name="parameters">The search criteria.</param>
		/// <param name="orderBy">The order by SQL string.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of underlying results.</param>
		/// <remarks>The <see cref="count"/> parameter is set with a value of -1 if an exception has occured.</remarks>
		public virtual TList<CacheAuditDocumentPropertyRecord> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized( "Find" );
			// Count starts at -1 so a failure swallowed by the policy shows up as -1, not as zero
			// matches.
			count = -1;
			
			TransactionManager transactionManager = null;
			TList<CacheAuditDocumentPropertyRecord> entityList = null;
			
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				entityList = _provider.CacheAuditDocumentPropertyRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		#endregion
		#endregion
		
		#region Insert Methods

		///<summary>
		/// Inserts a CacheAuditDocumentPropertyRecord object to the datasource.
		///</summary>
		///<param name="entity"><see cref="CacheAuditDocumentPropertyRecord"/> object.</param>
		///<returns>True if operation is successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(CacheAuditDocumentPropertyRecord entity)
		{
			SecurityContext.IsAuthorized( "Insert" );
			// Validation runs before any transaction is opened, so an invalid entity costs no
			// database work and is not passed to the exception policy.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;

			try
			{
				// This must be read before ValidateOrCreateTransaction, because after that call a
				// transaction always exists. Reading it later would stop this method from ever
				// committing a transaction it opened.
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. Work inside a caller's
				// transaction is left for the caller to commit or roll back.
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// A failure rolls back the whole transaction, including a caller's transaction
				// that was open before this call.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// This stays false when the exception is swallowed by the policy.
			return retVal;
		}
		
		///<summary>
		/// Inserts a <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object to the datasource.
		///</summary>
		///<param name="entityCollection"><see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<CacheAuditDocumentPropertyRecord> Insert(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized( "Insert" );
			// If any entity in the list is invalid, the whole batch is rejected before the
			// database is touched, and the errors of every entity are gathered into one exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				// The provider inserts the whole list inside one transaction, so if one row fails
				// and the transaction is rolled back, none of the rows are kept.
				_provider.CacheAuditDocumentPropertyRecordProvider.Insert(transactionManager, entityCollection);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			// The same list is returned whether or not the insert succeeded; a failure swallowed
			// by the policy cannot be told apart from success here.
			return entityCollection;
		}
		#endregion

		#region Update Methods

		///<summary>
		/// Updates an existing <see cref="CacheAuditDocumentPropertyRecord"/> object.
		///</summary>
		///<param name="entity">The instance of <see cref="CacheAuditDocumentPropertyRecord"/> class to update.</param>
		///<returns>Returns true if operation is successful else false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(CacheAuditDocumentPropertyRecord entity)
		{
			SecurityContext.IsAuthorized( "Update" );
			// An invalid entity throws before a transaction exists, outside the exception policy.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
			
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// HasTransaction is read before the transaction is created so that commit
				// ownership stays with whoever opened it.
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.Update(transactionManager, entity);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// False either because the provider reported no row updated or because an exception
			// was swallowed.
			return retVal;
		}
		
		///<summary>
		/// Updates the <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		///</summary>
		///<param name="entityCollection">The <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheAuditDocumentPropertyRecord> Update(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized( "Update" );
			
			// Validation covers the whole list; one invalid entity stops the update of all of
			// them.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				_provider.CacheAuditDocumentPropertyRecordProvider.Update(transactionManager, entityCollection);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// The list is returned even after a swallowed failure, so success must not be inferred
			// from the return value.
			return entityCollection;
		}		
		#endregion

		#region Save methods

		///<summary>
		/// Save an existing <see cref="CacheAuditDocumentPropertyRecord"/> object.
		///</summary>
		///<param name="entity">The instance of <see cref="CacheAuditDocumentPropertyRecord"/> class to save.</param>
		///<returns>Returns the saved <see cref="CacheAuditDocumentPropertyRecord"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override CacheAuditDocumentPropertyRecord Save(CacheAuditDocumentPropertyRecord entity)
		{
			SecurityContext.IsAuthorized( "Save" );
			
			// Save rejects invalid entities up front, like Insert and Update.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
			
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				// The provider's Save result is ignored; the entity passed in is returned whether
				// or not anything was written.
				_provider.CacheAuditDocumentPropertyRecordProvider.Save(transactionManager, entity);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// The caller gets back the same instance it passed in.
			return entity;
		}
		
		///<summary>
		/// Saves a <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		///</summary>
		///<param name="entityCollection">The <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CacheAuditDocumentPropertyRecord> Save(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized( "Save" );
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				// The list is saved in one transaction, so a rollback discards the whole batch.
				_provider.CacheAuditDocumentPropertyRecordProvider.Save(transactionManager, entityCollection);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}		
		#endregion

		#region Delete Methods
			
		///<summary>
		/// Deletes existing <see cref="CacheAuditDocumentPropertyRecord"/> object.
		///</summary>
		///<param name="entity">The instance of <see cref="CacheAuditDocumentPropertyRecord"/> class to delete.</param>
		///<returns>Returns true if operation is successful else false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(CacheAuditDocumentPropertyRecord entity)
		{			
			SecurityContext.IsAuthorized( "Delete" );
			// An entity must pass its own validation even to be deleted, so a record that fails
			// validation cannot be removed through this overload.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				// The provider call returns false when it reports that nothing was deleted.
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.Delete(transactionManager, entity);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		
		///<summary>
		/// Deletes a <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		///</summary>
		///<param name="entityCollection">The <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<CacheAuditDocumentPropertyRecord> Delete(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{
			SecurityContext.IsAuthorized( "Delete" );
			// One invalid entity blocks the deletion of the whole list.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				var _provider = ConnectionScope.Current.DataProvider;
				_provider.CacheAuditDocumentPropertyRecordProvider.Delete(transactionManager, entityCollection);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}
		
		///<summary>
		/// Deletes underlying data based on the primary key specified.
		///</summary>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation is successful else false.</returns>
		public bool Delete(CacheAuditDocumentPropertyRecordKey key)
		{
			// This forwards the key's Id so deletion by key shares the authorization and
			// transaction logic of deletion by id.
			return Delete(key.Id);
		}

		///<summary>
		/// Deletes underlying data based on the primary key specified.
		///</summary>
		///<param name="_id">Unique identifier of the row to delete.</param>
		///<returns>Returns true if operation is successful else false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _id)
		{
			// Deleting by id does no entity validation, because no entity is loaded.
			SecurityContext.IsAuthorized( "Delete" );
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless overload, not noTranByDefault, unlike the
				// entity-based deletes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				var _provider = ConnectionScope.Current.DataProvider;
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.Delete(transactionManager, _id);
				// As elsewhere, commit only if no transaction existed before this call.
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}		
		#endregion
	
		#region "Deep Load Methods"

		///<summary>
		/// Gets the entity by its key and deep loads it.
		///</summary>
		///<param name="deep">Deep or Shallow</param>
		///<param name="deepLoadType">deepload type</param>
		///<param name="childTypes">child types</param>
		///<param name="_id">Primary Key.</param>
		///<remarks>If you pass in DeepLoadType.IncludeChildren an array of Types then you get to decide which child properties 
		/// in the object model to deep load; DeepLoadType.ExcludeChildren reads the array the same way.</remarks>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CacheAuditDocumentPropertyRecord DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Both this check and GetById's own check must pass.
			SecurityContext.IsAuthorized("DeepLoadById");
			// This value is never used afterward; the two calls below each join or open the
			// ambient transaction on their own.
			bool previousHasTransaction = ConnectionScope.Current.HasTransaction;			
			// GetById runs its own permission check and exception policy; if it swallows an error,
			// entity is null and deep loading is skipped.
			CacheAuditDocumentPropertyRecord entity = GetById(_id);
            // A missing row returns null without deep loading, so no child loading is tried on a
            // null entity.
            if (entity != null)  DeepLoad(entity, deep, deepLoadType, childTypes);
            return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="CacheAuditDocumentPropertyRecord"/> object.
		/// </summary>
		/// <param name="entity">CacheAuditDocumentPropertyRecord instance</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheAuditDocumentPropertyRecord entity)
		{			
			// An empty exclusion list with ExcludeChildren means no child type is excluded; deep
			// is false, so the load goes one level only.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="CacheAuditDocumentPropertyRecord"/> object.
		/// </summary>
		/// <param name="entity">CacheAuditDocumentPropertyRecord instance</param>	
		/// <param name="deep">Boolean flag, deep or shallow</param>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheAuditDocumentPropertyRecord entity, bool deep)
		{			
			// No child type is excluded; deep decides whether loading goes past the first level.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads a specific Type from the <see cref="CacheAuditDocumentPropertyRecord"/> object.
		/// </summary>
		/// <param name="entity">CacheAuditDocumentPropertyRecord instance</param>	
		/// <param name="deep">Boolean flag, deep or shallow</param>	
		/// <param name="deepLoadType">deepload type</param>
		/// <param name="childTypes">child types</param>
		/// <remarks>If you pass in DeepLoadType.IncludeChildren an array of Types then you get to decide which child properties 
		/// in the object model to drill-down to; DeepLoadType.ExcludeChildren reads the array the same way.
		/// <para>The array of child Types should include at minimum the following types:
		/// Type[]{ typeof(TList&lt;T>)} if dealing with one to many relationships (<see cref="TList&lt;T>"/> where T : <see cref="IEntity"/>), 
		/// Type[]{ typeof(TList&lt;T>), typeof(IEntity)} if dealing with many to many relationships.
		/// Specifying large object graphs will lead to poor performance.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(CacheAuditDocumentPropertyRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				// Deep loading only reads, so it never commits; a transaction it opens is left to
				// the connection scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// The entity passed in is filled in place; nothing is returned.
				_provider.CacheAuditDocumentPropertyRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					// A failed deep load rolls back the ambient transaction, including any writes
					// the caller made in it earlier.
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		/// </summary>
		/// <param name="entityCollection">TList{CacheAuditDocumentPropertyRecord} instance</param>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{			
			// This goes through the override below, so the permission check and transaction
			// handling still apply.
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		/// </summary>
		/// <param name="entityCollection">TList{CacheAuditDocumentPropertyRecord} instance</param>	
		/// <param name="deep">Boolean flag, deep or shallow</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<CacheAuditDocumentPropertyRecord> entityCollection, bool deep)
		{			
			// As above, the call reaches the override, which does the authorization and
			// transaction work.
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a specific Type from the supplied <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		/// </summary>
		/// <param name="entityCollection">TList{CacheAuditDocumentPropertyRecord} instance</param>	
		/// <param name="deep">Boolean flag, deep or shallow</param>
		/// <param name="deepLoadType">deepload type</param>
		/// <param name="childTypes">child types</param>
		/// <remarks>If you pass in DeepLoadType.IncludeChildren an array of Types then you get to decide which child properties 
		/// in the object model to drill-down to; DeepLoadType.ExcludeChildren reads the array the same way.
		/// <para>The array of child Types should include at minimum the following types:
		/// Type[]{ typeof(TList&lt;T>)} if dealing with one to many relationships (<see cref="TList&lt;T>"/> where T : <see cref="IEntity"/>), 
		/// Type[]{ typeof(TList&lt;T>), typeof(IEntity)} if dealing with many to many relationships.
		/// Specifying large object graphs will lead to poor performance.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<CacheAuditDocumentPropertyRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;
				// Every entity in the list is loaded within one transaction.
				_provider.CacheAuditDocumentPropertyRecordProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion
		
		#region DeepSave Methods

        /// <summary>
		/// Deep Save the <see cref="CacheAuditDocumentPropertyRecord"/> object.
		/// </summary>
		/// <param name="entity">Instance of CacheAuditDocumentPropertyRecord that identified the root node of the object graph.</param>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheAuditDocumentPropertyRecord entity)
		{
			// An empty exclusion list with ExcludeChildren means every child is saved along with
			// the root.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="CacheAuditDocumentPropertyRecord"/> object.
		/// </summary>		
		/// <param name="entity">Instance of CacheAuditDocumentPropertyRecord that identified the root node of the object graph.</param>	
		/// <param name="deepSaveType">deepSave type</param>
		/// <param name="childTypes">child types</param>
		/// <returns>Returns a boolean indicating whether operation is successful or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(CacheAuditDocumentPropertyRecord entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This EntityNotValidException carries no error text, unlike the Insert, Update and
			// Save checks.
			if(!entity.IsValid) throw new EntityNotValidException(entity, "DeepSave");
			
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				// This is read before the transaction is created, so a deep save joined to a
				// caller's transaction leaves the commit to the caller.
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				// This uses the parameterless overload, like Delete by id, not noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				// The root and the child graph it saves share one transaction, so a rollback
				// undoes the whole graph.
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// False covers both a provider result of false and a failure swallowed by the policy.
			return retVal;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		/// </summary>		
		/// <param name="entityCollection">Collection of CacheAuditDocumentPropertyRecord instances</param>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<CacheAuditDocumentPropertyRecord> entityCollection)
		{
			// With ExcludeChildren and no types, every entity in the list and all of its children
			// are saved.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="TList{CacheAuditDocumentPropertyRecord}"/> object.
		/// </summary>		
		/// <param name="entityCollection">Collection of CacheAuditDocumentPropertyRecord instances</param>	
		/// <param name="deepSaveType">deepSave type</param>
		/// <param name="childTypes">child types</param>
		/// <returns>Returns a boolean indicating whether operation is successful or not</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<CacheAuditDocumentPropertyRecord> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// One invalid entity blocks the whole deep save, and no error details go into the
			// exception.
			if(!entityCollection.IsValid) throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool retVal = false;
			bool previousHasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _provider = null;
			
			try
			{
				previousHasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				// The whole list and all of its graphs commit or roll back together.
				retVal = _provider.CacheAuditDocumentPropertyRecordProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if(!previousHasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			// False after a swallowed failure, so check the return value before relying on the
			// save.
			return retVal;
		}
		#endregion

	}
}
