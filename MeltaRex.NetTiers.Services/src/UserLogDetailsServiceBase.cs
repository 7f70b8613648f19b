#region Using Directives

using System;
using System.ComponentModel;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		The base service implementation for the <see cref="UserLogDetails"/> Entity.
    /// </summary>
    [CLSCompliant(true)]
    [DataObject]
    public class UserLogDetailsServiceBase : ServiceBase<UserLogDetails, UserLogDetailsKey>
    {
		#region private variables

		/// <summary>
		/// A single shared security context for every instance and thread; each public operation
		/// asks it for authorization by its own operation name.
		/// </summary>
		private static SecurityContext<UserLogDetails> securityContext = new SecurityContext<UserLogDetails>();
				
		#region ExceptionPolicy
		
		/// <summary>
		/// Name of the Enterprise Library exception handling policy applied in every catch block of
		/// this service.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		#endregion ExceptionPolicy
		
		#region default local private variables for Transactions, Paging and Caching
		/// <summary>
		/// Passed as false to ValidateOrCreateTransaction by most methods, so those calls do not
		/// insist on opening a new transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
	    #endregion
		#endregion

		#region Dependancy
	
		/// <summary>
		/// Create an instance of UserLogDetails
		/// </summary>
		public static UserLogDetails CreateUserLogDetails(System.Int32 _logId, System.String _details)
        {
        	UserLogDetails entity = new UserLogDetails();
			entity.LogId = _logId;
			entity.Details = _details;
 
			return entity;
        }
        
		#endregion
		
		#region Constructor
		/// <summary>
        /// Initializes a new instance of the <see cref="UserLogDetailsServiceBase"/> class.
        /// </summary>
        public UserLogDetailsServiceBase()
        {
        }
		#endregion Constructor

      	#region SecurityContext property

		/// <summary>
		/// Gets the security context of the Service object.
		/// </summary>
		public static SecurityContext<UserLogDetails> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion
		#region Get Methods
		
		#region Get By Primary Key(s) methods

		#region Get
		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override UserLogDetails Get(UserLogDetailsKey key)
		{
			// The key carries only LogId, so the lookup goes straight to the primary-key read.
			return GetByLogId(key.LogId);
		}
		#endregion

		#region GetByLogId
		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> entities by the pk_UserLogDetails_LogId Key.
		///		This primary key is a nonclustered index.
		/// </summary>
		/// <remarks>
		///		Retrieves data from the table by the pk_UserLogDetails_LogId key.
		///		Fill the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> entities using a <see cref="DbDataReader"/> object
		///		</remarks>
		///		<param name="_logId"></param>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogDetails GetByLogId(int _logId)
		{
			// Authorization is checked before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByLogId");

			#region Get By Primary Key(s) logic

			UserLogDetails entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get the current provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// Get by primary key(s)
				entity = dataProvider.UserLogDetailsProvider.GetByLogId(transactionManager, _logId);
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// HandleException applies the service layer policy; when it returns true the
				// original exception is rethrown with its stack intact, otherwise it is swallowed
				// and the method returns null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;

			#endregion
		}	
		#endregion
		
		#region GetByLogId
		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> entities by the pk_UserLogDetails_LogId Key.
		///		This primary key is a nonclustered index.
		/// </summary>
		/// <remarks>
		///		Retrieves data from the table by the pk_UserLogDetails_LogId key.
		///		Fill the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> entities using a <see cref="DbDataReader"/> object
		///		</remarks>
		///		<param name="_logId"></param>
 		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>totalCount - total number of records in the database.</remarks>
		/// <returns>An instance of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogDetails GetByLogId(int _logId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByLogId");

			#region Get By Primary Key(s) logic

			// totalCount starts at -1 so a caller can tell a swallowed failure (still -1) from a
			// real empty result (0).
			totalCount = -1;
			UserLogDetails entity = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get the current provider
				dataProvider = ConnectionScope.Current.DataProvider;
				// Get by primary key(s)
				entity = dataProvider.UserLogDetailsProvider.GetByLogId(transactionManager, _logId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return entity;

			#endregion
		}		
		#endregion
		
		#endregion Get By Primary Key(s) methods
		
		#region 'Get' methods

		#region Get Generic functions

		/// <summary>
		///		Lets you get a collection of all the rows in the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects.
		/// </summary>
		/// <remarks>
		///     Get a collection of rows from the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects
		///     by calling Load() on a <see cref="IReader"/> object.
		/// </remarks>
		/// <returns><see cref="TList&lt;UserLogDetails&gt;"/></returns>
		public override TList<UserLogDetails> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			
			#region Get All logic

			TList<UserLogDetails> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the current provider
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get all data (uses the DAL from the active provider)
				entityList = dataProvider.UserLogDetailsProvider.GetAll(transactionManager);
			}
			catch (Exception e)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return entityList;
			#endregion
		}

		/// <summary>
		///		Lets you get a collection of all the rows in the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects with paging.
		/// </summary>
		/// <remarks>
		///     Get a collection of rows from the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects
		///     by calling Load() on a <see cref="IReader"/> object.
		/// </remarks>
 		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of rows</param>
		/// <returns><see cref="TList&lt;UserLogDetails&gt;"/></returns>
		public virtual TList<UserLogDetails> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			#region Get All logic
			// Stays -1 when the provider call fails and the exception policy does not rethrow.
			totalCount = -1;
			TList<UserLogDetails> entityList = null;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the current provider
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get all data (uses the DAL from the active provider)
				entityList = dataProvider.UserLogDetailsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception e)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return entityList;
			#endregion
		}
		
		#region GetPaged

		// GetPaged: no transaction
		/// <summary>
		///		Lets you get a collection of all the rows in the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects with paging.
		/// </summary>
		/// <remarks>
		///     Get a collection of rows from the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects by paging
		///     by calling Load() on a <see cref="IReader"/> object.
		/// </remarks>
 		/// <param name="totalCount">Outputs the total count of the items in the database</param>
		/// <returns><see cref="TList&lt;UserLogDetails&gt;"/></returns>
		public virtual TList<UserLogDetails> GetPaged(out int totalCount)
		{
			// Start 0 with int.MaxValue page length asks for every row as a single page, while
			// still filling totalCount.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		// GetPaged: no transaction
		/// <summary>
		///		Lets you get a collection of all the rows in the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects with paging.
		/// </summary>
		/// <remarks>
		///     Get a collection of rows from the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects by paging
		///     by calling Load() on a <see cref="IReader"/> object.
		/// </remarks>
 		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
    	/// <param name="totalCount">Outputs the total count of the items in the database</param>
		/// <returns><see cref="TList&lt;UserLogDetails&gt;"/></returns>
		public virtual TList<UserLogDetails> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		// GetPaged: with transaction
		/// <summary>
		///		Lets you get a collection of all the rows in the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects with paging.
		/// </summary>
		/// <remarks>
		///     Get a collection of rows from the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects by paging
		///     by calling Load() on a <see cref="IReader"/> object.
		/// </remarks>
 		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
    	/// <param name="totalCount">Outputs the total count of the items in the database</param>
		/// <returns><see cref="TList&lt;UserLogDetails&gt;"/></returns>
		public override TList<UserLogDetails> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			#region Get Paged logic
			// Stays -1 when the provider call fails and the exception policy does not rethrow.
			totalCount = -1;
			TList<UserLogDetails> entityList = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get the current provider, 
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get a derived method GetPaged() from the active provider (uses the DAL from the active provider) 
				entityList = dataProvider.UserLogDetailsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception e)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			
			return entityList;
			#endregion
		}
		
		// GetTotalItems: no transaction
		/// <summary>
		///		Gets the total number of records for a query
		/// </summary>
		/// <param name="whereClause">A filter to be used in the query</param>
		/// <param name="totalCount">Outputs the total count of the items in the database</param>
		/// <remarks>totalCount - total number of records in the database.</remarks>
		/// <returns>The total number of records for a query</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Runs the full query with no ordering and discards the rows, keeping only the count;
			// the count and the return value are the same number.
			GetPaged(whereClause, null, 0, int.MaxValue, out totalCount);
			return totalCount;
		}
		
		#endregion

		#endregion
		#region Get TList using Query functions
		// Find: no transaction
 		/// <summary>
		/// Finds rows in the datasource that satisfy the specified WHERE clause parameters. 
		/// </summary>
		/// <param name="whereClause">Contains the WHERE clause</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			
			#region Find logic

			TList<UserLogDetails> entityList = null;
			TransactionManager transactionManager = null; 
			NetTiersProvider dataProvider = null;
			
			try
			{
				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Get a list of rows using the active provider @ DAL. Uses user defined query.
				entityList = dataProvider.UserLogDetailsProvider.Find(transactionManager, whereClause);
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityList;

			#endregion
		}

		// Find: with transaction
		/// <summary>
		///	Finds rows in the datasource that satisfy the specified WHERE clause parameters.
		/// </summary>
		/// <remarks>
		///  This method will read data from selected columns only
		/// </remarks>
		/// <param name="whereClause">A string containing the WHERE clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">.</param>
		/// <returns>The entity that satisifies the WHERE criteria.</returns>
		public override TList<UserLogDetails> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			#region Find logic

			// Stays -1 when the provider call fails and the exception policy does not rethrow.
			totalCount = -1;
			TList<UserLogDetails> entityList = null;
			TransactionManager transactionManager = null; 
			NetTiersProvider dataProvider = null;
			
			try
			{

				// Gets a TransactionManager object from the database associated with the class type, or the ConnectionScope transaction if one is in use.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
					
				// Get a list of rows using the active provider @ DAL. Uses user defined query, start index and pagesize
				entityList = dataProvider.UserLogDetailsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entityList;

			#endregion
		}

		// Find: no transaction
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.
		/// </summary>
		/// <remarks>
		///		This method will read data from selected columns only.
		///		<br/>The logical AND operator is used when more than one <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> is provided
		/// </remarks>
		/// <param name="parameters">An array of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> used to construct the WHERE clause.</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload; a bare null would be ambiguous with
			// the ISortColumnCollection overload.
			return Find(parameters, (string)null);
		}

		// Find: no transaction
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.
		/// </summary>
		/// <remarks>
		///		This method will read data from selected columns only.
		///		<br/>The logical AND operator is used when more than one <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> is provided
		/// </remarks>
		/// <param name="parameters">An array of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> used to construct the WHERE clause.</param>
		/// <param name="sortColumns">A <see cref="ISortColumnCollection"/> object which will be used to construct the ORDER BY clause</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, since ToString is called on it directly.
			return Find(parameters, sortColumns.ToString());
		}
		
		// Find: no transaction
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.
		/// </summary>
		/// <remarks>
		///		This method will read data from selected columns only.
		///		<br/>The logical AND operator is used when more than one <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> is provided
		/// </remarks>
		/// <param name="parameters">An array of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> used to construct the WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");

			#region Find logic
			
			TransactionManager transactionManager = null;
			TList<UserLogDetails> entityList = null; 
            NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Get filtered and sorted results.
				entityList = dataProvider.UserLogDetailsProvider.Find(transactionManager, parameters, orderBy);       
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// return the resulting entity of the Find clause.
			return entityList;
			#endregion
		}

		// Find: no transaction
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.
		/// </summary>
		/// <remarks>
		///		This method will read data from selected columns only.
		///		<br/>The logical AND operator is used when more than one <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> is provided
		/// </remarks>
		/// <param name="parameters">An array of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> used to construct the WHERE clause.</param>
		/// <param name="sortColumns">A <see cref="ISortColumnCollection"/> object which will be used to construct the ORDER BY clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Total number of rows</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null, since ToString is called on it directly.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		} 

		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> instances.
		/// </summary>
		/// <remarks>
		///		This method will read data from selected columns only.
		///		<br/>The logical AND operator is used when more than one <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> is provided
		/// </remarks>
		/// <param name="parameters">An array of <see cref="MeltaRex.NetTiers.Data.FilterParameter"/> used to construct the WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Total number of rows</param>
		/// <returns>A <see cref="TList&lt;UserLogDetails&gt;"/> instance.</returns>
		public virtual TList<UserLogDetails> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// Stays -1 when the provider call fails and the exception policy does not rethrow.
			count = -1;

			#region Find logic

			TransactionManager transactionManager = null;
			TList<UserLogDetails> entityList = null;
            NetTiersProvider dataProvider = null;
	
			// We'll Find rows in the datasource that satisfy the specified 'FilterParameter' instances
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
                
				// Get paged results.
				entityList = dataProvider.UserLogDetailsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// return the resulting entity of the Find clause.
			return entityList;
			#endregion
		}

		#endregion Get TList using Query functions
		#endregion "Get" methods
		#endregion Get Methods
		
		#region Save Methods
		
		#region Insert
		
		/// <summary>
		/// Inserts a <see cref="UserLogDetails"/> instance into the datasource using the current provider..
		/// </summary>
		/// <param name="entity">The <see cref="UserLogDetails"/> instance.</param>
		/// <returns>True if operation is suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(UserLogDetails entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens before a transaction is opened, so invalid input throws without
			// any database work and bypasses the exception policy.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			bool results = false;
			
			#region Insert logic best suited for general cases

			bool hadTransaction = false;

			TransactionManager transactionManager = null;
			
			try
			{
				// record if the current connection is transactional before the method call
				hadTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataSource = ConnectionScope.Current.DataProvider;
				
				// Save data to the datasource
				results = dataSource.UserLogDetailsProvider.Insert(transactionManager, entity);

				// If the operation had a transaction before this method call then 
				// we will leave the Commit/Rollback burdon to that calling method else we will do it here
				if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();

			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// If the exception policy swallows the error, this returns false even though nothing
			// was written.
			return results;
			#endregion
		}
		#endregion
		
		#region InsertCollection methods
		
		#region Insert Entity Collection

		/// <summary>
		/// Insert a collection of entities
		/// </summary>
		/// <param name="entityCollection">Collection to be inserted</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<UserLogDetails> Insert(TList<UserLogDetails> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is rejected when any member is invalid, and the errors of all
			// members are gathered into the exception.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection,  "Insert", DomainUtil.GetErrorsFromList<UserLogDetails>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			#region Insert Collection logic
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;

				// Save the entity through the DAL		
				dataProvider.UserLogDetailsProvider.Insert(transactionManager, entityCollection);
				
				// Commit operation if transaction is local
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
			// Returns the same collection instance that was passed in, as updated by the provider.
			return entityCollection;
			#endregion
		}
		
        #endregion
		
		#endregion

		#region Update

		/// <summary>
		///		Updates the <see cref="UserLogDetails"/> instance into the datasource using the current provider.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogDetails"/> instance.</param>
		/// <returns>True if operation is suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(UserLogDetails entity)
		{
			SecurityContext.IsAuthorized("Update");

			// Validation happens before a transaction is opened, so invalid input throws without
			// any database work.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
						
			bool results = false;
			
			#region Update logic best suited for general cases

			bool hadTransaction = false;

			TransactionManager transactionManager = null;

			// Save data to the datasource
			try
			{
				// record if the current connection is transactional before the method call
				hadTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider dataSource = ConnectionScope.Current.DataProvider;

				results = dataSource.UserLogDetailsProvider.Update(transactionManager, entity);

				// If the operation had a transaction before this method call then 
				// we will leave the Commit/Rollback burdon to that calling method else we will do it here
				if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
            // If the exception policy swallows the error, this returns false.
            return results;
			#endregion
		}

             
        #region Update Collection methods        
                
		#region Update Entity Collection
		/// <summary>
		/// Updates a collection of entities
		/// </summary>
		/// <param name="entityCollection">The <see cref="EntityCollection"/> contains <see cref="UserLogDetails"/> entities to be updated</param>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<UserLogDetails> Update(TList<UserLogDetails> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// The whole collection is rejected when any member is invalid.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserLogDetails>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			#region Update logic
			
			try
			{
				// record if the current connection is transactional before the method call
				hasTransaction = ConnectionScope.Current.HasTransaction;
					
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				dataProvider = ConnectionScope.Current.DataProvider;

				// Save the entity through the DAL		
				dataProvider.UserLogDetailsProvider.Update(transactionManager, entityCollection);
				
				// Commit operation if transaction is local
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
			return entityCollection;
			#endregion
		}                
                #endregion
        #endregion
		#endregion

		#region Save methods
	
		#region Save entity methods
		
		/// <summary>
		/// Save a <see cref="UserLogDetails"/> entity.
		/// </summary>
		/// <param name="entity">The entity to save</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override UserLogDetails Save(UserLogDetails entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Validation happens before a transaction is opened, so invalid input throws without
			// any database work.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			bool hasTransaction = false;
			TransactionManager transactionManager = null;

			// Save data to the datasource
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.UserLogDetailsProvider.Save(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
            // Returns the instance passed in, even when a swallowed failure meant nothing was
            // saved.
            return entity;
		}

		#endregion Save entity methods
		
		#region Save entity collection methods
		
            /// <summary>
            /// Save a collection of <see cref="UserLogDetails"/> entities
            /// </summary>
            /// <param name="entityCollection">The entities to save</param>
		    [DataObjectMethod(DataObjectMethodType.Update)]
			public virtual TList<UserLogDetails> Save(TList<UserLogDetails> entityCollection)
			{
			    SecurityContext.IsAuthorized("Save");
                
			    // The whole collection is rejected when any member is invalid.
			    if ( !entityCollection.IsValid )
			    {
				    throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserLogDetails>(entityCollection));
			    }

			    bool hasTransaction = false;
			    TransactionManager transactionManager = null;
			    NetTiersProvider dataProvider = null;
				
				#region Save logic

				try
				{
					hasTransaction = ConnectionScope.Current.HasTransaction;
					transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
					dataProvider = ConnectionScope.Current.DataProvider;
		
					// Save the entity through the DAL		
					dataProvider.UserLogDetailsProvider.Save(transactionManager, entityCollection);
					
					if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				}
				catch(Exception ex)
				{
					// Log Exception and rethrow or throw to external exception handler.
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
				}
			
				return entityCollection;
				#endregion
			}
		#endregion Save entity collection methods

		#endregion Save methods
		#endregion

		#region Delete Methods

		#region Delete Entity Methods

			/// <summary>
			/// Delete by Entity
			/// </summary>
			/// <remarks>Deletes based on the primary key(s).</remarks>
			/// <param name="entity">The entity.</param>
		    [DataObjectMethod(DataObjectMethodType.Delete)]
			public override bool Delete(UserLogDetails entity)
			{
				SecurityContext.IsAuthorized("Delete");
				
				// The entity must pass validation even to be deleted, so an entity that fails
				// IsValid cannot be removed through this overload; the key overloads below do not
				// check this.
				if ( !entity.IsValid )
				{
					throw new EntityNotValidException(entity, "Delete", entity.Error);
				}
				
				bool results = false;
				
				#region Delete

				bool hadTransaction = false;

				TransactionManager transactionManager = null;
         		
				try
				{
					// record if the current connection is transactional before the method call
					hadTransaction = ConnectionScope.Current.HasTransaction;

					transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
					NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
					// call the overload delete method
					results = dataProvider.UserLogDetailsProvider.Delete(transactionManager, entity);

	                // If the operation had a transaction before this method call then 
    	            // we will leave the Commit/Rollback burdon to that calling method else we will do it here
        	        if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				}
				catch(Exception ex)
				{
					// Log Exception and rethrow or throw to external exception handler.
					if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
					if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
				}

				return results;
				#endregion
			}

		#endregion

		#region Delete Collection Methods

		/// <summary>
		/// Deletes a collection of rows by calling Delete() on each member of the <see cref="TList&lt;UserLogDetails&gt;"/> collection.
		/// </summary>
		/// <param name="entityCollection">The collection to be deleted.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<UserLogDetails> Delete(TList<UserLogDetails> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			// The whole collection is rejected when any member is invalid.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection,  "Delete", DomainUtil.GetErrorsFromList<UserLogDetails>(entityCollection));
			}

			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			#region Delete Collection logic

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				// Delete the entity through the DAL		
				dataProvider.UserLogDetailsProvider.Delete(transactionManager, entityCollection);
				
				// Commit operation if not part of a transaction
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
		       
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		
			return entityCollection;
			#endregion
		}


		#endregion

		#region Delete Methods by Primary Key(s)
		
		/// <summary>
		/// Deletes based on the <see cref="UserLogDetailsKey"/> key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
		public bool Delete(UserLogDetailsKey key)
		{
			// Goes through Delete(int), which checks authorization and does no entity validation.
			return Delete(key.LogId);
		}
		
		/// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
		/// <remarks>
		/// Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="_logId"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int _logId)
		{
			SecurityContext.IsAuthorized("Delete");
            
			#region Delete Key(s)

			bool hadTransaction = false;

			bool results = false;
			TransactionManager transactionManager = null;
         		
			try
			{
				// record if the current connection is transactional before the method call
				hadTransaction = ConnectionScope.Current.HasTransaction;

				// Unlike most calls here, this passes no argument, so the default overload of
				// ValidateOrCreateTransaction decides whether a transaction is opened; the other
				// writes pass noTranByDefault (false) explicitly.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// Delete from data source
				results = dataProvider.UserLogDetailsProvider.Delete(transactionManager, _logId);

                // If the operation had a transaction before this method call then 
                // we will leave the Commit/Rollback burdon to that calling method else we will do it here
                if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return results;
			#endregion
		} 
		#endregion
		#endregion Delete Methods
		
		#region Custom Methods
	
		#region DeepLoad
		
		#region DeepLoadByLogId

		/// <summary>
		///		Deep Load By Key - Recursively loads all <see cref="MeltaRex.NetTiers.Entities.EntityBase"/> center objects:
		///		Foreign Keys, Parent <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> entities and Child Collections
		///		as defined in the DDL
		/// </summary>
		/// <param name="_logId"></param>
		/// <param name="deep">Tells us if we need to go deeper one more level and load all the children's object graphs.</param>
		/// <param name="deepLoadType">DataSource deepLoad type.</param>
		/// <param name="childTypes">Type[]</param>
		/// <returns>UserLogDetails Class</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual UserLogDetails DeepLoadByLogId(int _logId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByLogId");
			
			#region DeepLoad logic

			UserLogDetails entity;
			
			// record if the current connection is transactional before the method call
			bool didHaveTransaction = ConnectionScope.Current.HasTransaction;

			// GetByLogId and DeepLoad each check authorization and open or join a transaction
			// separately, so the load and the deep load are not bound into one unit by this
			// method.
			entity = GetByLogId(_logId);
			
			// A missing row gives null, and DeepLoad is skipped rather than called with null.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
			#endregion
		}
		#endregion
		
		#region DeepLoad Method

		/// <summary>
		/// Deep Loads the <see cref="UserLogDetails"/> object.
		/// </summary>
        /// <param name="entity">The <see cref="UserLogDetails"/> instance. This parameter requires the primary key(s) to be initialized</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogDetails entity)
		{
			// Loads children one level only, with no filter on child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="UserLogDetails"/> object.
		/// </summary>
        /// <param name="entity">The <see cref="UserLogDetails"/> instance. This parameter requires the primary key(s) to be initialized</param>
		/// <param name="deep">Tells us if we need to go deeper one more level and load all the children's object graphs.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogDetails entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
        /// Deep Loads the <see cref="UserLogDetails"/> object.
		/// </summary>
        /// <param name="entity">The <see cref="UserLogDetails"/> instance. This parameter requires the primary key(s) to be initialized</param>
		/// <param name="deep">Tells us if we need to go deeper one more level and load all the children's object graphs.</param>
		/// <param name="deepLoadType">DataSource deepLoad type.</param>
		/// <param name="childTypes">Type[]</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(UserLogDetails entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			#region DeepLoad logic

			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get the current provider adn call its DeepLoad() method
				dataProvider.UserLogDetailsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
         			
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			#endregion
		}
	
		#endregion DeepLoad Method
		
		#region DeepLoad Property

		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects to load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLogDetails> entityCollection)
		{
			// Loads children one level only, with no filter on child types.
			DeepLoad(entityCollection,	false, DeepLoadType.IncludeChildren,	 new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects to load</param>
		/// <param name="deep">Tells us if we need to go deeper one more level and load all the children's object graphs.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<UserLogDetails> entityCollection, bool deep)
		{
			DeepLoad(entityCollection,	deep,	DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> objects to load</param>
		/// <param name="deep">Tells us if we need to go deeper one more level and load all the children's object graphs.</param>
		/// <param name="deepLoadType">DataSource deepLoad type.</param>
		/// <param name="childTypes">Type[]</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserLogDetails> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			#region DeepLoad Collection logic
			
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;

				// Get the current provider adn call its DeepLoad() method
				dataProvider.UserLogDetailsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
         			
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			#endregion
		}	
		#endregion DeepLoad Property
		#endregion
		
		#region DeepSave

		#region DeepSave Method
		/// <summary>
		///		Deep Save the entire object graph of the <see cref="UserLogDetails"/> object with using Transaction.
		/// </summary>
		/// <param name="entity">The <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> instance to save recursively.</param>
		/// <returns>Success/Failure</returns>
		/// <remarks>This method starts its own transaction.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserLogDetails entity)
		{
			// Saves the entity with its children, with no filter on child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		///		Deep Saves the <see cref="UserLogDetails"/> object.
		/// </summary>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="entity">The <see cref="UserLogDetails"/> instance.</param>
		/// <param name="childTypes">Type[]</param>
		/// <returns>Success/Failure</returns>
		/// <remarks>This method starts its own transaction.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(UserLogDetails entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entity.IsValid )
			{
				// Unlike the other checks, no error text is passed to the exception here.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			#region DeepSave

			bool results = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;

			bool hadTransaction = false;
			
			// Create new transaction
			try
			{
				// record if the current connection is transactional before the method call
				hadTransaction = ConnectionScope.Current.HasTransaction;

				// Uses the parameterless ValidateOrCreateTransaction so a deep save of the entity
				// and its children runs inside one transaction; commit happens below only when no
				// transaction existed before the call.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
			
				results = dataProvider.UserLogDetailsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				// If the entire DeepSave process was a success then commit the transaction.
				if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			// If the exception policy swallows the error, this returns false after the rollback.
			return results;
			#endregion
		}
        #endregion DeepSave method
		#region DeepSave Collection
		
		
		/// <summary>
		///		Deep Save the <see cref="UserLogDetails"/> collection.
		///		This overload will open a transaction and apply the deepSaveDepth
		///		to all items in the collection
		/// </summary>
		/// <param name="entityCollection">The <see cref="MeltaRex.NetTiers.Entities.UserLogDetails"/> collection to save recursively.</param>
		/// <returns>Success/Failure</returns>
		/// <remarks>This method starts its own transaction.</remarks> 
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<UserLogDetails> entityCollection)
		{
			// Saves every member with its children, with no filter on child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new System.Type[]{});
		}

		/// <summary>
		///		Deep Save the <see cref="UserLogDetails"/> collection.
		///		This overload will open a transaction and apply the deepSaveDepth
		///		to all items in the collection
		/// </summary>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="entityCollection">The <see cref="UserLogDetails"/> collection.</param>
		/// <param name="childTypes">Type[]</param>
		/// <returns>Success/Failure</returns>
		/// <remarks>This method starts its own transaction.</remarks> 
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<UserLogDetails> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entityCollection.IsValid )
			{
				// Unlike the other checks, no error text is passed to the exception here.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			#region DeepSave

			bool results = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
			
			bool hadTransaction = false;

			// Create new transaction
			try
			{
				// record if the current connection is transactional before the method call
				hadTransaction = ConnectionScope.Current.HasTransaction;

				// Same as the single-entity deep save: the whole collection and its children share
				// one transaction, committed here only if this call started it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				
				results = dataProvider.UserLogDetailsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				// If the entire DeepSave process was a success then commit the transaction.
				if (!hadTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Log Exception and rethrow or throw to external exception handler.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			
			return results;
			#endregion
		}

        #endregion DeepSave Collection
		#endregion DeepSave
        #endregion Custom Methods

    } // end class
} // end namespace
