#region Using Directives

using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{		
	/// <summary>
	///	The <c>BulkEmailTemplateServiceBase</c> class is an <see cref="Service"/> base class
	///	that provides business logic methods for the following entity object:
	///	<see cref="BulkEmailTemplate"/>
	///	instances.
	///</summary>	
	[DataObject]
	[CLSCompliant(true)]
	public class BulkEmailTemplateServiceBase : ServiceBase<BulkEmailTemplate, BulkEmailTemplateKey>
	{
        #region Constructors
    
		/// <summary>
		/// Creates a new <see cref="BulkEmailTemplateServiceBase"/> class.
		/// </summary>
		public BulkEmailTemplateServiceBase()
			{
			}
       
        #endregion Constructors

		#region Local members
	    
		/// <summary>
		/// Creates a new <see cref="BulkEmailTemplate"/> instance from the given values.
		/// </summary>
		public static BulkEmailTemplate CreateBulkEmailTemplate(
		    string _name,
		    string _html,
		    string _subject,
		    System.Nullable<System.Int16> _emailProfileId,
		    System.Nullable<System.Boolean> _sendDocumentAsAttachment,
		    System.Nullable<System.Int32> _htmlDocumentTemplateId
			)
		{
			// Builds the entity in memory only; nothing is written to the datasource until it is
			// passed to Insert, Save or DeepSave.
			BulkEmailTemplate newBulkEmailTemplate = new BulkEmailTemplate();
			
			newBulkEmailTemplate.Name = _name;
			newBulkEmailTemplate.Html = _html;
			newBulkEmailTemplate.Subject = _subject;
			// The nullable values are assigned as given, so a null argument leaves the property
			// null rather than taking a default.
			newBulkEmailTemplate.EmailProfileId = _emailProfileId;
			newBulkEmailTemplate.SendDocumentAsAttachment = _sendDocumentAsAttachment;
			newBulkEmailTemplate.HtmlDocumentTemplateId = _htmlDocumentTemplateId;
			
			return newBulkEmailTemplate;
		}

	    // Exception policy used by the service layer.
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

	    // No transaction started automatically by default.
        private static readonly bool noTranByDefault = false;
	            
        // Gets the logical instance of the service for the SecurityContext.
        private static SecurityContext<BulkEmailTemplate> securityContext = new SecurityContext<BulkEmailTemplate>();
        
        /// <summary>
        /// Gets the SecurityContext for the object in the service.
        /// </summary>
        /// <value>The SecurityContext for the service.</value>
        public static SecurityContext<BulkEmailTemplate> SecurityContext
        {
            get {return securityContext;}
        }
        
		#endregion    
		
		#region "GetByEmailProfileId"			
			
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by EmailProfileId index.
		///</summary>
		/// <param name="_emailProfileId"></param>
		/// <returns>Returns a typed collection of <see cref="BulkEmailTemplate"/> objects.</returns>	
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception> 
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<BulkEmailTemplate> GetByEmailProfileId(System.Nullable<System.Int16> _emailProfileId)
		{	
		    // Authorization is checked before any connection or transaction is touched, so an
		    // unauthorized call does no data access.
		    SecurityContext.IsAuthorized("GetByEmailProfileId");
		
			TList<BulkEmailTemplate> entityList = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the caller gets a list
				// instance of its own.
				entityList = new TList<BulkEmailTemplate>(dataProvider.BulkEmailTemplateProvider.GetByEmailProfileId(tm, _emailProfileId));
			}
			catch (Exception exc)
			{
				// Read methods never commit; they only roll back on failure, leaving a successful
				// transaction for its owner to finish.
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                    
                // When the exception policy does not ask for a rethrow, the error is swallowed and
                // the caller receives null instead of an exception.
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
								
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by EmailProfileId index.
		///</summary>
		/// <param name="_emailProfileId"></param>
		/// <param name="start">The first row to retrieve</param>
		/// <param name="pageLength">Number of rows to retrieve</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <see cref="BulkEmailTemplate"/> objects.</returns>
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<BulkEmailTemplate> GetByEmailProfileId(System.Nullable<System.Int16> _emailProfileId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByEmailProfileId");
		
			// Stays -1 if the provider call fails before setting it, so callers can tell a failed
			// count from a real count of zero.
			totalCount = -1;
			TList<BulkEmailTemplate> entityList = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<BulkEmailTemplate>(dataProvider.BulkEmailTemplateProvider.GetByEmailProfileId(tm, _emailProfileId, start, pageLength, out totalCount));
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// Returns null rather than an empty list when the exception policy swallows an error.
			return entityList;
		}

		#endregion
		
		#region "Get"			
			
		/// <summary>
		///	Gets an <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object from the datasource.
		/// </summary>
		///	<param name="key">The unique identifier of the entity to retrieve.</param>
		///	<returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>
		/// <exception cref="NetTiersException">
		/// <c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override BulkEmailTemplate Get(BulkEmailTemplateKey key)
		{	
		    // get by primary key. 
			return GetById(key.Id);
		}			
		#endregion
		
		#region "GetById"			
			
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by Id index.
		///</summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>	
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual BulkEmailTemplate GetById(short _id)  
		{	
		    SecurityContext.IsAuthorized("GetById");
		
			BulkEmailTemplate entity = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.BulkEmailTemplateProvider.GetById(tm, _id);
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// Null here means either no row with this id or an error the exception policy
			// swallowed.
			return entity;
		}
		
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by Id index.
		///</summary>
		/// <param name="_id"></param>
		/// <param name="start">The first row to retrieve</param>
		/// <param name="pageLength">Number of rows to retrieve</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual BulkEmailTemplate GetById(short _id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
		
			totalCount = -1;
			BulkEmailTemplate entity = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.BulkEmailTemplateProvider.GetById(tm, _id, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		#endregion
		
		#region "GetByName"			
			
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by Name index.
		///</summary>
		/// <param name="_name"></param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>	
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual BulkEmailTemplate GetByName(System.String _name)  
		{	
		    SecurityContext.IsAuthorized("GetByName");
		
			BulkEmailTemplate entity = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.BulkEmailTemplateProvider.GetByName(tm, _name);
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// Null here means either no template with this name or an error the exception policy
			// swallowed.
			return entity;
		}
		
		///<summary>
		/// Gets <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the datasource by Name index.
		///</summary>
		/// <param name="_name"></param>
		/// <param name="start">The first row to retrieve</param>
		/// <param name="pageLength">Number of rows to retrieve</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="BulkEmailTemplate"/> class.</returns>
		///<exception cref="NetTiersException"><c>NetTiersException</c>.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual BulkEmailTemplate GetByName(System.String _name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");
		
			totalCount = -1;
			BulkEmailTemplate entity = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.BulkEmailTemplateProvider.GetByName(tm, _name, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		#endregion

	    #region GetAll methods


        /// <summary>
        /// Gets all rows from the datasource.
        /// </summary>
        /// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects.</returns>
        public override TList<BulkEmailTemplate> GetAll()
        {
            SecurityContext.IsAuthorized("GetAll");

            TList<BulkEmailTemplate> entityList = null;
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                entityList = dataProvider.BulkEmailTemplateProvider.GetAll(tm);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return entityList;
        }

        /// <summary>
        /// Gets all rows from the datasource.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects.</returns>
        public virtual TList<BulkEmailTemplate> GetAll(int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetAll");

            totalCount = -1;
            TList<BulkEmailTemplate> entityList = null;
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                entityList = dataProvider.BulkEmailTemplateProvider.GetAll(tm, start, pageLength, out totalCount);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return entityList;
        }
	    #endregion
	    #region GetPaged methods

        /// <summary>
        /// Gets rows from the datasource based on the current <see cref="TransactionManager"/> object. A flag determines if a new transaction should be started automatically on the resulting object if not explicitly set. 
        /// </summary>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
		public virtual TList<BulkEmailTemplate> GetPaged(out int totalCount)
		{
			// A start of 0 and a page length of Int32.MaxValue return every row, with no filter
			// and no ordering.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
        /// <summary>
        /// Gets rows from the datasource based on the current <see cref="TransactionManager"/> object. A flag determines if a new transaction should be started automatically on the resulting object if not explicitly set. 
        /// </summary>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return. Specify Int32.MaxValue to get all rows.</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
		public virtual TList<BulkEmailTemplate> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Passing null for both the filter and the ordering pages over the whole table in
			// provider order.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

        /// <summary>
        /// Gets rows from the datasource based on the current <see cref="TransactionManager"/> object. A flag determines if a new transaction should be started automatically on the resulting object if not explicitly set. 
        /// </summary>
        /// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement).</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return. Specify Int32.MaxValue to get all rows.</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
		public override TList<BulkEmailTemplate> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
		    SecurityContext.IsAuthorized("GetPaged");
		
			// Keeps -1 when the query fails and the exception policy swallows the error.
			totalCount = -1;
			TList<BulkEmailTemplate> rows = null;
            TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as text, so their content
				// must already be in the form the provider expects.
				rows = dataProvider.BulkEmailTemplateProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return rows;
		}

		/// <summary>
		/// Returns the total number of items in the datasource taking the filter into account.
		/// After execution, the arguments contains the total numebr of rows
		/// </summary>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement).</param>
		/// <param name="totalCount">This parameter gets updated to contain the total count</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
		    // Counts by fetching every matching row (start 0, page length Int32.MaxValue) and
		    // discarding them; only the out count is used.
		    GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);		    
		    // Returns the same value written to totalCount, or -1 if the query failed and the
		    // error was swallowed.
		    return totalCount;
		}
        #endregion  

        #region Find methods

        /// <summary>
        /// Finds rows from the datasource using the specified where clause. If a transaction exists on the ConnectionScope.Current property it is used.
        /// </summary>
        /// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement).</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(string whereClause)
        {
            SecurityContext.IsAuthorized("Find");

            TList<BulkEmailTemplate> rows = null;
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                rows = dataProvider.BulkEmailTemplateProvider.Find(tm, whereClause);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return rows;
        }

        /// <summary>
        /// Finds rows from the datasource using the specified where clause. If a transaction exists on the ConnectionScope.Current property it is used.
        /// </summary>
        /// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement).</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return. Specify Int32.MaxValue to get all rows.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public override TList<BulkEmailTemplate> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("Find");

            totalCount = -1;
            TList<BulkEmailTemplate> rows = null;
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                rows = dataProvider.BulkEmailTemplateProvider.Find(tm, whereClause, start, pageLength, out totalCount);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return rows;
        }

        /// <summary>
        /// Finds rows from the datasource using the specified FilterParameter and optional SortParameter objects. If a transaction exists on the ConnectionScope.Current property it is used.
        /// </summary>
        /// <param name="parameters">Contains method parameters</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(IFilterParameterCollection parameters)
        {
            // The cast picks the string overload, so no ordering is applied.
            return Find(parameters, (string)null);
        }

        /// <summary>
        /// Finds rows from the datasource using the specified FilterParameter and optional SortParameter objects. If a transaction exists on the ConnectionScope.Current property it is used.
        /// </summary>
        /// <param name="parameters">Contains method parameters</param>
        /// <param name="sortColumns">Contains the order by clause</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
        {
            // ToString is called before the delegated call, so a null sortColumns throws outside
            // any transaction and bypasses the exception policy.
            return Find(parameters, sortColumns.ToString());
        }

        /// <summary>
        /// Finds rows from the datasource using the specified FilterParameter and optional SortParameter objects. If a transaction exists on the ConnectionScope.Current property it is used.
        /// </summary>
        /// <param name="parameters">Contains method parameters</param>
        /// <param name="orderBy">Contains the order by clause</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(IFilterParameterCollection parameters, string orderBy)
        {
            SecurityContext.IsAuthorized("Find");

            TransactionManager tm = null;
            TList<BulkEmailTemplate> rows = null;
            NetTiersProvider dataProvider = null;

            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                rows = dataProvider.BulkEmailTemplateProvider.Find(tm, parameters, orderBy);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return rows;
        }

        /// <summary>
        /// Finds rows from the datasource using the specified FilterParameter and optional SortParameter objects. If a transaction exists on the ConnectionScope.Current property it is used. A flag determines if a new transaction should be started automatically on the resulting object if not explicitly set.
        /// </summary>
        /// <param name="parameters">Contains method parameters</param>
        /// <param name="sortColumns">Contains the order by clause</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return. Specify Int32.MaxValue to get all rows.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
        {
            // As with the unpaged overload, a null sortColumns throws here before any
            // authorization check or transaction.
            return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
        }

        /// <summary>
        /// Finds rows from the datasource using the specified FilterParameter and optional SortParameter objects. If a transaction exists on the ConnectionScope.Current property it is used. A flag determines if a new transaction should be started automatically on the resulting object if not explicitly set.
        /// </summary>
        /// <param name="parameters">Contains method parameters</param>
        /// <param name="orderBy">Contains the order by clause</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <param name="pageLength">Number of rows to return. Specify Int32.MaxValue to get all rows.</param>
        /// <returns>Returns a typed collection of <c>BulkEmailTemplate</c> objects.</returns>
        public virtual TList<BulkEmailTemplate> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            SecurityContext.IsAuthorized("Find");
            // count keeps -1 if the query fails and the exception policy swallows the error.
            count = -1;
            TransactionManager tm = null;
            TList<BulkEmailTemplate> rows = null;
            NetTiersProvider dataProvider = null;

            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
                rows = dataProvider.BulkEmailTemplateProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }
            return rows;
        }
	    #endregion
        #region "Insert"
        /// <summary>
        /// Inserts a <c>BulkEmailTemplate</c> object into the datasource.
        /// </summary>
        /// <param name="entity">The entity instance to persist.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        public override bool Insert(BulkEmailTemplate entity)
        {
			// Authorization comes before validation, so an unauthorized caller never learns
			// whether the entity is valid.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, and this exception does not go
			// through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
		    bool result = false;
		    bool isNewTransaction = false;
		    TransactionManager transactionManager = null;
		    
		    try 
		    {
                // True when the caller already holds a transaction on the current scope; in that
                // case this method leaves the commit to the caller.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.BulkEmailTemplateProvider.Insert(transactionManager, entity);
				
                // Commits only a transaction this method obtained for itself, so an enclosing
                // caller's transaction stays open for its further work.
                if (!isNewTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch(Exception exc)
			{
			    // Rollback also applies to a transaction the caller owns, so a failure here undoes
			    // the caller's earlier work in the same transaction.
			    if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                // If the policy swallows the error, false is returned and the entity is not
                // persisted.
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return result;
        }
		
        /// <summary>
		/// Inserts a <c>BulkEmailTemplate</c> object.
        /// </summary>
        /// <param name="entityCollection">
        /// A <see cref="TList{T}"/> containing a collection of <see cref="BulkEmailTemplate"/> objects
        /// to be persisted to the data source.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        public virtual TList<BulkEmailTemplate> Insert(TList<BulkEmailTemplate> entityCollection)
        {
			
			SecurityContext.IsAuthorized("Insert");
			
			if (!entityCollection.IsValid)
			{
				// The errors of every invalid entity in the list are gathered into one exception,
				// and nothing in the list is inserted.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<BulkEmailTemplate>(entityCollection));
            }

		    bool isNewTransaction = false;
		    TransactionManager tm = null;
		    
		    try 
		    {
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		    
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// All entities are inserted in one transaction, so a failure on any of them rolls
				// back the whole batch when this method owns the transaction.
				dataProvider.BulkEmailTemplateProvider.Insert(tm, entityCollection);
				
                if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the same list that was passed in, not a fresh copy.
			return entityCollection;
        }
        #endregion
		
        #region "Update"

        /// <summary>
        /// Saves the changes made in this instance to the datasource.
        /// </summary>
        /// <param name="entity">The entity instance to persist.</param>        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool Update(BulkEmailTemplate entity)
        {
            SecurityContext.IsAuthorized("Update");
            
			// Validation runs before any transaction is opened, and this exception does not go
			// through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
            
		    bool result = false;
		    bool isNewTransaction = false;
		    TransactionManager transactionManager = null;
		    
		    try 
		    {
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
			
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.BulkEmailTemplateProvider.Update(transactionManager, entity);
                
                // Commits only a transaction this method obtained for itself.
                if (!isNewTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch(Exception exc)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// False either from the provider or because the exception policy swallowed an error.
			return result;
        }
		
        /// <summary>
		/// Saves a list of changes made to <see cref="T:BulkEmailTemplate"> list</see> to the database provider.
        /// </summary>
        /// <param name="entityCollection">A <see cref="TList{T}"/> containing a collection of <see cref="BulkEmailTemplate"/> objects to be persisted to the data source.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public virtual TList<BulkEmailTemplate> Update(TList<BulkEmailTemplate> entityCollection)
        {			
			SecurityContext.IsAuthorized("Update");
		
			// One invalid entity stops the whole batch before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<BulkEmailTemplate>(entityCollection));
            }
            
		    bool isNewTransaction = false;
		    TransactionManager tm = null;
		    
		    try 
		    {                
		        isNewTransaction = ConnectionScope.Current.HasTransaction;
                
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		    
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The whole list is written in one transaction, so a single failure rolls back
				// every update when this method owns the transaction.
				dataProvider.BulkEmailTemplateProvider.Update(tm, entityCollection);
				
                if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the list passed in, whatever the outcome.
			return entityCollection;
        }

        #endregion

		#region Save Methods

        /// <summary>
        /// Saves the changes made in this instance to the datasource.
        /// </summary>        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override BulkEmailTemplate Save(BulkEmailTemplate entity)
        {
            SecurityContext.IsAuthorized("Save");
            
			// Validation runs before any transaction is opened, and this exception does not go
			// through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
		    bool isNewTransaction = false;
		    TransactionManager transactionManager = null;
		    
		    try 
		    {
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
			
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.BulkEmailTemplateProvider.Save(transactionManager, entity);
				
                if (!isNewTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch(Exception exc)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the argument itself even if the save failed and the exception policy
			// swallowed the error, so the return value does not signal success.
			return entity;
        }
		
        /// <summary>
        /// Saves the changes made to a list of changes made to <see cref="T:BulkEmailTemplate"> list</see> to the database provider.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public virtual TList<BulkEmailTemplate> Save(TList<BulkEmailTemplate> entityCollection)
        {			
			SecurityContext.IsAuthorized("Save");
					
			// One invalid entity stops the whole batch before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<BulkEmailTemplate>(entityCollection));
            }
		    
		    bool isNewTransaction = false;
		    TransactionManager tm = null;
		    
		    try 
		    {
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The whole list is saved in one transaction, so a failure rolls back every entity
				// when this method owns the transaction.
				dataProvider.BulkEmailTemplateProvider.Save(tm, entityCollection);
				
				if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the list passed in even if the save failed and the error was swallowed.
			return entityCollection;
        }
		
		#endregion Save Methods
		
        #region Delete methods
        /// <summary>
        /// Deletes an <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object from the data source based on its primary key.
        /// <param name="entity">The entity instance to persist.</param>
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public override bool Delete(BulkEmailTemplate entity)
        {
            SecurityContext.IsAuthorized("Delete");
            
			// The entity must pass validation even to be deleted, and a failure throws before any
			// transaction is opened.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
		    bool result = false;
		    bool isNewTransaction = false;
		    TransactionManager tm = null;
		    
	        try 
		    {
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		    
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.BulkEmailTemplateProvider.Delete(tm, entity);

                if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// False either from the provider or because the exception policy swallowed an error.
			return result;
        }

        /// <summary>
        /// Deletes a list of <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> objects from the data source.
        /// <param name="entityCollection">
		/// A <see cref="TList{T}"/> containing a collection of <see cref="BulkEmailTemplate"/> objects
		/// to be deleted from the data source.
        /// </param>
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public virtual TList<BulkEmailTemplate> Delete(TList<BulkEmailTemplate> entityCollection)
        {
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid entity blocks the delete of the whole list.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<BulkEmailTemplate>(entityCollection));
            }
		    bool isNewTransaction = false;
		    TransactionManager tm = null;
		    
		    try 
		    {
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// All deletes run in one transaction, so a failure on any of them rolls back the
				// rest when this method owns the transaction.
				dataProvider.BulkEmailTemplateProvider.Delete(tm, entityCollection);
				
                if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the list passed in whatever the outcome.
			return entityCollection;
        }

        /// <summary>
        /// Deletes an <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object from the data source based on its primary key.
        /// <param name="key">The unique key to use in the query.</param>
        /// </summary>
        public bool Delete(BulkEmailTemplateKey key)
        {
            // Delegates to the id overload, which does no entity validation.
            return Delete(key.Id);
        }

        /// <summary>
        /// Deletes an <see cref="MeltaRex.NetTiers.Entities.BulkEmailTemplate"/> object from the data source based on its primary key.
        /// <param name="_id"></param>
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        public virtual bool Delete(System.Int16 _id)
        {
        	// Unlike Delete(entity), this overload works from the id alone, so no validation is
        	// done.
        	SecurityContext.IsAuthorized("Delete");
        
		    bool result = false;
		    bool isNewTransaction = false;
		    TransactionManager tm = null; 
		    
		    try 
		    {
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                
                // Uses the parameterless ValidateOrCreateTransaction, unlike the methods that pass
                // noTranByDefault.
                tm = ConnectionScope.ValidateOrCreateTransaction();
            
                NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				result = dataProvider.BulkEmailTemplateProvider.Delete(tm, _id);
				
				// Commits only when no transaction was open on the scope before this call.
				if (!isNewTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
			}
			catch(Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return result;
        }

        #endregion
		
		#region "DeepLoad Methods"
		
        /// <summary>
        /// Gets the entity with the given id and deep loads it.
        /// </summary>
		/// <remarks>
		/// We do not recommend using a BinaryFormatter to serialize entities.
        /// The underlying structure of how the objects reference each other
        /// can cause problems for most serialization providers and result
        /// in unpredictable behavior.
		/// </remarks>
		///	<param name="_id"></param>
		/// <param name="deep">Boolean. If TRUE,  a deep load will occur.</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Types of child objects to include in the load.</param>
		/// <returns>An instance of the type associated with this service.</returns>
        /// <exception cref="NetTiersException"></exception>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual BulkEmailTemplate DeepLoadById(System.Int16 _id, bool deep, DeepLoadType deepLoadType, params Type[]childTypes)
        {
            // Both the "DeepLoadById" and the "GetById" and "DeepLoad" authorization names are
            // checked, because the calls below check their own.
            SecurityContext.IsAuthorized("DeepLoadById");
        
			bool transactionStarted = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load run as separate calls, each obtaining its own
			// transaction from the scope.
			BulkEmailTemplate entity = GetById(_id);
			// A missing id, or an error swallowed by the exception policy, yields null, and no
			// deep load is attempted.
			if(entity != null)			
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

        /// <summary>
        /// Gets the entity with the given name and deep loads it.
        /// </summary>
		///	<param name="_name"></param>
		/// <param name="deep">Boolean. If TRUE,  a deep load will occur.</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Types of child objects to include in the load.</param>
		/// <returns>An instance of the type associated with this service.</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual BulkEmailTemplate DeepLoadByName(System.String _name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoadByName");
        
			bool transactionStarted = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load run as separate calls, each obtaining its own
			// transaction from the scope.
			BulkEmailTemplate entity = GetByName(_name);
			// A missing name, or an error swallowed by the exception policy, yields null, and no
			// deep load is attempted.
			if(entity != null)			
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}

		/// <summary>
		///	Deep Loads the <see cref="BulkEmailTemplate"/> instance with a shallow graph.
		/// </summary>
		/// <param name="entity">Instance to load.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(BulkEmailTemplate entity)
		{
			// Type.EmptyTypes with ExcludeChildren excludes no child types.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="BulkEmailTemplate"/> instance with a deep or shallow graph.
		/// </summary>
		/// <param name="entity">Instance to load.</param>
		/// <param name="deep">Boolean. If TRUE,  a deep load will occur.</param>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(BulkEmailTemplate entity, bool deep)
		{
			// Type.EmptyTypes with ExcludeChildren excludes no child types, so deep decides how
			// far the load goes.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="IEntityBehavior"/> instance with a deep or shallow graph.
		/// </summary>
		/// <param name="entity"><see cref="IEntityBehavior"/> instance to load.</param>
		/// <param name="deep">Boolean. If TRUE,  a deep load will occur.</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Types of child objects to include in the load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(BulkEmailTemplate entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
            TransactionManager tm = null;
            NetTiersProvider dataProvider = null;
            try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is loaded in place; nothing is returned, and on a swallowed error it
				// is left as it was or partly filled.
				dataProvider.BulkEmailTemplateProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
            }
			catch (Exception exc)
			{
			    // Loading never commits; only a failure rolls back.
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

        #endregion Load by Methods

        #region DeepLoad multiple method

        /// <summary>
        /// Deep Loads the filled <see cref="TList{BulkEmailTemplate}"/> with a shallow graph.
        /// </summary>
		/// <remarks>
		/// We do not recommend using a BinaryFormatter to serialize entities.
        /// The underlying structure of how the objects reference each other
        /// can cause problems for most serialization providers and result
        /// in unpredictable behavior.
		/// </remarks>
		/// <param name="entityCollection">The collection to be deeply loaded.</param>
        /// <exception cref="NetTiersException"></exception>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<BulkEmailTemplate> entityCollection)
		{
			// Type.EmptyTypes with ExcludeChildren excludes no child types, and deep is false.
			this.DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

        /// <summary>
        /// Deep Loads the filled <see cref="TList{BulkEmailTemplate}"/> with a deep or shallow graph.
        /// </summary>
		/// <remarks>
		/// We do not recommend using a BinaryFormatter to serialize entities.
        /// The underlying structure of how the objects reference each other
        /// can cause problems for most serialization providers and result
        /// in unpredictable behavior.
		/// </remarks>
		/// <param name="entityCollection">The collection to be deeply loaded.</param>
		/// <param name="deep">If true, all levels of child objects should be loaded,
        /// I.e., Magazine Issue will be loaded with Issue Imprints and Issue Imprints
        /// will be loaded with Imprints.</param>
        /// <exception cref="NetTiersException"></exception>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<BulkEmailTemplate> entityCollection, bool deep)
        {
            // Type.EmptyTypes with ExcludeChildren excludes no child types.
            this.DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Loads the filled <see cref="TList{BulkEmailTemplate}"/> to the specified
        /// levels for the specified object types.
        /// </summary>
		/// <remarks>
		/// We do not recommend using a BinaryFormatter to serialize entities.
        /// The underlying structure of how the objects reference each other
        /// can cause problems for most serialization providers and result
        /// in unpredictable behavior.
		/// </remarks>
		/// <param name="entityCollection">The collection to be deeply loaded.</param>
		/// <param name="deep">If true, all levels of child objects should be loaded,
        /// I.e., Magazine Issue will be loaded with Issue Imprints and Issue Imprints
        /// will be loaded with Imprints.</param>
		/// <param name="deepLoadType">Whether to load all of the child objects in the
        /// specified childTypes array or whether to exclude all of the object types
        /// in the specified childTypes array from the deep load operation.</param>
		/// <param name="childTypes">The object types to be included or excluded based
        /// on the value of the specified deepLoadType parameter.</param>
        /// <exception cref="NetTiersException"></exception>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<BulkEmailTemplate> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                dataProvider = ConnectionScope.Current.DataProvider;

                // Entities in the list are loaded in place; a swallowed error can leave some
                // loaded and others not.
                dataProvider.BulkEmailTemplateProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
			    if(tm != null && tm.IsOpen)
                    tm.Rollback();
                    
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}		
		#endregion 

        #region DeepSave Methods

        /// <summary>
        /// Deep Save <see cref="IEntityBehavior"/> instance based on the passed
        /// in <see cref="DeepSaveType"/>.
		/// <seealso cref="DeepSaveType"/> 
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool DeepSave(BulkEmailTemplate entity)
        {
			// ExcludeChildren with Type.EmptyTypes excludes no child types from the save.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save <see cref="IEntityBehavior"/> instance based on the passed
        /// in <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// <seealso cref="DeepSaveType"/>  
		/// </remarks> 
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public override bool DeepSave(BulkEmailTemplate entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");

            // Validation runs before any transaction is opened; unlike Save, no error text is
            // passed to the exception.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "DeepSave");
            }

            bool result = false;
            bool isNewTransaction = false;
            TransactionManager transactionManager = null;
            NetTiersProvider dataProvider = null;

            try
            {
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
                // Uses the parameterless ValidateOrCreateTransaction, unlike the plain Save and
                // Insert methods.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                dataProvider = ConnectionScope.Current.DataProvider;
                // The entity and any related data saved with it share one transaction, so a
                // failure rolls back all of it when this method owns the transaction.
                result = dataProvider.BulkEmailTemplateProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

                if (!isNewTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();

            }
            catch (Exception exc)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();

                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
            }

            return result;
        }

        /// <summary>
		/// Deep save the collection of BulkEmailTemplate
        /// using the <c>DeepSaveType.ExcludeChildren</c> algorithm.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<BulkEmailTemplate> entityCollection)
        {
            // ExcludeChildren with Type.EmptyTypes excludes no child types from the save.
            return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
        }
 
        /// <summary>
        /// Deep save the collection of BulkEmailTemplate
        /// based on the passed in <see cref="T:DeepSaveType" />.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<BulkEmailTemplate> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity stops the whole deep save before anything is written; no error
			// text is passed to the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			bool isNewTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider dataProvider = null;
    		
			try
			{
                // True when the caller already holds a transaction; the commit below is then
                // skipped.
                isNewTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                dataProvider = ConnectionScope.Current.DataProvider;
                // Every entity in the list and its related data share one transaction, so a single
                // failure rolls back the whole graph when this method owns the transaction.
                result = dataProvider.BulkEmailTemplateProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!isNewTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
			    if(transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			// False either from the provider or because the exception policy swallowed an error.
			return result;
		}
		#endregion
    }
}
