#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

using MeltaRex.NetTiers.Data;
using Entities = MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	This class is the base service class for the <see cref="Entities.Sequence"/> entity.
	///	This type supports the NetTiers service infrastructure and is not intended to be used directly from your code.
	///	Methods contained within can be overwritten by defining the methods with the exact same name in the <see cref="SequenceService"/> class.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SequenceServiceBase : ServiceBase<Entities.Sequence, Entities.SequenceKey>
	{
		#region Private members

		/// <summary>
		/// The exception-handling policy name for the whole layer; it must match a policy
		/// configured for Enterprise Library Exception Handling, and that policy decides whether
		/// each failure is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Passed to every ValidateOrCreateTransaction(bool) call in the class; changing it changes
		/// whether each of them opens a transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// One static context shared by every instance and thread; the authorization rules named in
		/// each IsAuthorized call are looked up through it.
		/// </summary>
		static SecurityContext<Entities.Sequence> securityContext = new SecurityContext<Entities.Sequence>();

		#endregion
		
		/// <summary>
		/// Creates a new <see cref="SequenceServiceBase"/> class.
		/// </summary>
		public SequenceServiceBase() : base()
		{
		}
		 
		#region Factories
		
		/// <summary> 
		/// Creates a new <see cref="Sequence"/> instance.
		/// </summary>
		/// <returns>A new <see cref="Sequence"/> instance</returns>
		public static Entities.Sequence CreateSequence(int _id, string _sequence)
		{
			// Only Id and Sequence are set; everything else keeps the entity's defaults, and
			// nothing is saved.
			Entities.Sequence newEntity_ = new Entities.Sequence();
			newEntity_.Id = _id;
			newEntity_.Sequence = _sequence;
			return newEntity_; 
		}
		
		#endregion Factories
 
		#region SecurityContext
		
        /// <summary>
        /// Gets a SecurityContext with Authorization rules and Exception Shielding service for this service.
        /// </summary>
        public static SecurityContext<Entities.Sequence> SecurityContext
        {
				get { return securityContext ; }      
        }
        
        #endregion		
        
        #region Get By CompoundKey methods
        
        #region GetById
        
        /// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key"> Primary key. </param>
		/// <returns>An instance of <see cref="Entities.Sequence"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Entities.Sequence Get(Entities.SequenceKey key)
		{
			// key must be non-null; only its Id is used.
			return GetById( key.Id );
			
		}
		#endregion
		
		#region GetById
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"> Primary key. </param>
		/// <returns>An instance of <see cref="Entities.Sequence"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.Sequence GetById(System.Int32 _id)
		{
			#region Security Check
			
			// The authorization check also sits outside the try block, so whatever it raises goes
			// straight to the caller, bypassing rollback and the layer exception policy.
			SecurityContext.IsAuthorized("GetById");
			
			#endregion
			
			Entities.Sequence entity = null;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;

			try
			{
				// Reads join the ambient transaction when there is one and never commit it; on
				// failure, though, the rollback below applies to that shared transaction too,
				// undoing the caller's earlier work in it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.SequenceProvider.GetById(transactionManager, _id);
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();				
				// HandleException decides the outcome: when it returns true the original exception
				// is rethrown with its stack trace; when it returns false the exception is
				// swallowed and the method falls through to return null.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
			
			// Null when no row matches, and also when the exception policy swallows a failure.
			return entity;
		}
		#endregion
		
		#region GetById
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"> Primary key. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="totalCount"><c>out parameter</c> to get total records for query</param>
		/// <returns>An instance of <see cref="Entities.Sequence"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.Sequence GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("GetById");
			
			#endregion
			
			// Preset to -1 so that a caller can tell a failed query whose exception the policy
			// swallowed (-1) from a real empty result (0).
			totalCount = -1;
			Entities.Sequence entity = null;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The paging arguments reach the provider unchanged; the single matching entity is
				// what comes back, and totalCount is filled by the provider.
				entity = dataProvider.SequenceProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
			
			return entity;
		}
		#endregion
		
		#endregion
		
		#region Get 
		
		#region GetAll

		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>
		public override Entities.TList<Entities.Sequence> GetAll()
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("GetAll");
			
			#endregion
			
			Entities.TList<Entities.Sequence> _Sequence = null;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Returns the whole table in one list; use the paged overloads for large tables.
				_Sequence = dataProvider.SequenceProvider.GetAll(transactionManager);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}

			return _Sequence;
		}
		
		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="totalCount"><c>out parameter</c> to get total records for query</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>
		public virtual Entities.TList<Entities.Sequence> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("GetAll");
			
			#endregion
			
			// -1 stays in totalCount when the provider throws and the policy swallows the
			// exception.
			totalCount = -1;
			Entities.TList<Entities.Sequence> _Sequence = null;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// A pageLength of 0 returns all rows from start, as the parameter description
				// states.
				_Sequence = dataProvider.SequenceProvider.GetAll(transactionManager, start, pageLength, out totalCount);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}

			return _Sequence;
		}
		#endregion 
		
		#region GetPaged

		/// <summary>
		///	Gets page of rows from the DataSource.
		/// </summary>
		/// <param name="totalCount">total number of rows in query.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>
		public virtual Entities.TList<Entities.Sequence> GetPaged(out int totalCount)
		{
			// A start of 0 with a page length of Int32.MaxValue returns every row in one page;
			// totalCount then equals the number of rows returned.
			return GetPaged(null, null, 0, Int32.MaxValue, out totalCount);
		}
		
		/// <summary>
		///	Gets page of rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="totalCount">total number of rows in query.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>
		public virtual Entities.TList<Entities.Sequence> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///	Gets page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement in a SQL query), minus the word 'WHERE'.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Similar to an ORDER BY statement in a SQL query), minus the words 'ORDER BY'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="totalCount">total number of rows in query.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public override Entities.TList<Entities.Sequence> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("GetPaged");
			
			#endregion
			
			// -1 means the query never completed; a successful query with no matches sets 0.
			totalCount = -1;
			Entities.TList<Entities.Sequence> _Sequence = null;
			
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as given, without the words
				// WHERE and ORDER BY; null for either means no filter or no sort.
				_Sequence = dataProvider.SequenceProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}

			return _Sequence;
		}
		#endregion 
		
		#region GetTotalItems
		
		/// <summary>
		///	Gets the total number of items
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement in a SQL query), minus the word 'WHERE'.</param>
		/// <param name="totalCount">total number of rows in query.</param>
		/// <returns>Total number of items</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The full filtered row set is fetched only so that the provider fills totalCount; the
			// same value comes back through both the out parameter and the return value.
			Entities.TList<Entities.Sequence> _Sequence = GetPaged(whereClause, null, 0, Int32.MaxValue, out totalCount);
			// If the query fails and the policy swallows the exception, this is -1, not a count.
			return totalCount;
		}
		#endregion
	
		#region Find

		/// <summary>
		/// Find rows in the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement in a SQL query), minus the word 'WHERE'.</param>
		/// <returns>A <see cref="TList&lt;Sequence&gt;"/> instance that represents the specified query.</returns>
		public virtual Entities.TList<Entities.Sequence> Find(string whereClause)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			Entities.TList<Entities.Sequence> _Sequence = null;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_Sequence = dataProvider.SequenceProvider.Find(transactionManager, whereClause);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
				
			}

			// Null when the exception policy swallows a failure, so callers cannot tell that apart
			// from a missing list.
			return _Sequence;
		}

		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Similar to a WHERE statement in a SQL query), minus the word 'WHERE'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="totalCount"><c>out parameter</c> to get total records for query</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public override Entities.TList<Entities.Sequence> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			
			// Same -1 convention: -1 is left only when the query fails and the exception is
			// swallowed.
			totalCount = -1;
			Entities.TList<Entities.Sequence> _Sequence = null;
			
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_Sequence = dataProvider.SequenceProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
				
			}

			return _Sequence;
		}		
		
		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public virtual Entities.TList<Entities.Sequence> Find(IFilterParameterCollection parameters)
		{
			// The cast picks the string overload; a bare null would be ambiguous between the
			// string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <param name="sortColumns">Sort Column Collection.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public virtual Entities.TList<Entities.Sequence> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must be non-null; its ToString() result is used directly as the ORDER BY
			// text.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Similar to an ORDER BY statement in a SQL query), minus the words 'ORDER BY'.</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public virtual Entities.TList<Entities.Sequence> Find(IFilterParameterCollection parameters, string orderBy)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			TransactionManager transactionManager = null;
			Entities.TList<Entities.Sequence> _Sequence = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// A null orderBy leaves the order to the provider.
				_Sequence = dataProvider.SequenceProvider.Find(transactionManager, parameters ,orderBy);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}

			return _Sequence;
		}
		
		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <param name="sortColumns">Sort Column Collection.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="count"><c>out parameter</c> to get total records for query</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public virtual Entities.TList<Entities.Sequence> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns is turned into ORDER BY text the same way, so it must not be null here
			// either.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);	
		}

		/// <summary>
		///	Find page of rows from the DataSource.
		/// </summary>
		/// <param name="parameters">Filter Parameter Collection.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Similar to an ORDER BY statement in a SQL query), minus the words 'ORDER BY'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 = All rows.</param>
		/// <param name="count"><c>out parameter</c> to get total records for query</param>
		/// <returns>
		/// <see cref="TList&lt;Sequence&gt;"/> class.
		/// </returns>		
		public virtual Entities.TList<Entities.Sequence> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			
			// Preset to -1 for the same reason as totalCount: -1 marks a swallowed failure,
			// distinct from zero matches.
			count = -1;
			
			TransactionManager transactionManager = null;
			Entities.TList<Entities.Sequence> _Sequence = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				_Sequence = dataProvider.SequenceProvider.Find(transactionManager, parameters ,orderBy, start, pageLength, out count);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}

			return _Sequence;
		}
			
		#endregion Find
		
		#endregion
		
		#region Insert
		
		#region Insert
		
		/// <summary>
		/// Inserts an <see cref="Entities.Sequence"/> object.
		/// </summary>
		/// <param name="entity">An <see cref="Entities.Sequence"/> object.</param>
		/// <returns>A boolean true if the <see cref="Entities.Sequence"/> object is inserted successfully, false otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Entities.Sequence entity)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Insert");
			
			#endregion
			
			
			#region Check entity validity
			// Validation runs outside the try block, so EntityNotValidException skips the rollback
			// and the exception policy and always reaches the caller; no transaction has been
			// touched yet.
			if (!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Insert", entity.Error);
			}
			#endregion
			bool _result = false;
			 
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;

			try
			{
				// Read HasTransaction before ValidateOrCreateTransaction; read after it, the flag
				// would also see a transaction this call had just opened, so that transaction
				// would never be committed here.
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				_result = dataProvider.SequenceProvider.Insert(transactionManager, entity);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction

				// The flag was captured before the transaction was joined or opened, so a commit
				// happens only when this call opened the transaction; a transaction the caller
				// already had is left open for the caller to commit or roll back.
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// When the policy swallows the exception, the method returns false, and the
				// rollback above has already discarded the insert.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			return _result;
		}
		
		/// <summary>
		/// Inserts a <see cref="TList&lt;Sequence&gt;"/> collection of <see cref="Entities.Sequence"/> objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;Sequence&gt;"/>.</param>
		/// <returns>The <see cref="TList&lt;Sequence&gt;"/> collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual Entities.TList<Entities.Sequence> Insert(Entities.TList<Entities.Sequence> entityCollection)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Insert");
			
			#endregion
			
			#region Check entity collection validity
			// The whole collection is validated before any row is written; one invalid entity
			// rejects the batch, and the message gathers the errors from every entity.
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion
			 
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Each entity is inserted in the same transaction, so when this call owns the
				// transaction, a failure on any row rolls back the rows already inserted.
				dataProvider.SequenceProvider.Insert(transactionManager, entityCollection);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			// The same collection instance is returned; it is not reloaded, so whatever the
			// provider set on the entities during the insert is what the caller sees.
			return entityCollection;
		}
		
		#endregion
		
		#endregion
		
		#region Update
		
		#region Update
		
		/// <summary>
		/// Updates an existing <see cref="Entities.Sequence"/> object.
		/// </summary>
		/// <param name="entity">An <see cref="Entities.Sequence"/> object to update.</param>
		/// <returns>A boolean true if the <see cref="Entities.Sequence"/> object is updated successfully, false otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Entities.Sequence entity)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Update");
			
			#endregion
			
			#region Check entity validity
			// An entity failing its own validation rules is rejected before the database is
			// touched.
			if (!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Update", entity.Error);
			}
			#endregion
			bool _result = false;
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The result reports whether the provider updated the row; false is also returned
				// when an exception was swallowed.
				_result = dataProvider.SequenceProvider.Update(transactionManager, entity);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			return _result;
		}
		
		/// <summary>
		/// Update an <see cref="TList&lt;Sequence&gt;"/> collection of existing <see cref="Entities.Sequence"/> objects.
		/// </summary>
		/// <param name="entityCollection">The list of <see cref="Entities.Sequence"/> collection to update.</param>
		/// <returns>The <see cref="TList&lt;Sequence&gt;"/> collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Entities.TList<Entities.Sequence> Update(Entities.TList<Entities.Sequence> entityCollection)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Update");
			
			#endregion
			
			#region Check entity collection validity
			// All entities are validated first, so a partly valid collection is never written.
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's per-item results are not collected; only an exception signals
				// failure for a collection update.
				dataProvider.SequenceProvider.Update(transactionManager, entityCollection);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}			
			return entityCollection;
		}
		
		#endregion
		
		#region Save

		/// <summary>
		/// Save an <see cref="Entities.Sequence"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.Sequence"/> object to update.</param>
		/// <returns>The <see cref="Entities.Sequence"/> object that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override Entities.Sequence Save(Entities.Sequence entity)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Save");
			
			#endregion
			
			#region Check entity validity
			// Save validates like Insert and Update; the provider picks the actual operation for
			// the entity.
			if (!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Save", entity.Error);
			}
			#endregion

			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider's return value is discarded; the entity passed in is returned, in
				// whatever state the provider left it.
				dataProvider.SequenceProvider.Save(transactionManager, entity);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
			
			// This is returned even when the save failed and the policy swallowed the exception,
			// so a returned entity does not prove success.
			return entity;
		}
		
		/// <summary>
		/// Save an <see cref="TList&lt;Sequence&gt;"/> collection of <see cref="Entities.Sequence"/> objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="Entities.Sequence"/> collection to save.</param>
		/// <returns>The <see cref="TList&lt;Sequence&gt;"/> collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Entities.TList<Entities.Sequence> Save(Entities.TList<Entities.Sequence> entityCollection)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Save");
			
			#endregion
			
			#region Check entity collection validity
			// One invalid member rejects the whole collection before anything is saved.
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion

			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.SequenceProvider.Save(transactionManager, entityCollection);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}			
			// Returned whether or not the save succeeded, when the exception was swallowed.
			return entityCollection;
		}
		
		#endregion
		
		#endregion
		
		#region Delete
		
		#region Delete
		
		/// <summary>
		/// Deletes an existing <see cref="Entities.Sequence"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.Sequence"/> object to delete.</param>
		/// <returns>A boolean true if the <see cref="Entities.Sequence"/> object is deleted successfully, false otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Entities.Sequence entity)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			#region Check entity validity
			// Even a delete requires the entity to pass validation; to delete by key alone, use
			// Delete(SequenceKey) or Delete(int), which skip this check.
			if (!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Delete", entity.Error);
			}
			#endregion
			bool _result = false;
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The result reports whether the row was deleted; false when the row was not
				// deleted or an exception was swallowed.
				_result = dataProvider.SequenceProvider.Delete(transactionManager, entity);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			return _result;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="TList&lt;Sequence&gt;"/> collection of existing <see cref="Entities.Sequence"/> objects. 
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;Sequence&gt;"/> collection of <see cref="Entities.Sequence"/> objects to delete.</param>
		/// <returns>The <see cref="TList&lt;Sequence&gt;"/> collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual Entities.TList<Entities.Sequence> Delete(Entities.TList<Entities.Sequence> entityCollection)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			#region Check entity collection validity
			// The whole collection must be valid before any row is deleted.
			if (!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#endregion
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Rows are deleted within a single transaction, so when this call owns it, a
				// failure partway undoes the earlier deletes.
				dataProvider.SequenceProvider.Delete(transactionManager, entityCollection);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}			
			// The same instance is returned regardless of how many rows the provider actually
			// removed.
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes an existing <see cref="Entities.Sequence"/> object.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(Entities.SequenceKey key)
		{
			// key must be non-null; only its Id is used, and the delete skips entity validation.
			return Delete(key.Id);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _id)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			bool _result = false;
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				// This call uses the parameterless ValidateOrCreateTransaction, not the
				// noTranByDefault overload used elsewhere in the class; commit and rollback still
				// follow the same rules.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// False when no row with this id was deleted, or when the exception policy
				// swallowed a failure.
				_result = dataProvider.SequenceProvider.Delete(transactionManager, _id);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			return _result;
			
		}			
				
		#endregion
		
		#endregion
		
		#region Extended Methods (DeepLoad & DeepSave)
		
		#region Extended DeepLoadById
		#region DeepLoadById 

        /// <summary>
        /// 	Deep Loads the Entities.Sequence object with criteria based of the child 
        ///		Property collection only, Native references not considered.
        /// </summary>
        /// <remarks>
        /// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
        /// </remarks>
        /// <param name="_id">. Primary Key.</param>
        /// <param name="deep">If true, any native object loaded during the load will have their Property loaded</param>
        /// <param name="deepLoadType">Type of deep load.</param>
        /// <param name="childTypes">DBTable type Property that will be deep loaded.</param>
		/// <returns>Entities.Sequence Detail.</returns>
		/// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Entities.Sequence DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("DeepLoadById");
			
			#endregion
			
			bool spStartedTx_ = ConnectionScope.Current.HasTransaction;
			// GetById runs its own authorization check and transaction handling, so a deep load by
			// id requires both the "DeepLoadById" and the "GetById" rules to pass, and later
			// "DeepLoad" as well.
			Entities.Sequence entity = GetById( _id);
			
			// A missing row yields null without an exception, and the deep load is skipped for it.
			if( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
			
		}
		#endregion 

		#endregion
		
		#region DeepLoad methods
		#region DeepLoad methods bool
		#region DeepLoad by entity
		#region DeepLoad by entity 
		
		/// <summary>
		/// 	Deep Loads the <see cref="Entities.Sequence"/> object with criteria based of the child 
		///		Property collection only, Native references not considered.
		/// </summary>
		/// <remarks>
		/// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
		/// </remarks>
		/// <param name="entity">Sequence instance.</param>		
		/// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.Sequence entity)
		{
			// Defaults: not deep, include children, and an empty child type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Loads the <see cref="Entities.Sequence"/> object with criteria based of the child 
		///		Property collection only, Native references not considered.
		/// </summary>
		/// <remarks>
		/// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
		///	This overload does NOT load any native references.
		/// </remarks>
		/// <param name="entity">Sequence instance.</param>
		/// <param name="deep">If true, any native object loaded during the load will have their Property loaded</param>
		/// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.Sequence entity, bool deep)
		{
			// Same as the overload above, but with the caller's choice of deep.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		#endregion

		#region DeepLoad with DeepLoadType

        /// <summary>
        /// 	Deep Loads the <see cref="Entities.Sequence"/> object with criteria based of the child 
        ///		Property collection only, Native references not considered.
        /// </summary>
        /// <remarks>
        /// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
        /// </remarks>
        /// <param name="deep">
        /// Optional boolean deep.
        /// If true, any native object loaded during the load will have their Property loaded.
        /// 
        /// For example:
        /// <code>
        ///		OrderService.DeepLoad(order, true);
        ///			
        ///		Order ord = order.EmployeeIDSource
        ///		int total = ord.OrderDetailCollection.Count
        /// </code>
        /// If a deep load had not occured, then the above code would have caused a null exception because OrderDetailCollection was not loaded.
        /// </param>
        /// <param name="entity">Instance of <see cref="Entities.Sequence"/> to load the properties for.</param>
        /// <param name="deepLoadType">Type that defines the how the load from managed.</param>
        /// <param name="childTypes">
        /// Optional <see cref="DBTableChildTypes"/> for each Property to be loaded.
        ///	If not specified, the method defaults to <see cref="DeepLoad(Entities.Sequence)"/>.
        /// </param>
        /// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual  void DeepLoad(Entities.Sequence entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion
			
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				// Deep loads never commit; they only join or open a transaction, and roll it back
				// on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// The entity is filled in place; nothing is returned, so a swallowed failure
				// leaves it partly or entirely unloaded without notice.
				dataProvider.SequenceProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
			
		}
		
		#endregion
		#endregion
		
        #region List<Sequence>
		#region DeepLoad by List<Sequence>
		#region DeepLoad by TList 
		
		/// <summary>
		/// 	Deep Loads the <see cref="TList&lt;Sequence&gt;" /> object with criteria based of the child 
		///		Property collection only, Native references not considered.
		/// </summary>
		/// <remarks>
		/// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
		/// </remarks>
		/// <param name="entityCollection">TList&lt;Sequence&gt; instance.</param>		
		/// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.TList<Entities.Sequence> entityCollection)
		{
			// Defaults to a shallow load of children for every entity in the list.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
        /// <summary>
		/// 	Deep Loads the <see cref="TList&lt;Sequence&gt;" /> object with criteria based of the child 
		///		Property collection only, Native references not considered.
        /// </summary>
		/// <remarks>
		/// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
		///	This overload does NOT load any native references.
		/// </remarks>
        /// <param name="deep">If true, any native object loaded during the load will have their Property loaded</param>
        /// <param name="entityCollection">TList&lt;Sequence&gt; instance.</param>
		/// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Entities.TList<Entities.Sequence> entityCollection, bool deep)
		{
			// Forwards with the caller's choice of deep and the default load type.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		#endregion

		#region DeepLoad with DeepLoadType

        /// <summary>
		/// 	Deep Loads the <see cref="TList&lt;Sequence&gt;" /> object with criteria based of the child 
		///		Property collection only, Native references not considered.
        /// </summary>
		/// <remarks>
		/// Use this method to minimize code when Deep Loading Property collection within your custom business rules. 
		/// </remarks>
        /// <param name="deep">
        /// Optional boolean deep.
        /// If true, any native object loaded during the load will have their Property loaded.
        /// 
        /// For example:
        /// <code>
        ///		OrderService.DeepLoad(order, true);
        ///			
        ///		Order ord = order.EmployeeIDSource
        ///		int total = ord.OrderDetailCollection.Count
        /// </code>
        /// If a deep load had not occured, then the above code would have caused a null exception because OrderDetailCollection was not loaded.
        /// </param>
        /// <param name="entityCollection">Instance of <see cref="TList&lt;Sequence&gt;" /> to load the properties for.</param>
        /// <param name="deepLoadType">Type that defines the how the load from managed.</param>
        /// <param name="childTypes">
        /// Optional <see cref="DBTableChildTypes"/> for each Property to be loaded.
        ///	If not specified, the method defaults to <see cref="DeepLoad(Entities.TList{Entities.Sequence})"/>
        /// </param>
        /// <exception cref="System.ApplicationException">Call the non-type safe deep load prodecure.</exception> 
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(Entities.TList<Entities.Sequence> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion
			
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Every entity in the collection is loaded in place within the same transaction.
				dataProvider.SequenceProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// If the policy swallows the exception, the collection may be left partly loaded.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
		}

		#endregion
		#endregion
		
		#endregion
		#endregion
		#endregion

		#region DeepSave methods

		#region DeepSave By Sequence
        /// <summary> 
		/// Deep Save the entire object graph of the Entities.Sequence object with criteria based of a child 
        /// ChildProperty collection only, Native references not considered.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.Sequence"/> instance to save.</param>
		/// <exception cref="System.ApplicationException">The Sequence was not valid.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.Sequence entity)
		{
			// The default deep save includes children, with no child types given.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary> 
		/// Deep Saves related Property collection only, native references not considered.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.Sequence"/> instance.</param>
		/// <param name="deepSaveType">Type of deep save operation.</param>
		/// <param name="childTypes">Array of <see cref="DBTableChildTypes"/> to save deeply.</param>
		/// <returns></returns>
		/// <exception cref="System.ApplicationException">The Sequence was not valid.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.Sequence entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("DeepSave");
			
			#endregion
			
			#region Check entity validity
			if( !entity.IsValid )
			{
				// Unlike Insert, Update and Save, no error text is passed here, so the exception
				// carries only the entity and the operation name.
				throw new Entities.EntityNotValidException(entity, "DeepSave");
			}
			#endregion		
			bool _result = false;
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				// The parameterless ValidateOrCreateTransaction is used here as well; the
				// provider's DeepSave then runs the entity and its selected child collections
				// inside that one transaction, so a failure in any part rolls back all of them.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				_result = dataProvider.SequenceProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				// Committed only when this call opened the transaction; nested inside a caller's
				// transaction, the whole deep save stays pending until the caller commits.
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;
			}
			return _result;
			
		}
		#endregion
		#region DeepSave By List<Sequence>
        /// <summary> 
		/// Deep Save the entire object graph of the Entities.Sequence object with criteria based of a child 
        /// ChildProperty collection only, Native references not considered.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;Sequence&gt;"/> instance to save.</param>
		/// <exception cref="System.ApplicationException">The Sequence was not valid.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(Entities.TList<Entities.Sequence> entityCollection)
		{
			// Forwards with the default deep save type and no child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary> 
		/// Deep Saves related Property collection only, native references not considered.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;Sequence&gt;"/> instance.</param>
		/// <param name="deepSaveType">Type of deep save operation.</param>
		/// <param name="childTypes">Array of <see cref="DBTableChildTypes"/> to save deeply.</param>
		/// <returns></returns>
		/// <exception cref="System.ApplicationException">The Sequence was not valid.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Entities.TList<Entities.Sequence> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security Check
			
			SecurityContext.IsAuthorized("DeepSave");
			
			#endregion
			
			#region Check entity collection validity
			// Every entity must pass validation before any part of the graph is saved.
			if( !entityCollection.IsValid)
			{
				// As with the single-entity DeepSave, no error text is attached.
				throw new Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
			#endregion
			bool _result = false;
			
			bool spStartedTx_ = false;
			TransactionManager transactionManager = null;
			Data.Bases.NetTiersProvider dataProvider = null;
			
			try
			{
				spStartedTx_ = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				// The whole collection and its children are saved inside one transaction.
				_result = dataProvider.SequenceProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				#region HasPerformedAnyAction
				#endregion HasPerformedAnyAction
				
				if (!spStartedTx_ && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exception)
			{
				// roll back the transaction if anything went wrong
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				
				// When the exception is swallowed, the method returns false and the rollback has
				// discarded the partial save.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy)) throw;				
			}
			
			return _result;
		}
        
		#endregion
        #endregion
        
		#endregion
	} // end class
} // end namespace
