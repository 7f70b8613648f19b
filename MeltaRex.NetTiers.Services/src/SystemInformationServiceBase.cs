/*
 * Provides a data-object service for SystemInformation records, keyed by InformationKey. It covers
 * single-row and list reads, paged and filtered queries, insert, update, save and delete for
 * single entities and TLists, and deep load and deep save. Every data method follows one pattern.
 * It first passes its operation name to the shared static SecurityContext. It then gets or joins a
 * transaction through ConnectionScope and calls the matching method on
 * ConnectionScope.Current.DataProvider.SystemInformationProvider. On any exception it rolls back
 * an open transaction and lets DomainUtil.HandleException, under the "ServiceLayerExceptionPolicy"
 * policy, decide whether to rethrow or return the default value.
 */
using System;
using System.ComponentModel;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		Base class of the <see cref="SystemInformationService"/> service,
    /// providing CRUD operations (Create, Read, Update, Delete) on the underlying Entity class <see cref="SystemInformation"/> and all its managed collections.
	/// </summary>
    [DataObject, CLSCompliant(true)]
	public class SystemInformationServiceBase : ServiceBase< SystemInformation, SystemInformationKey>
	{
		#region Constructor

		/// <summary>
        /// Initializes a new instance of the <see cref="SystemInformationServiceBase"/> class.
		/// </summary>
        public SystemInformationServiceBase()
		{
		}
		#endregion Constructor
		
		#region Methods
        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <returns>A <see cref="SystemInformation"/> instance</returns>
        public static MeltaRex.NetTiers.Entities.SystemInformation CreateSystemInformation(string _informationKey , string _informationValue)
        {
            // Builds the entity only in memory and sets its two properties from the arguments;
            // nothing is read from or written to the repository until it is passed to Insert, Save
            // or DeepSave.
            SystemInformation entity = new SystemInformation();
            entity.InformationKey = _informationKey;
            entity.InformationValue = _informationValue;
            return entity;
        }
        /// <summary>
        /// Exposes the single static securityContext field, so every instance of this service and
        /// its subclasses checks operations against the same object.
        /// </summary>
        public static SecurityContext<SystemInformation> SecurityContext { get { return securityContext; } }

        #region GetByInformationKey
        /// <summary>
        /// Satisfies the base ServiceBase key lookup by unwrapping the composite key and
        /// delegating, so it shares the authorization and transaction handling of the string
        /// overload.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select , false)]
        public override MeltaRex.NetTiers.Entities.SystemInformation Get(MeltaRex.NetTiers.Entities.SystemInformationKey key)
        {
            // A null key throws NullReferenceException here, before any authorization check or
            // transaction, and the exception policy never sees it.
            return GetByInformationKey(key.InformationKey);
        }
        
        /// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository by InformationKey index.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(string _informationKey)
		{
            // Every public data method passes a string naming its own operation, such as
            // "GetByInformationKey" here or "Insert" in the write methods; the returned value is
            // not inspected.
            SecurityContext.IsAuthorized("GetByInformationKey");
            MeltaRex.NetTiers.Entities.SystemInformation entity = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                // Joins the transaction already on the current ConnectionScope or creates one,
                // passing noTranByDefault (false); read methods like this one never commit, they
                // only roll back on failure.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider receives the transaction manager so the read runs on the same
				// connection as any surrounding work in the scope.
				entity = dataProvider.GetByInformationKey(transactionManager,
                    _informationKey);
			}
			catch (Exception exception)
			{
                // The null and IsOpen checks are needed because the exception may come from
                // ValidateOrCreateTransaction itself, before a usable transaction exists.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                // HandleException decides, by the layer policy name, whether the original
                // exception propagates; when it returns false the exception is swallowed and the
                // method falls through to return its default.
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // Returns null both when no row matches the key and when a failure was swallowed by
            // the exception policy, so callers cannot tell the two apart from the result alone.
            return entity;
		}
		
		
		/// <summary>
		///		Gets <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository by InformationKey index. Overload with paging parameters
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual MeltaRex.NetTiers.Entities.SystemInformation GetByInformationKey(string _informationKey, int start, int pageLength, out int totalCount)
		{
            // Shares the "GetByInformationKey" operation name with the non-paged overload, so both
            // are authorized the same way.
            SecurityContext.IsAuthorized("GetByInformationKey");

			// The out parameter must be assigned before the try block, because if the provider
			// throws and the policy swallows the exception, C# still requires totalCount to be
			// set; callers then see -1 together with a null entity.
			totalCount = -1;
            MeltaRex.NetTiers.Entities.SystemInformation entity = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider fills totalCount with the number of matching rows while returning a
				// single entity for the given start and pageLength.
				entity = dataProvider.GetByInformationKey(transactionManager,
                    _informationKey,
                    start,
                    pageLength,
					out totalCount);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // On success totalCount holds the provider's count; on a swallowed failure it stays -1
            // and the entity is null.
            return entity;
		}
		#endregion

		#region GetAll
		/// <summary>
		/// Overrides the base GetAll and returns every row as a TList, or null if the exception
		/// policy swallows a failure.
		/// </summary>
		public override TList<SystemInformation> GetAll()
		{
            SecurityContext.IsAuthorized("GetAll");

            TList<SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The whole table is loaded in one call inside the joined or created transaction.
				entityList = dataProvider.GetAll(transactionManager);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
		}

		/// <summary>
		///		Gets All <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository with paging support
		/// </summary>
		/// <remarks>
		///		<para>
		///		<ul><li>The paging is done in SQL for a significant performance boost</li></ul>
		///		</para>
		///	</remarks>
		public virtual TList<SystemInformation> GetAll(int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetAll");

			// Pre-set to -1 so that a swallowed failure leaves a defined value, which callers can
			// tell apart from a real count of zero.
			totalCount = -1;
            TList<SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Paging is passed straight to the provider; start and pageLength are not
				// range-checked here.
				entityList = dataProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
		}
		#endregion


        #region GetPaged

        /// <summary>
		///		Gets a page of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository
        /// </summary>
        public virtual TList<SystemInformation> GetPaged(out int totalCount)
        {
            // Asks for one page from row 0 with Int32.MaxValue rows and no where or order clause,
            // so in effect it returns all rows together with their total count.
            return this.GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
        }
        
        /// <summary>
		///		Gets a page of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository
        /// </summary>
        public virtual TList<SystemInformation> GetPaged(int start, int pageLength, out int totalCount)
        {
            // Same as the full overload with a null where clause and null order, so the page
            // covers the unfiltered, unsorted table.
            return this.GetPaged(null, null, start, pageLength, out totalCount);
        }

        /// <summary>
		///		Gets a page of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository
        /// using the given Where clause and paging
		///	</summary>
		public override TList<SystemInformation> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
            // Both short GetPaged overloads and GetTotalItems end up here, so this one check
            // authorizes all of them under "GetPaged".
            SecurityContext.IsAuthorized("GetPaged");

            // Pre-set so a swallowed exception returns -1 and a null list instead of leaving the
            // out parameter unassigned.
            totalCount = -1;
            TList<MeltaRex.NetTiers.Entities.SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The where and order strings are passed through as given, so their syntax and
				// content are up to the provider and the caller.
				entityList = dataProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
		}
		
		/// <summary>
		///		Gets the number of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects from the Repository using the given Where clause
		///	</summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
            // Runs the full GetPaged query with the given where clause from row 0 with
            // Int32.MaxValue rows, and the returned list is discarded; only the count is kept. For
            // example, a filter matching 7 rows yields totalCount 7.
            this.GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
            // The same value is both returned and written to the out parameter; it is -1 when the
            // exception policy swallowed a failure.
            return totalCount;
		}
		#endregion

		#region Find methods
		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given where clause
        ///	</summary>
		public virtual TList<SystemInformation> Find(string whereClause)
		{
            // The unpaged where-clause Find and all IFilterParameterCollection overloads use the
            // "Find" operation name, so one authorization entry covers every Find form.
            SecurityContext.IsAuthorized("Find");

            TList<MeltaRex.NetTiers.Entities.SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The where clause goes to the provider unchanged, and the result is null if a
				// failure is swallowed.
				entityList = dataProvider.Find(transactionManager, whereClause);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
 		}
		
		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given where clause and paging
		///	</summary>
		public override TList<SystemInformation> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("Find");

			// Pre-set to -1 for the same definite-assignment and swallowed-failure reasons as the
			// other paged reads.
			totalCount = -1;
            TList<MeltaRex.NetTiers.Entities.SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Applies both the where clause and the start and pageLength paging in a single
				// provider call, which also reports the total match count.
				entityList = dataProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
 		}
		
		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given parameters of the IFilterParameterCollection instance
		///	</summary>
		public virtual TList<SystemInformation> Find(IFilterParameterCollection parameters)
		{
            // The cast to String is required: a bare null would match both the string and the
            // ISortColumnCollection overloads, making the call ambiguous. Casting picks the string
            // orderBy overload with no ordering.
            return Find(parameters, (String) null);
 		}

		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given parameters of the IFilterParameterCollection instance and the given sort clause
        ///	</summary>
        public virtual TList<SystemInformation> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
        {
            // sortColumns is turned into an order-by string here, outside any try block, so a null
            // sortColumns throws NullReferenceException straight to the caller without rollback or
            // exception-policy handling.
            return Find(parameters, sortColumns.ToString());
        }
		/// <summary>
		/// This overload does the filter-parameter work itself; the IFilterParameterCollection-only
		/// and ISortColumnCollection overloads both route into it.
		/// </summary>
		public virtual TList<SystemInformation> Find(IFilterParameterCollection parameters, string orderBy)
		{
            SecurityContext.IsAuthorized("Find");

            TList<MeltaRex.NetTiers.Entities.SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The filter parameters and order string are given to the provider together with
				// the current transaction.
				entityList = dataProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
 		}

		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given parameters of the IFilterParameterCollection instance, sort clause, paging
		///	</summary>
		public virtual TList<SystemInformation> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
        {
            // Converts the sort columns to a string and forwards to the string overload; as with
            // the unpaged version, a null sortColumns fails before authorization.
            return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
        }

		/// <summary>
		///		Finds a list of <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> objects using the given parameters of the IFilterParameterCollection instance and the given sort clause, paging
		///	</summary>
		public virtual TList<SystemInformation> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
            SecurityContext.IsAuthorized("Find");
            
			// This overload names its out parameter count rather than totalCount, but it keeps the
			// same -1 default for a swallowed failure.
			count = -1;
            TList<MeltaRex.NetTiers.Entities.SystemInformation> entityList = null;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Filtering, ordering and paging all happen in the provider, which writes the
				// total match count into count.
				entityList = dataProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return entityList;
		}		
		#endregion

        #region Insert
        /// <summary>
        /// Single-entity insert; returns the provider's boolean result, or false when a failure is
        /// swallowed by the exception policy.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
        public override bool Insert(MeltaRex.NetTiers.Entities.SystemInformation entity)
        {
            SecurityContext.IsAuthorized("Insert");

            // Validation runs before the try block, so an invalid entity throws
            // EntityNotValidException with the entity's Error text, and no transaction is opened
            // or rolled back.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Insert", entity.Error);
            }
            bool retval = false;
            // Records whether this call joined an existing transaction; that decides below whether
            // this method or its caller commits.
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
                                // HasTransaction must be read before ValidateOrCreateTransaction,
                                // because afterwards the scope always holds a transaction and the
                                // flag could no longer show whether this call created it.
                                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider performs the insert inside the joined or created transaction.
				retval = dataProvider.Insert(transactionManager, entity);
				
				
                        // Commits only when no transaction existed before this call; inside a
                        // caller's transaction the commit is left to that caller, so several
                        // writes can succeed or fail together.
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                // Rolls back an open transaction even when it was joined from the caller, so a
                // failure here also undoes the caller's earlier work in that transaction.
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // False comes back both when the provider reports no insert and when an exception was
            // swallowed by the policy.
            return retval;
        }
        
        /// <summary>
        /// Collection insert; the whole TList is validated and sent to the provider as one call
        /// inside one transaction.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<SystemInformation> Insert(TList<SystemInformation> entityCollection)
        {
            SecurityContext.IsAuthorized("Insert");

            // Validates the entire collection before touching the database; the error text
            // combines every invalid entity's errors through DomainUtil.GetErrorsFromList.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
            }
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
				 // Captured before the transaction is obtained, for the same commit-ownership
				 // reason as the single-entity insert.
				 HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider's return value is ignored; the method's result is the collection
				// that was passed in.
				dataProvider.Insert(transactionManager, entityCollection);
                        // Commits only if this call created the transaction.
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // Returns the same collection reference it was given, even when a failure was
            // swallowed, so a returned list does not prove the insert succeeded.
            return entityCollection;
        }
        #endregion


        #region Update methods
        /// <summary>
        /// Single-entity update, with the same validate, join transaction, commit-if-owner and
        /// rollback-on-failure order as Insert.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool Update(MeltaRex.NetTiers.Entities.SystemInformation entity)
        {
            SecurityContext.IsAuthorized("Update");

            // An invalid entity is rejected before any transaction is opened, with "Update" given
            // as the operation in the exception.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Update", entity.Error);
            }
            bool retval = false;
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
                                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Returns the provider's boolean outcome for the update, which stays false if an
				// exception was swallowed.
				retval = dataProvider.Update(transactionManager, entity);
				
				
                        // Commits only when the scope had no transaction before this call, leaving
                        // joined transactions to their owner.
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return retval;
        }
        
        /// <summary>
        /// Collection update; all entities are validated first and then updated through one
        /// provider call.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<SystemInformation> Update(TList<SystemInformation> entityCollection)
        {
            SecurityContext.IsAuthorized("Update");

            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
            }
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
				 HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider's result is not used; success is signalled only by the absence of
				// an exception.
				dataProvider.Update(transactionManager, entityCollection);
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // Returns the input collection itself, whatever the outcome inside the try block.
            return entityCollection;
        }

        #endregion

        #region Save methods
       
        /// <summary>
        /// Save delegates the choice between insert, update or delete to the provider's Save, while
        /// this method adds authorization, validation and the transaction handling.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override MeltaRex.NetTiers.Entities.SystemInformation Save(MeltaRex.NetTiers.Entities.SystemInformation entity)
        {
            SecurityContext.IsAuthorized("Save");

            // An invalid entity throws EntityNotValidException labelled "Save" before any database
            // work.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Save", entity.Error);
            }
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
            {
                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

                // Whatever the provider's Save returns is ignored, and the entity passed in is
                // returned.
                dataProvider.Save(transactionManager, entity);
                if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch (Exception exception)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
            }
            // Returns the same instance it received; any changes the provider makes to it are
            // visible through that reference.
            return entity;
        }

        /// <summary>
        /// Collection save, validated as a whole and saved in one provider call within a single
        /// transaction.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public virtual TList<SystemInformation> Save(TList<SystemInformation> entityCollection)
        {
            SecurityContext.IsAuthorized("Save");

            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
            }
            bool HasTransaction = false;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
            {
                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

                // Commit ownership follows the same rule as the other writes: commit only if
                // HasTransaction was false before the call.
                dataProvider.Save(transactionManager, entityCollection);
                if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch (Exception exception)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
            }
            // Returns the passed collection even when the exception policy swallowed a failure.
            return entityCollection;
        }
        #endregion


        #region Delete methods
        /// <summary>
        /// Single-entity delete; the entity must pass validation before it can be deleted, just
        /// like an insert.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public override bool Delete(MeltaRex.NetTiers.Entities.SystemInformation entity)
        {
            SecurityContext.IsAuthorized("Delete");

            // Deleting an invalid entity throws EntityNotValidException with "Delete" as the
            // operation, before any transaction is started.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Delete", entity.Error);
            }
            bool retval = false;
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
                                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider deletes using the entity, and its boolean result becomes the return
				// value.
				retval = dataProvider.Delete(transactionManager, entity);
				
				
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            return retval;
        }
        
        /// <summary>
        /// Collection delete; a single invalid entity in the list blocks deleting any of them.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<SystemInformation> Delete(TList<SystemInformation> entityCollection)
        {
            SecurityContext.IsAuthorized("Delete");

            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
            }
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
				 HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Deletes every entity of the collection in one provider call within the same
				// transaction, so with a transaction created here they are committed or rolled
				// back together.
				dataProvider.Delete(transactionManager, entityCollection);
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
            // Returns the original collection reference rather than the provider's result.
            return entityCollection;
        }

        /// <summary>
        /// Unwraps the key and delegates to the string overload; a null key throws
        /// NullReferenceException before authorization.
        /// </summary>
        public bool Delete(MeltaRex.NetTiers.Entities.SystemInformationKey key)
        {
            // This path performs no entity validation, since only the key string is available.
            return Delete(key.InformationKey);
        }

        /// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(string _informationKey)
		{
            // Deleting by key string runs the "Delete" check but no validation, unlike the entity
            // overloads.
            SecurityContext.IsAuthorized("Delete");

            bool retval = false;
            bool HasTransaction = false;
            TransactionManager transactionManager = null;

            try
			{
                                HasTransaction = ConnectionScope.Current.HasTransaction;
                // This uses the parameterless ValidateOrCreateTransaction overload instead of
                // passing noTranByDefault.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // get an instance of the Data Repository
                SystemInformationProviderBaseCore dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// The provider deletes the row matching the key and reports whether it did.
				retval = dataProvider.Delete(transactionManager,_informationKey);
				
				
                        // Commits only if this call created the transaction, as in the other write
                        // methods.
                        if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}			
			
            return retval;
		}
        #endregion

        #region DeepLoad methods
        
        #region DeepLoadByInformationKey

        /// <summary>
        /// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object by Index Field.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual MeltaRex.NetTiers.Entities.SystemInformation DeepLoadByInformationKey(string _informationKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            // Passes "DeepLoadByInformationKey" here, and GetByInformationKey and DeepLoad each
            // pass their own names too, so a single call runs three checks.
            SecurityContext.IsAuthorized("DeepLoadByInformationKey");

            bool HasTransaction = ConnectionScope.Current.HasTransaction;
                        // The lookup runs through GetByInformationKey, so it gets its own
                        // transaction and exception handling; the HasTransaction value read just
                        // above is not used later.
                        MeltaRex.NetTiers.Entities.SystemInformation entity = GetByInformationKey(_informationKey);
			
			// Deep loading is skipped when no row matched or a failure was swallowed, and null is
			// returned in both cases.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
        }
        #endregion
        
        #region DeepLoad methods
        
        /// <summary>
        /// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object based on the DeepLoadType specified.
        /// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.SystemInformation entity)
		{
			// Shallow default: deep is false, the load type is IncludeChildren and the child type
			// list is empty.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
        /// <summary>
        /// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object based on the DeepLoadType specified.
        /// </summary>
        /// <param name="deep">
        /// A flag indicating if it should also deep load all property collections that are <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.SystemInformation entity, bool deep)
		{
			// Same defaults as the one-argument overload except that the caller chooses deep.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Loads the <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> object with criteria based of the child
        /// property collections only
        /// </summary>
        /// <param name="deep">
        /// A flag indicating if it should also deep load all property collections that are <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/>
        /// </param>
        /// <param name="deepLoadType">
        /// The <see cref="DeepLoadType"/> Method used to load the collection
        /// </param>
        /// <param name="childTypes">
        /// <see cref="System.Type"/> Array of Property Collection Type to Load
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MeltaRex.NetTiers.Entities.SystemInformation entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            // The full single-entity DeepLoad: it authorizes, joins or creates a transaction, and
            // passes every option to the provider, which fills the entity's related data in place.
            SecurityContext.IsAuthorized("DeepLoad");

            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// Returns nothing; the loaded data lands on the entity object passed in, so
				// callers keep using their own reference.
				dataProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
		}
		#endregion


		#region DeepLoad By TList<>
        /// <summary>
        /// Deep Loads the <see cref="TList<SystemInformation>"/> Collection based on the DeepLoadType specified.
        /// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MeltaRex.NetTiers.Entities.SystemInformation> entityCollection)
		{
			// Collection form of the shallow default, forwarding with deep false, IncludeChildren
			// and no child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
        /// <summary>
        /// Deep Loads the <see cref="TList<SystemInformation>"/> Collection based on the DeepLoadType specified.
        /// </summary>
        /// <param name="deep">
        /// A flag indicating if it should also deep load all property collections that are <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/>
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MeltaRex.NetTiers.Entities.SystemInformation> entityCollection, bool deep)
		{
			// Forwards with the caller's deep flag, IncludeChildren and an empty child type list.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
        /// <summary>
        /// Deep Loads the <see cref="TList<SystemInformation>"/> collection with criteria based of the child
        /// property collections only
        /// </summary>
        /// <param name="deep">
        /// A flag indicating if it should also deep load all property collections that are <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/>
        /// </param>
        /// <param name="deepLoadType">
        /// The <see cref="DeepLoadType"/> Method used to load the collection
        /// </param>
        /// <param name="childTypes">
        /// <see cref="System.Type"/> Array of Property Collection Type to Load
        /// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<MeltaRex.NetTiers.Entities.SystemInformation> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            // Overrides the base collection DeepLoad and applies the same authorize, transaction
            // and provider pattern as the single-entity version, filling each entity of the list
            // in place.
            SecurityContext.IsAuthorized("DeepLoad");

            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
			{
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

				// A swallowed failure leaves the collection partially or not loaded, and the
				// method gives no signal of it.
				dataProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
		}
		#endregion

		
		#endregion		

        #region DeepSave Methods
        /// <summary>
        /// Deep Save a <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> instance
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(MeltaRex.NetTiers.Entities.SystemInformation entity)
        {
            // Defaults to IncludeChildren with no child types and forwards to the full overload,
            // which does all checks.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Save a <see cref="MeltaRex.NetTiers.Entities.SystemInformation"/> instance
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(MeltaRex.NetTiers.Entities.SystemInformation entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
        {
            // DeepSave's authorization is checked once for the whole graph operation.
            SecurityContext.IsAuthorized("DeepSave");

            if (!entity.IsValid)
            {
                // This overload throws EntityNotValidException with only the entity and operation
                // name, without the error text that the Insert, Update, Save and Delete overloads
                // pass.
                throw new EntityNotValidException(entity, "DeepSave");
            }
            bool retVal = false;
            bool HasTransaction = false;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
            {
                HasTransaction = ConnectionScope.Current.HasTransaction;
                // This also uses the parameterless ValidateOrCreateTransaction overload instead of
                // passing noTranByDefault.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

                // The provider saves the entity and the related data selected by deepSaveType and
                // childTypes, all inside this transaction.
                retVal = dataProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
                // Only a transaction this call created is committed, so a deep save inside a
                // caller's transaction becomes durable only when the caller commits.
                if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch (Exception exception)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
            }
            // Returns the provider's result, or false if the exception policy swallowed a failure.
            return retVal;
        }

        /// <summary>
        /// Deep Save the <see cref="TList<SystemInformation>"/> collection
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public virtual bool DeepSave(TList<MeltaRex.NetTiers.Entities.SystemInformation> entityCollection)
        {
            // Collection form with the default IncludeChildren type and no child types.
            return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }
        /// <summary>
        /// Deep Save the <see cref="TList<SystemInformation>"/> collection
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, false)]
        public override bool DeepSave(TList<MeltaRex.NetTiers.Entities.SystemInformation> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
        {
            // Authorizes the collection deep save once before validating the list.
            SecurityContext.IsAuthorized("DeepSave");

            if (!entityCollection.IsValid)
            {
                // The whole collection must be valid; the exception gets no combined error text,
                // unlike the other collection writes.
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }
            bool retVal = false;
            bool HasTransaction = false;
            TransactionManager transactionManager = null;
            SystemInformationProviderBaseCore dataProvider = null;

            try
            {
                HasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // get an instance of the Data Repository
                dataProvider = ConnectionScope.Current.DataProvider.SystemInformationProvider;

                // Saves the collection and the selected related data through one provider call, so
                // with a transaction created here it all commits or rolls back together.
                retVal = dataProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                if (!HasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
            }
            catch (Exception exception)
            {
                if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
                if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
            }
            // False comes back both when the provider reports failure and when an exception was
            // swallowed.
            return retVal;
        }
        #endregion

        #region Custom Methods

		#endregion

		#endregion Methods

		#region Private Methods
		#endregion
		
		#region Private Members
        /// <summary>
        /// Static and shared by every service instance; the public SecurityContext property returns
        /// this same object.
        /// </summary>
        private static SecurityContext<MeltaRex.NetTiers.Entities.SystemInformation> securityContext = new SecurityContext<MeltaRex.NetTiers.Entities.SystemInformation>();
        /// <summary>
        /// The policy name handed to DomainUtil.HandleException in every catch block, which decides
        /// whether a caught exception is rethrown or swallowed.
        /// </summary>
        private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
        /// <summary>
        /// Passed to ValidateOrCreateTransaction by most methods; Delete by key and both full
        /// DeepSave overloads call the parameterless overload instead.
        /// </summary>
        private static readonly bool noTranByDefault = false;
		#endregion
    }
} // end namespace
