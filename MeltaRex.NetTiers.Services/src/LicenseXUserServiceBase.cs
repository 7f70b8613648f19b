#region using directives

using System;
using System.Data;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{		
	/// <summary>
	/// Encapsulates access to underlying Data Source for Services of type <see cref="LicenseXuser"/>.
	/// </summary>
	[CLSCompliant(true), DataObject]
	public class LicenseXuserServiceBase : ServiceBase<LicenseXuser, LicenseXuserKey>
	{	
		#region Constructor
	
		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseXuserServiceBase"/> class.
		/// </summary>
		public LicenseXuserServiceBase() : base()
		{	
		}
		
		#endregion
		
		#region CreateLicenseXuser factory methods
		/// <summary>
		/// Creates a new instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		public static LicenseXuser CreateLicenseXuser(Int16 _userId, Nullable<System.Guid> _sessionId, Nullable<System.DateTime> _lastActivity)
		{
			// The factory only fills the three given fields and leaves Id unset; nothing is
			// written to the database until Insert or Save is called.
			LicenseXuser newLicenseXuser = new LicenseXuser();
			newLicenseXuser.UserId = _userId;
			newLicenseXuser.SessionId = _sessionId;
			newLicenseXuser.LastActivity = _lastActivity;
			return newLicenseXuser;
		}
		#endregion CreateLicenseXuser factory methods
		
		#region SecurityContext
		/// <summary>
		/// Gets the SecurityContext object for <see cref="LicenseXuser"/>
		/// which specifies Role and Method based Security for accessing Services methods.
		/// </summary>
		public static SecurityContext<LicenseXuser> SecurityContext
		{
			// This context is static, so the role and method rules set through it apply to every
			// instance of this service in the process.
			get { return securityContext; }
		}
		private static SecurityContext<LicenseXuser> securityContext =
			new SecurityContext<LicenseXuser>();
			
		/// <summary>
		/// This name must match an exception policy configured for Enterprise Library Exception
		/// Handling, or DomainUtil.HandleException has no policy to apply.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by most methods here. Delete(Int32) and both
		/// DeepSave overloads call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion	
		
		#region Get By Index Methods

		#region Get By Index Functions
		
		/// <summary>
		/// 	Returns an instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to retrieve.</param>
		/// <returns>An instance of the <see cref="LicenseXuser"/> class that matches the specified primary key.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		/// <seealso cref="LicenseXuser"/>
		/// <seealso cref="LicenseXuserKey"/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override LicenseXuser Get(LicenseXuserKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// exception policy runs.
			return GetById(key.Id);		
		}
		
		
		#region GetByUserId
		
		/// <summary>
		/// 	Returns an instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		/// <param name="_userId"></param>
		/// <returns>An instance of the <see cref="LicenseXuser"/> class that matches the specified primary key.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser GetByUserId(Int16 _userId)
		{
			// Authorization runs before the try block, so a denial is not routed through the
			// exception policy and no transaction is opened.
			SecurityContext.IsAuthorized("GetByUserId");
			
			
			LicenseXuser entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				// A failed read also rolls back the transaction in the catch block below,
				// including one the caller opened and still shares.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;

				// Returns null when no row matches, so a null result alone does not tell "not
				// found" apart from a swallowed error.
				entity = _dataProvider.LicenseXuserProvider.GetByUserId(transactionManager, _userId);
			
				// if null, then return it
				return entity;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				// HandleException returns true when the policy wants the exception rethrown. When
				// it returns false, the error is swallowed and the method falls through to return
				// null.
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		
		/// <summary>
		/// 	Returns an instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="start">First record to retrieve.</param>
		/// <param name="pageLength">Number of records to retrieve.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="LicenseXuser"/> class that matches the specified primary key.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser GetByUserId(Int16 _userId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserId");
			
			// An out parameter must be assigned on every path. -1 is what the caller sees if the
			// provider throws before setting the count and the policy swallows the error.
			totalCount = -1;
			
			LicenseXuser entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;

				entity = _dataProvider.LicenseXuserProvider.GetByUserId(transactionManager, _userId, start, pageLength, out totalCount);
			
				// if null, then return it
				return entity;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		#endregion GetByUserId
		
		#region GetById
		
		/// <summary>
		/// 	Returns an instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>An instance of the <see cref="LicenseXuser"/> class that matches the specified primary key.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser GetById(Int32 _id)
		{
			// GetById and DeepLoadById check different method names, so a caller of DeepLoadById
			// also needs "GetById" and "DeepLoad" rights.
			SecurityContext.IsAuthorized("GetById");
			
			
			LicenseXuser entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;

				entity = _dataProvider.LicenseXuserProvider.GetById(transactionManager, _id);
			
				// if null, then return it
				return entity;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		
		/// <summary>
		/// 	Returns an instance of the <see cref="LicenseXuser"/> class.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">First record to retrieve.</param>
		/// <param name="pageLength">Number of records to retrieve.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="LicenseXuser"/> class that matches the specified primary key.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser GetById(Int32 _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
			
			// Stays -1 when the call fails before the provider assigns the count.
			totalCount = -1;
			
			LicenseXuser entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;

				entity = _dataProvider.LicenseXuserProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			
				// if null, then return it
				return entity;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		#endregion GetById
		#endregion
		#endregion

		#region Get All Methods
		/// <summary>
		/// Gets All LicenseXuser objects.
		/// </summary>
		/// <returns>A list of LicenseXuser objects.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		public override TList<LicenseXuser> GetAll()
		{
			// On a swallowed error this returns null, not an empty list, so callers must check for
			// null before enumerating.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<LicenseXuser> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.GetAll(transactionManager);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		/// <summary>
		/// 	Gets All LicenseXuser objects.
		/// </summary>
		/// <param name="start">First record to retrieve.</param>
		/// <param name="pageLength">Number of records to retrieve.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A list of LicenseXuser objects.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		public virtual TList<LicenseXuser> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			// -1 marks "no count" if the query fails before the provider assigns totalCount.
			totalCount = -1;
			TList<LicenseXuser> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		#endregion
		
		#region GetPaged Methods

		#region GetPaged - without out-parameter
		/// <summary>
		/// 	Gets a page full LicenseXuser objects.
		/// </summary>
		/// <returns>A TList&lt;LicenseXuser&gt; containing a list of LicenseXuser objects.</returns>
		public virtual TList<LicenseXuser> GetPaged(out int totalCount)
		{
			// Start 0 with Int32.MaxValue as the page length returns every row as a single page,
			// with no filter and the default order.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page full LicenseXuser objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList&lt;LicenseXuser&gt; containing a list of LicenseXuser objects.</returns>
		public virtual TList<LicenseXuser> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		#endregion
		
		#region GetPaged - with out-parameter
		/// <summary>
		/// 	Gets a page full LicenseXuser objects.
		/// </summary>
		/// <param name="whereClause">A sql where where clause if any. Do not include the actual WHERE keyword.</param>
		/// <param name="orderBy">A sql order by clause if any. Do not include the actual ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList&lt;LicenseXuser&gt; containing a list of LicenseXuser objects.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		public override TList<LicenseXuser> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// whereClause and orderBy are passed on as SQL fragments without the WHERE or ORDER BY
			// keyword. Null for either means no filter or no explicit order.
			SecurityContext.IsAuthorized("GetPaged");
			
			// Reset before the try so the out parameter is assigned even when an error is
			// swallowed.
			totalCount = -1;
			TList<LicenseXuser> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		#endregion
		
		#region GetTotalItems - Paging Helper
		/// <summary>
		/// 	Calculate total result items for a paging mechanism
		/// </summary>
		/// <param name="whereClause">A sql where where clause if any. Do not include the actual WHERE keyword.</param>
		/// <returns>An Int32 containing the number of result items.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Counting is done by fetching every matching row as one page. The return value is the
			// same number as the out parameter, and it is -1 if the query fails and the error is
			// swallowed.
			GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			return totalCount;
		}
		#endregion
		
		#endregion		

		#region Find Methods
		
		#region Find - without out-parameter
		/// <summary>
		/// 	Find By Key LicenseXuser objects.
		/// </summary>
		/// <param name="whereClause">A sql where where clause if any. Do not include the actual WHERE keyword.</param>
		/// <returns>A <see cref="TList&lt;LicenseXuser&gt;"/> class that is filtered by the specifying where clause.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		public virtual TList<LicenseXuser> Find(string whereClause)
		{
			// whereClause is a raw SQL fragment passed straight to the provider.
			SecurityContext.IsAuthorized("Find");
			
			TList<LicenseXuser> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.Find(transactionManager, whereClause);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		#endregion
		
		#region Find - with out-parameter
		
		/// <summary>
		/// 	Find By Key LicenseXuser objects.
		/// </summary>
		/// <param name="whereClause">A sql where where clause if any. Do not include the actual WHERE keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;LicenseXuser&gt;"/> class that is filtered by the specifying where clause.</returns>
		/// <remarks>Data is retrieved using the connection governed by the <see cref="DataRepository"/></remarks>
		public override TList<LicenseXuser> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			totalCount = -1;
			TList<LicenseXuser> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		#endregion
		
		#region Find By IFilterParameterCollection
		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <returns></returns>
		public virtual TList<LicenseXuser> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the string overload. Without it, a bare null would be
			// ambiguous between string and ISortColumnCollection.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <returns></returns>
		public virtual TList<LicenseXuser> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString runs here, before authorization and outside
			// any try block, so a null throws NullReferenceException that bypasses the exception
			// policy.
			return Find(parameters, ((object) sortColumns).ToString());
		}
		
		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">The order by.</param>
		/// <returns></returns>
		public virtual TList<LicenseXuser> Find(IFilterParameterCollection parameters, string orderBy)
		{
			// Unlike the paged overloads, this one has no count to reset, so a swallowed error
			// gives only a null list.
			SecurityContext.IsAuthorized("Find");
			
            TransactionManager transactionManager = null;
            TList<LicenseXuser> entityList = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.Find(transactionManager, parameters, orderBy);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		
		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="sortColumns">The sort columns.</param>
		/// <param name="start">Skip the first n rows.</param>
		/// <param name="pageLength">The n rows to retreive.</param>
		/// <param name="count">The total row count that match the filter.</param>
		/// <returns></returns>
		public virtual TList<LicenseXuser> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// The same null rule for sortColumns applies here. The cast to object means its
			// ToString override produces the ORDER BY text.
			return Find(parameters, ((object) sortColumns).ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">The order by.</param>
		/// <param name="start">Skip the first n rows.</param>
		/// <param name="pageLength">The n rows to retreive.</param>
		/// <param name="count">The total row count that match the filter.</param>
		/// <returns></returns>
		public virtual TList<LicenseXuser> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			// Reset to -1 so the out parameter is assigned even if the provider fails before
			// setting it.
			count = -1;
            TransactionManager transactionManager = null;
            TList<LicenseXuser> entityList = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				entityList = _dataProvider.LicenseXuserProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
				
				return entityList;
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return null;
		}
		#endregion

		#endregion

		#region Insert Methods

		#region Insert - Overide Insert that takes entity
		/// <summary>
		///	Inserts a LicenseXuser object into the database.
		///	Returns true
		/// if successful
		/// </summary>
		/// <param name="entity">the LicenseXuser object to insert.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(LicenseXuser entity)
		{
			// Authorization comes before validation. A null entity throws NullReferenceException
			// at the IsValid check, outside the exception policy.
			SecurityContext.IsAuthorized("Insert");
			
			// An invalid entity raises EntityNotValidException before any transaction exists. This
			// exception is thrown directly and is not routed through the exception policy.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before ValidateOrCreateTransaction, so this shows whether the caller
				// already had a transaction. The order matters: read afterwards, it would always
				// see the one just created.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			
				success = (_dataProvider.LicenseXuserProvider.Insert(transactionManager, entity));
				
				// Commits only a transaction this call opened itself. A transaction the caller
				// already held stays open for the caller to commit.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				// Rollback also affects a transaction the caller owns, so a failure here undoes
				// the caller's earlier work in that transaction too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// Stays false when the error is swallowed by the policy, or when the provider reports
			// failure.
			return success;
		}
		#endregion
		
		#region InsertCollection
		/// <summary>
		///	Inserts a LicenseXuser collection into the database.
		///	Returns true
		/// if all rows are successfully inserted.
		/// </summary>
		/// <param name="entityCollection">the LicenseXuser object to insert.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<LicenseXuser> Insert(TList<LicenseXuser> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is validated before anything is written. One invalid item
			// rejects the entire batch, and errors from every invalid item are gathered into the
			// exception.
			if (!entityCollection.IsValid) throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is not kept here. Success is judged only by whether an
				// exception escapes.
				_dataProvider.LicenseXuserProvider.Insert(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// The same collection instance is returned whether the insert succeeded or an error
			// was swallowed, so the return value does not report success.
			return entityCollection;
		}
		#endregion

		#endregion

		#region Update Methods
		
		#region Overide Update that takes Entity
		/// <summary>
		///	Updates a LicenseXuser object in the database.
		///	Returns true
		/// if successful
		/// </summary>
		/// <param name="_entity">the LicenseXuser object to update.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(LicenseXuser entity)
		{
			// Same ordering as Insert: authorization, then validation, then the transaction.
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool success = false;
			bool hasTransaction = false;
				
			TransactionManager transactionManager = null;
			
			try
			{
				// Captured before the transaction is created so that only a transaction opened
				// here gets committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			
				// A false result, for example when no row was updated, does not raise an
				// exception, and the transaction is still committed.
				success = _dataProvider.LicenseXuserProvider.Update(transactionManager, entity);
				

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return success;
		}
		#endregion
		
		#region UpdateCollection
		/// <summary>
		///	Updates a LicenseXuser collection into the database.
		///	Returns true
		/// if all rows are successfully updated.
		/// </summary>
		/// <param name="entityCollection">the LicenseXuser object to insert.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<LicenseXuser> Update(TList<LicenseXuser> entityCollection)
		{
			// Validation covers every item, and one invalid entity rejects the whole update.
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.LicenseXuserProvider.Update(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// Returned unchanged even when an error was swallowed. The caller cannot tell success
			// from the return value.
			return entityCollection;
		}
		#endregion

		#region Save
		/// <summary>
		///	Updates a LicenseXuser object in the database.
		///	Returns entity
		/// if successful
		/// </summary>
		/// <param name="entity">the LicenseXuser object to update.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override LicenseXuser Save(LicenseXuser entity)
		{
			// Save leaves the choice between insert and update to the provider. This layer only
			// wraps it in authorization, validation and a transaction.
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's result is discarded. The entity passed in is what gets returned.
				_dataProvider.LicenseXuserProvider.Save(transactionManager, entity);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// The entity is returned after a swallowed error too, so a non-null return does not
			// prove the save happened.
			return entity;
		}
		#endregion
		
		#region SaveCollection
		/// <summary>
		///	Updates a LicenseXuser collection into the database.
		///	Returns true
		/// if all rows are successfully updated.
		/// </summary>
		/// <param name="entityCollection">the LicenseXuser object to insert.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Throws an <see cref="System.ArgumentNullException"/> 
		/// if a the required <c>entity</c> object is null;
		/// <para>Throws a <see cref="System.ArgumentException"/> 
		/// if a required parameter is null or invalid;
		/// the <c>entity</c> object is invalid;
		/// or
		/// a primary key parameter in <c>entity</c> already exists in the datasouce.</para>
		/// <para>Data is saved using the connection governed by the <see cref="DataRepository"/></para></remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<LicenseXuser> Save(TList<LicenseXuser> entityCollection)
		{
			// All items are validated before any is saved.
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				_dataProvider.LicenseXuserProvider.Save(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}
		#endregion

		#endregion		

		#region Delete Methods

		#region Delete - Overide that takes entity
		/// <summary>
		/// Deletes a <see cref="LicenseXuser"/> object from the datasource.
		/// </summary>
		/// <param name="_entity">The <see cref="LicenseXuser"/> object to delete.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		/// <exception cref="ArgumentNullException">
		/// if a the required <c>entity</c> object is null;
		/// </exception>
		/// <exception cref="ArgumentException">
		/// or if a required parameter is null or invalid.
		/// or the <c>entity</c> object is invalid;
		/// or a primary key parameter in <c>entity</c> already exists in the datasouce.
		/// </exception>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(LicenseXuser entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires the entity to pass validation, so an entity with invalid field
			// values cannot be deleted through this overload.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			
				success = _dataProvider.LicenseXuserProvider.Delete(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return success;
		}
		#endregion
		
		#region DeleteCollection
		/// <summary>
		/// Deletes a <see cref="LicenseXuser"/> collection.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="LicenseXuser"/> objects to delete.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		/// <exception cref="ArgumentNullException">
		/// if a the required <c>entity</c> object is null;
		/// </exception>
		/// <exception cref="ArgumentException">
		/// or if a required parameter is null or invalid.
		/// or the <c>entity</c> object is invalid;
		/// </exception>
		/// <exception cref="ArithmeticException">
		///  or a primary key parameter in <c>entity</c> already exists in the datasouce.
		/// </exception>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
	    public virtual TList<LicenseXuser> Delete(TList<LicenseXuser> entityCollection)
		{
			// The whole collection is validated before anything is deleted.
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
				
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			
				_dataProvider.LicenseXuserProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// The collection is returned whether or not the deletes happened.
			return entityCollection;
		}
		#endregion

		#region DeleteByPrimaryKey
		/// <summary>
		/// Deletes a <see cref="LicenseXuser"/> object from the datasource.
		/// </summary>
		/// <param name="key">The unique identifier of the entity to delete.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		public bool Delete(LicenseXuserKey key)
		{
			// Delegates to Delete(Int32), so only the "Delete" authorization check runs. A null
			// key throws NullReferenceException here, before that check.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes a <see cref="LicenseXuser"/> object from the datasource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>A Boolean indicating success or failure.</returns>
		/// <remarks>Data is saved using the connection governed by the <see cref="DataRepository"/></remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(Int32 _id)
		{
			// Deleting by id skips entity validation, unlike Delete(LicenseXuser).
			SecurityContext.IsAuthorized("Delete");
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before the transaction is created so that only a transaction started here
				// gets committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload rather than passing noTranByDefault as the other
				// methods do.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
				success = _dataProvider.LicenseXuserProvider.Delete(transactionManager, _id);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return success;
		}
		#endregion
		#endregion	
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="LicenseXuser"></see> object.
		/// </summary>
		/// <param name="_userId"></param>
		/// <param name="deep">
        /// A boolean value indicating whether or not to deep save the child
        /// properties. <see cref="Child Types"/>
        /// </param>
        /// <param name="childTypes">
        /// The types of child properties to deep save. <seealso cref="Child Types"/>
        /// </param>
        /// <remarks>
        /// Child Types
        /// <para>
        /// Tells the deep save method which child properties to save. This
        /// should only be used when specifiying <c>deep</c> a param value
        /// or <c>true</c> in the respective method. 
        /// </para>
        /// <code>
        /// EntityChildTypes.PropertyOne | 
        /// EntityChildTypes.PropertyTwo | 
        /// EntityChildTypes.PropertyThree;
        /// </code>
        /// </remarks>
        /// <seealso cref="DeepSave(MeltaRex.NetTiers.Entities.LicenseXuser, bool, System.Type[])"/>
        /// <seealso cref="LicenseXuserChildTypes"/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser DeepLoadByUserId(Int16 _userId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Three checks apply in turn: "DeepLoadByUserId" here, "GetByUserId" inside the fetch,
			// and "DeepLoad" inside the load. The caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByUserId");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
			LicenseXuser entity = GetByUserId(_userId);
		
			// When no row matches, the deep load is skipped and null is returned.
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
		
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="LicenseXuser"></see> object.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="deep">
        /// A boolean value indicating whether or not to deep save the child
        /// properties. <see cref="Child Types"/>
        /// </param>
        /// <param name="childTypes">
        /// The types of child properties to deep save. <seealso cref="Child Types"/>
        /// </param>
        /// <remarks>
        /// Child Types
        /// <para>
        /// Tells the deep save method which child properties to save. This
        /// should only be used when specifiying <c>deep</c> a param value
        /// or <c>true</c> in the respective method. 
        /// </para>
        /// <code>
        /// EntityChildTypes.PropertyOne | 
        /// EntityChildTypes.PropertyTwo | 
        /// EntityChildTypes.PropertyThree;
        /// </code>
        /// </remarks>
        /// <seealso cref="DeepSave(MeltaRex.NetTiers.Entities.LicenseXuser, bool, System.Type[])"/>
        /// <seealso cref="LicenseXuserChildTypes"/>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual  LicenseXuser DeepLoadById(Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Like DeepLoadByUserId, this also needs "GetById" and "DeepLoad" rights through the
			// calls below.
			SecurityContext.IsAuthorized("DeepLoadById");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
			LicenseXuser entity = GetById(_id);
		
			if (entity != null) DeepLoad(entity, deep, deepLoadType, childTypes);
		
			return entity;
		}
		

		/// <summary>
		///  Deep Loads the <see cref="LicenseXuser"/> object.
		///	Full data for entity and all child properties is preserved.
		/// </summary>
		/// <remarks>
		/// All properties are loaded one level deep.
		/// Enumerations are passed the first defined value by default.
		/// <para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		/// <returns><see cref="LicenseXuser"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(LicenseXuser entity)
		{
			// The defaults are no nested loading, the IncludeChildren mode, and an empty child
			// type list.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///  Deep Loads the <see cref="LicenseXuser"/> object
		///	Passes in a boolean value to indicate if the deep load should include nested (<list type="table"><item><description>child type properties</description></item><item><description>child type collection</description></item></list> properties
		///	or only <list type="table"><item><description>primary type properties</description></item><item><description>child type properties</description></item></list> for the current object only.
		/// </summary>
		/// <remarks>
		/// All properties are loaded one level deep.
		/// Enumerations are passed the first defined value by default.
		/// <para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		/// <param name="deep">Boolean. true to save deep nested property values,
		///	otherwise false for current object only.</param>
		///<returns><see cref="LicenseXuser"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(LicenseXuser entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
        /// Deep Load entire <see cref="LicenseXuser"/> object with criteria based of a child
        /// Property collection is easy to traverse set types of child types to load. 
        /// Loads all of the Business Objects for each
        /// 'child' property in <see cref="LicenseXuserChildTypes"/>.
        /// </summary>
        /// <remarks>
        /// <code>
        /// // Must cast as <see cref="LicenseXuserChildTypes"/>.
        /// LicenseXuser entLicenseXuser = new LicenseXuser();
        /// 
        /// EntityChildTypes[] types = {(LicenseXuserChildTypes.Property1),(LicenseXuserChildTypes.Property2)};
        /// DeepLoad(entLicenseXuser, false, DeepLoadType.IncludeChildren, types);
        /// </code>
        /// </remarks>
        /// <param name="key">The values to find the LicenseXuser in the database.</param>
        /// <param name="types">
        /// Class inherited from <see cref="LicenseXuserChildTypes"/> containing child types to load.
        /// </param>
        /// <param name="entity">Retrieves the entity per key value to load and get the <see cref="LicenseXuserChildTypes"/></param>
        /// <param name="deep"> 
        /// A boolean value indicating whether or not to deep load the child
        ///	properties on the child entity or just the entity as set in the <see cref="LicenseXuserChildTypes"/>.
        /// </param>
        /// <example>
        /// <code>
        /// // Cast your child property as <see cref="LicenseXuserChildTypes"/>.
        /// EntityChildTypes[] types = {(LicenseXuserChildTypes.Branch),
        ///                             (LicenseXuserChildTypes.Language)};
        /// DeepLoad(key, true, DeepLoadType.IncludeChildren, types);
        /// </code>
        /// </example>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(LicenseXuser entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            #region Load Chlid Items
			// The entity is loaded in place. On a swallowed error, it may be left partly loaded
			// with no signal to the caller.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			NetTiersProvider _dataProvider = null;
			
			try
			{
				// Nothing here commits. A transaction opened by this call is left for the
				// connection scope to handle.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				_dataProvider.LicenseXuserProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			#endregion
		}

		#region CollectionDeepLoad
		/// <summary>
        ///  Deep Load the entire <see cref="LicenseXuser"/> object.
		///	All properties are loaded one level deep.
		/// </summary>
		/// <remarks>
		/// All properties are loaded one level deep.
		/// All Enumerations are passed the first defined value by default.
		/// <para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		///<returns><see cref="LicenseXuser"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<LicenseXuser> entityCollection)
		{
			// Same defaults as the single-entity overload: deep is false, the mode is
			// IncludeChildren, and no child types are given.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
        /// Deep Loads the entire<see cref="LicenseXuser"/> object
        ///	Passes in a boolean value to indicate if the deep load should include nested (<list type="table"><item><description>child type properties</description></item><item><description>child type collection</description></item></list>properties
		///	or only <list type="table"><item><description>primary type properties</description></item><item><description>child type properties</description></item></list>values for the current object only.
		/// </summary>
		/// <remarks>
		/// All properties are loaded one level deep.
		/// <para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		/// <param name="deep">Boolean. true to save deep nested property values,
		///	otherwise false for current object only.</param>
		///<returns><see cref="LicenseXuser"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<LicenseXuser> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
        /// Deep Load the entire <see cref="LicenseXuser"/> object with criteria based of a child
        /// Property collection is easy to traverse set types of child types to load. 
        /// Loads all of the Business Objects for each
        /// 'child' property in <see cref="LicenseXuserChildTypes"/>.
        /// </summary>
        /// <remarks>
        /// <code>
        /// // Must cast as <see cref="LicenseXuserChildTypes"/>.
        /// LicenseXuser entLicenseXuser = new LicenseXuser();
        /// 
        /// EntityChildTypes[] types = {(LicenseXuserChildTypes.Property1),(LicenseXuserChildTypes.Property2)};
        /// DeepLoad(entLicenseXuser, false, DeepLoadType.IncludeChildren, types);
        /// </code>
        /// </remarks>
        /// <param name="key">The values to find the LicenseXuser in the database.</param>
        /// <param name="types">
        /// Class inherited from <see cref="LicenseXuserChildTypes"/> containing child types to load.
        /// </param>
        /// <param name="entity">Retrieves the entity per key value to load and get the <see cref="LicenseXuserChildTypes"/></param>
        /// <param name="deep"> 
        /// A boolean value indicating whether or not to deep load the child
        ///	properties on the child entity or just the entity as set in the <see cref="LicenseXuserChildTypes"/>.
        /// </param>
        /// <example>
        /// <code>
        /// // Cast your child property as <see cref="LicenseXuserChildTypes"/>.
        /// EntityChildTypes[] types = {(LicenseXuserChildTypes.Branch),
        ///                             (LicenseXuserChildTypes.Language)};
        /// DeepLoad(key, true, DeepLoadType.IncludeChildren, types);
        /// </code>
        /// </example>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<LicenseXuser> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Collection Load Chlid Items

			// The whole collection is loaded inside one transaction scope, and a failure rolls
			// that transaction back.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			NetTiersProvider _dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				_dataProvider.LicenseXuserProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			#endregion

		}
		#endregion
	
		#endregion
		
		#region DeepSave Methods

        /// <summary>
		///  Deep Update all children in <see cref="LicenseXuser"/> with value set with a given boolean parameter.
		///	All children records and records in a one-to-many relationship are updated to the database.
		/// </summary>
		/// <remarks>
		/// All primary type properties are updated to the datasource for the <see cref="LicenseXuser"/> object.
		///	<para>
		///		Hierarchy for <see cref="LicenseXuser"/>
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(LicenseXuser entity)
		{
			// The defaults are IncludeChildren with an empty child type list.
			return DeepSave(entity,  DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Updates references set to true for one-to-many, many-to-one, and many-to-many
		/// objects in <see cref="LicenseXuser"/> object.
		///	<para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </summary>
		/// <param name="deep">
        /// A boolean value indicating whether or not to deep save the child
        /// properties. <see cref="Child Types"/>
        /// </param>
        /// <param name="childTypes">
        /// The types of child properties to deep save. <seealso cref="Child Types"/>
        /// </param>
        /// <remarks>
        /// Child Types
        /// <para>
        /// Tells the deep save method which child properties to save. This
        /// should only be used when specifiying <c>deep</c> a param value
        /// or <c>true</c> in the respective method. 
        /// </para>
        /// <code>
        /// EntityChildTypes.PropertyOne | 
        /// EntityChildTypes.PropertyTwo | 
        /// EntityChildTypes.PropertyThree;
        /// </code>
        /// </remarks>
        /// <seealso cref="LicenseXuserChildTypes"/>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(LicenseXuser entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike the plain save methods, no error text from the entity is passed to this
				// exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				// Captured first so the commit below happens only for a transaction opened here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload rather than noTranByDefault.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;
				
				success = _dataProvider.LicenseXuserProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				#region Commit Transaction For DeepSaves
				// A caller-owned transaction is left open here. The caller decides whether the
				// deep save and its children are committed together with the caller's other work.
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
				#endregion
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// Stays false if the error is swallowed by the policy.
			return success;
		}
		
		
		#region CollectionDeepSave
	
		/// <summary>
		///  Deep Update all children in <see cref="LicenseXuser"/> with value set with a given boolean parameter.
		///	All children records and records in a one-to-many relationship are updated to the database.
		/// </summary>
		/// <remarks>
		/// All primary type properties are updated to the datasource for the <see cref="LicenseXuser"/> object.
		///	<para>
		///		Hierarchy for <see cref="LicenseXuser"/>
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
	    public virtual bool DeepSave(TList<LicenseXuser> entityCollection)
		{
			// The defaults are IncludeChildren with an empty child type list.
			return DeepSave(entityCollection,  DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Updates all references set to true for one-to-many, many-to-one, and many-to-many
		/// objects in the collection of type <see cref="LicenseXuser"/>.
		///	<para>
		///		Hierarchy for <see cref="LicenseXuser"/>:
		///		<list type="table">
		///		<item><description>User</description></item>
		///		</list>
		///	</para>
		/// </summary>
		/// <param name="deep">
        /// A boolean value indicating whether or not to deep save the child
        /// properties. <see cref="Child Types"/>
        /// </param>
        /// <param name="childTypes">
        /// The types of child properties to deep save. <seealso cref="Child Types"/>
        /// </param>
        /// <remarks>
        /// Child Types
        /// <para>
        /// Tells the deep save method which child properties to save. This
        /// should only be used when specifiying <c>deep</c> a param value
        /// or <c>true</c> in the respective method. 
        /// </para>
        /// <code>
        /// EntityChildTypes.PropertyOne | 
        /// EntityChildTypes.PropertyTwo | 
        /// EntityChildTypes.PropertyThree;
        /// </code>
        /// </remarks>
        /// <seealso cref="LicenseXuserChildTypes"/>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<LicenseXuser> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the whole collection. No per-item error text is passed to
			// the exception.
			if (!entityCollection.IsValid) 
				throw new EntityNotValidException(entityCollection, "DeepSave");
				
			bool success = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider _dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless overload, as the single-entity DeepSave does.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_dataProvider = ConnectionScope.Current.DataProvider;

				success = _dataProvider.LicenseXuserProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				#region Commit Transaction For DeepSaves
				// Only a transaction created by this call is committed. The whole collection and
				// its children are saved as one unit or rolled back together.
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
				#endregion
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if ( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return success;
		}
		#endregion

		#endregion
	} // End Class
} // End namespace
