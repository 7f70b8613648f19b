#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;


using System.ComponentModel;
using MeltaRex.NetTiers;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// An component of type <see cref="MeltaRex.NetTiers.Services.DocumentPropertyTypeAutoIdServiceBase"/> 
	///that can be registered as a service.	
	///</summary>	
	[DataObject, CLSCompliant(true)]	
	public class DocumentPropertyTypeAutoIdServiceBase : ServiceBase<DocumentPropertyTypeAutoId, DocumentPropertyTypeAutoIdKey>
	{
		#region Private Members
		
		/// <summary>
		/// Every catch block passes its exception to this Enterprise Library policy, whose result
		/// decides whether the exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// false is passed to ValidateOrCreateTransaction throughout, so, as the setting's name
		/// suggests, calls default to running inside a transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Static, so one security context is shared by every instance of the service and every
		/// thread that uses it.
		/// </summary>
		private static SecurityContext<DocumentPropertyTypeAutoId> securityContext = new SecurityContext<DocumentPropertyTypeAutoId>();
		#endregion Private Members
			
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeAutoIdServiceBase"/> class.
		///</summary>
		public DocumentPropertyTypeAutoIdServiceBase()
		{		
		}
		#endregion Constructors

		#region Convenience Method

		/// <summary>
		/// Convenience method for creating a <see cref="DocumentPropertyTypeAutoId"/> instance
		///</summary>
		/// <param name="_propTypeId"></param>
		/// <param name="_nextAutoId"></param>
		/// <param name="_incrementAmount"></param>
		/// <param name="_prefix"></param>
		/// <param name="_postfix"></param>
		/// <param name="_isEformOnly"></param>
		public static DocumentPropertyTypeAutoId CreateDocumentPropertyTypeAutoId(Int16 _propTypeId, Int32 _nextAutoId, Int32 _incrementAmount, String _prefix, String _postfix, Boolean _isEformOnly)
		{
			// Only builds the object in memory; nothing is validated or saved until Insert or Save
			// is called.
			DocumentPropertyTypeAutoId newInstance = new DocumentPropertyTypeAutoId();			
			newInstance.PropTypeId = _propTypeId;			
			newInstance.NextAutoId = _nextAutoId;			
			newInstance.IncrementAmount = _incrementAmount;			
			newInstance.Prefix = _prefix;			
			newInstance.Postfix = _postfix;			
			newInstance.IsEformOnly = _isEformOnly;			
			return newInstance;
		}
		#endregion Convenience Method
		
		#region SecurityContext

		///<summary>
		/// Represents the runtime Security Context associated with the entity.
		///</summary>
		public static SecurityContext<DocumentPropertyTypeAutoId> SecurityContext
		{
			get
			{
				return securityContext;
			}
			
		}//End secutiryContext
		#endregion SecurityContext
		
		#region Get Methods

		///<summary>
		/// Gets a row from the datasource based on its primary key and returns a <see cref="DocumentPropertyTypeAutoId"/> instance
		///</summary>
		///<param name="key">The unique identifier of the row to retrieve.</param>
		///<returns>Returns the row corresponding to the specified primary key if found; otherwise, a null reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DocumentPropertyTypeAutoId Get(DocumentPropertyTypeAutoIdKey key)
		{
			return GetByPropTypeId( key.PropTypeId );
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentPropertyTypeAutoId index.
		/// </summary>
		/// <param name="_propTypeId"></param>
		/// <returns>Returns a <see cref="DocumentPropertyTypeAutoId"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual DocumentPropertyTypeAutoId GetByPropTypeId(System.Int16 _propTypeId)
		{
			// The authorization check runs before any database work; its result is not examined
			// here, so any enforcement depends on IsAuthorized throwing.
			SecurityContext.IsAuthorized("GetByPropTypeId");
			DocumentPropertyTypeAutoId entity = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				entity = dataProvider.DocumentPropertyTypeAutoIdProvider.GetByPropTypeId(tm, _propTypeId);
			}
			catch (Exception ex)
			{
				// Reads also open a transaction through the connection scope, so a failed read
				// rolls back work already pending in a shared scope.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// If the policy swallows the exception, entity stays null, and the caller sees the
				// same result as for a missing row.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}			
			return entity;
		}
		
		/// <summary>
		/// 	Gets paged rows from the DataSource based on the PK_DocumentPropertyTypeAutoId index.
		/// </summary>
		/// <param name="_propTypeId"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in a DataSource.</param>
		/// <returns>Returns a <see cref="DocumentPropertyTypeAutoId"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeAutoId GetByPropTypeId(System.Int16 _propTypeId, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetByPropTypeId");
			// totalCount starts at -1 so that, when the policy swallows an exception, the caller
			// gets -1 and can tell a failed read from an empty result of 0.
			totalCount = -1;
			DocumentPropertyTypeAutoId entity = null;

			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				entity = dataProvider.DocumentPropertyTypeAutoIdProvider.GetByPropTypeId(tm, _propTypeId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}			
			return entity;
		}
		
		
		///<summary>
		/// Returns all rows from the DocumentPropertyTypeAutoId table.
		///</summary>
		///<returns>Returns a typed collection of DocumentPropertyTypeAutoId objects.</returns>
		///<remarks>Use this method with caution as it will return all rows from the table.</remarks>
		public override TList<DocumentPropertyTypeAutoId> GetAll()
		{		
			SecurityContext.IsAuthorized("GetAll");
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.GetAll(tm);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		///<summary>
		/// Returns a page of rows from the DocumentPropertyTypeAutoId table.
		///</summary>
		///<returns>Returns a typed collection of DocumentPropertyTypeAutoId objects.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			// -1 marks a failed read whose exception was swallowed, as distinct from a real count
			// of zero.
			totalCount = -1;
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Returns a page of rows from the DocumentPropertyTypeAutoId table.
		/// </summary>
		/// <param name="totalCount">Out parameters. Number of total records matching the search.</param>
		/// <returns>Returns a typed collection of DocumentPropertyTypeAutoId objects.</returns>
		///<remarks>Retrieves a page, DO NOT use it whith large DataSet</remarks>
		public virtual TList<DocumentPropertyTypeAutoId> GetPaged(out int totalCount)
		{
			// Page length Int32.MaxValue with start 0 returns every row as a single page, with no
			// filter and no sort order.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		
		}
		///<summary>
		/// 	Returns a page of rows from the DocumentPropertyTypeAutoId table.
		///</summary>
		///<param name="start">Index of the first record to retrieve.</param>
		///<param name="pageLength">Number of records to return.</param>
		/// <param name="totalCount">Out parameters. Number of total records matching the search.</param>
		/// <returns>Returns a typed collection of DocumentPropertyTypeAutoId objects.</returns>
		///<remarks>Retrieves a page, DO NOT use it whith large DataSet</remarks>
		public virtual TList<DocumentPropertyTypeAutoId> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		
		}
		///<summary>
		/// 	Returns a page of rows from the DocumentPropertyTypeAutoId table.
		///</summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Index of the first record to retrieve.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="totalCount">Out parameters. Number of total records matching the search.</param>
		/// <returns>Returns a typed collection of DocumentPropertyTypeAutoId objects.</returns>
		public override TList<DocumentPropertyTypeAutoId> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// -1 stays in totalCount when an exception is swallowed; otherwise the provider
			// overwrites it.
			totalCount = -1;
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
				
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;	
			}
			return entityCollection;
		}
		
		#endregion "Get methods"

		#region Paging Count Methods
		
		/// <summary>
		/// Gets the Total Items count from the DataSource based on the Method and filtering parameters specified.
		/// </summary>
		/// <returns>Item count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The whole matching result set is loaded only to read its total count; with
			// Int32.MaxValue as page length, every matching row is fetched.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			// totalCount is both the out value and the return value, so the two always agree, and
			// both are -1 after a swallowed failure.
			return totalCount;
		}
		#endregion Paging Count Methods
		#region Find Methods

		///<summary>
		/// 	Finds rows from the DataSource using the supplied SQL WHERE clause.
		///</summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(string whereClause)
		{			
		
			SecurityContext.IsAuthorized("Find");
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.Find(tm, whereClause);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Finds rows from the DataSource using the supplied SQL WHERE clause,
		/// 	and returns the number of total rows found.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE condition for the rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in a DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public override TList<DocumentPropertyTypeAutoId> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		///<summary>
		/// 	Finds rows from the DataSource using a parameterized WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(IFilterParameterCollection parameters)
		{
			// The cast to string chooses the orderBy overload over the ISortColumnCollection one;
			// a plain null would be ambiguous between the two.
			return Find(parameters, (string)null);
		}
		///<summary>
		/// 	Finds rows from the DataSource using a parameterized WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null here, because ToString is called on it directly; pass a
			// null string to the string overload to get no ordering.
			return Find(parameters, sortColumns.ToString());
		}
		
		///<summary>
		/// 	Finds rows from the DataSource using a parameterized WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(IFilterParameterCollection parameters, string orderBy)
		{		
			
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.Find(tm, parameters, orderBy);
				
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		///<summary>
		/// 	Finds rows from the DataSource using a parameterized WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="sortColumns">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must be non-null, because its ToString result becomes the ORDER BY text.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		///<summary>
		/// 	Finds rows from the DataSource using a parameterized WHERE clause.
		///</summary>
		/// <param name="parameters">A <see cref="IFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in a DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DocumentPropertyTypeAutoId"/> instances.</returns>
		public virtual TList<DocumentPropertyTypeAutoId> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			SecurityContext.IsAuthorized("Find");
			// count starts at -1 so that a swallowed failure can be told apart from a real count
			// of zero.
			count = -1;
			TransactionManager tm = null;
			TList<DocumentPropertyTypeAutoId> entityCollection = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				entityCollection = dataProvider.DocumentPropertyTypeAutoIdProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
				
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		
		#endregion "Find methods"


		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="DocumentPropertyTypeAutoId"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DocumentPropertyTypeAutoId entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// straight to the caller without passing through the exception policy and without
			// touching the database.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider;

			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction so the method can tell
				// a transaction it opened itself from one the caller already holds; only a
				// self-opened transaction is committed here.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;				
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.Insert(tm, entity);

				// Commit only when this call opened the transaction; if the caller opened it, the
				// caller decides when to commit, so several service calls can share one unit of
				// work.
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				// Rollback happens whenever the transaction is still open, whether or not this
				// call opened it, so a failure here also discards the caller's pending work in the
				// same scope.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// The exception is rethrown only when the policy asks for it; otherwise the method
				// goes on and returns its default result, false here, so callers must check the
				// return value.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}
		
		/// <summary>
		/// 	Inserts an IList&lt;DocumentPropertyTypeAutoId&gt; collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyTypeAutoId> Insert(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is validated up front; a single invalid item rejects the batch
			// before any row is written.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DocumentPropertyTypeAutoId>(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.DocumentPropertyTypeAutoIdProvider.Insert(tm, entityCollection);
				
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The same collection instance is returned even when the insert failed and the
			// exception was swallowed, so the return value does not signal success.
			return entityCollection;
		}
		#endregion
	
		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing <see cref="DocumentPropertyTypeAutoId"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DocumentPropertyTypeAutoId entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity throws before the exception policy, so this error always reaches
			// the caller.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider;
		
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.Update(tm, entity);

				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}
		
		/// <summary>
		/// 	Updates an <see cref="IList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeAutoId> Update(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DocumentPropertyTypeAutoId>(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.DocumentPropertyTypeAutoIdProvider.Update(tm, entityCollection);
				
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The input collection is returned whatever the outcome, so a swallowed failure cannot
			// be seen from the return value.
			return entityCollection;
		}
		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// 	Saves an existing <see cref="DocumentPropertyTypeAutoId"/> instance.  It will perform either an 
		///		insert or update dependending on the primary key values.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DocumentPropertyTypeAutoId Save(DocumentPropertyTypeAutoId entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Invalid entities throw here without going through the exception policy.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);
			bool hasTransaction = false;
			TransactionManager tm = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				 // The provider decides whether to insert or update from the entity state; any
				 // result it returns is ignored.
				 dataProvider.DocumentPropertyTypeAutoIdProvider.Save(tm, entity);

				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			// The same instance is returned, so a swallowed save failure cannot be told apart from
			// success.
			return entity;
		}
		
		/// <summary>
		/// 	Saves an <see cref="IList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.   It will perform either an 
		///		insert or update dependending on the primary key values.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeAutoId> Save(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DocumentPropertyTypeAutoId>(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.DocumentPropertyTypeAutoIdProvider.Save(tm, entityCollection);

				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a <see cref="DocumentPropertyTypeAutoId"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DocumentPropertyTypeAutoId entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Even a delete requires a valid entity, so an entity with invalid field values cannot
			// be deleted through this overload; use the key overloads instead.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.Delete(tm, entity);

				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}
		
		/// <summary>
		/// 	Deletes an <see cref="IList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyTypeAutoId> Delete(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DocumentPropertyTypeAutoId>(entityCollection));
			}
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.DocumentPropertyTypeAutoIdProvider.Delete(tm, entityCollection);
				
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">A <see cref="DocumentPropertyTypeAutoIdKey"/> instance that contains the PK values.</param>
		/// <returns>Returns a System.Boolean instance.</returns>
		public bool Delete(DocumentPropertyTypeAutoIdKey key)
		{
			// Forwards to the Int16 overload, so this path checks the "Delete" permission once and
			// skips entity validation.
			return Delete(key.PropTypeId);
		}
		
		/// <summary>
		/// 	Deletes rows from the datasource based on the PK_DocumentPropertyTypeAutoId index.
		/// 	If a transaction has begun, it is registered for work to be done on Commit.
		/// </summary>
		/// <param name="_propTypeId"></param>
		/// <returns>Returns a Boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int16 _propTypeId)
		{
			SecurityContext.IsAuthorized("Delete");
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// The single-key delete uses the parameterless ValidateOrCreateTransaction
				// overload, unlike the entity and collection deletes, which pass noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;				
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.Delete(tm, _propTypeId);

				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}
		#endregion

		#region DeepLoad

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DocumentPropertyTypeAutoId index.
		///		Fill the child data collections specified by type.	
		/// </summary>
		/// <param name="_propTypeId"></param>
		/// <param name="deep">A boolean value specifying whether we should deep load property collections. If true, all collection properties are loaded up to the specified number of levels. Otherwise, the parent object does not contain any children.</param>
		/// <param name="deepLoadType">A <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> instance that hows whether we are excluding or including certain types specified in the childTypes parameter.</param>
		/// <param name="childTypes">An array containing Type objects that describe which collections need to be included (or excluded) in the load.</param>
		/// <returns>Returns a <see cref="DocumentPropertyTypeAutoId"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual DocumentPropertyTypeAutoId DeepLoadByPropTypeId(System.Int16 _propTypeId, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPropTypeId");
			// hasTransaction is read but never used; GetByPropTypeId and DeepLoad each manage
			// their own transaction handling.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The load and the deep load run as two separate service calls, each with its own
			// authorization check and its own error handling.
			DocumentPropertyTypeAutoId entity = GetByPropTypeId(_propTypeId);
			// A missing row gives back null, and no deep load is attempted for it.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}

		#region DeepLoad Methods by Generics

		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeAutoId"/> object.
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeAutoId entity)
		{
			// deep = false with an empty include list loads only the entity's direct relations,
			// not deeper levels.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeAutoId"/> object.
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		/// <param name="deep">A boolean value specifying whether we should deep load property collections.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeAutoId entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeAutoId"/> object.
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		/// <param name="deep">A boolean value specifying whether we should deep load property collections.</param>
		/// <param name="deepLoadType">A <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> instance that hows whether we are excluding or including certain types specified in the childTypes parameter.</param>
		/// <param name="childTypes">An array containing Type objects that describe which collections need to be included (or excluded) in the load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(DocumentPropertyTypeAutoId entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				// Deep loading never commits; a transaction opened here is left for the connection
				// scope to finish.
				dataProvider.DocumentPropertyTypeAutoIdProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DocumentPropertyTypeAutoId"/> object.
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>		
		/// 	Deep Loads an <see cref="TList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.
		///		
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		///	</summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		/// <param name="deep">A boolean value specifying whether we should deep load property collections.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeAutoId> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>		
		/// 	Deep Loads an <see cref="TList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.
		///		
		///		Fill the child data collections based on the DeepLoadType passed.
		///		Recursively loads all the contained type properties that are of
		///		type EntityBase up to the specified depth.
		///		The property is set only if the parent object exists in the data store.
		///	</summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyTypeAutoId"/> instance.</param>
		/// <param name="deep">A boolean value specifying whether we should deep load property collections.</param>
		/// <param name="deepLoadType">A <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> instance that hows whether we are excluding or including certain types specified in the childTypes parameter.</param>
		/// <param name="childTypes">An array containing Type objects that describe which collections need to be included (or excluded) in the load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DocumentPropertyTypeAutoId> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.DocumentPropertyTypeAutoIdProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		#endregion
		
		#endregion DeepLoad

		#region DeepSave Methods

		/// <summary>
		///	Deep Save the entire object graph of the <see cref="DocumentPropertyTypeAutoId"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeAutoId entity)
		{
			// IncludeChildren with no types given leaves the choice of related objects to the
			// provider's handling of an empty include list.
			return this.DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Saves the <see cref="DocumentPropertyTypeAutoId"/> object.
		///		This will recursively save all children and parent hierarchy depending on the
		///		DeepSaveType parameters. 
		/// </summary>
		/// <param name="entity"><see cref="DocumentPropertyTypeAutoId"/> instance</param>		
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance that determines wheter to Include and exclude the
		/// list of types.</param>
		/// <param name="childTypes">An array containing Type objects that describe which collections need to be included (or excluded) in the save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DocumentPropertyTypeAutoId entity, DeepSaveType deepSaveType,  params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid) 
			{
				// Unlike the other write methods, no error text is passed to the exception here.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike most methods here, this calls ValidateOrCreateTransaction with no
				// argument, so whether a transaction is opened depends on that overload's default
				// rather than on noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}
		
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="DocumentPropertyTypeAutoId"/> instance.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeAutoId> entityCollection)
		{
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Saves an <see cref="TList&lt;DocumentPropertyTypeAutoId&gt;"/> collection.
		///		This will recursively save all children and parent hierarchy depending on the 
		///		DeepSaveType parameters. 
		/// </summary>
		/// <param name="entityCollection"><see cref="DocumentPropertyTypeAutoId"/> collection</param>		
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance that determines wheter to Include and exclude the
		/// list of types.</param>
		/// <param name="childTypes">An array containing Type objects that describe which collections need to be included (or excluded) in the save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyTypeAutoId> entityCollection, DeepSaveType deepSaveType,  params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid) 
			{
				// Unlike Insert, Update and Save, no per-item error list is attached here.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool success = false;
			bool hasTransaction = false;
			TransactionManager tm = null;
			NetTiersProvider dataProvider = null;
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Uses the parameterless ValidateOrCreateTransaction overload, so the transaction
				// setting comes from its default and not from noTranByDefault.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				dataProvider = ConnectionScope.Current.DataProvider;
				success = dataProvider.DocumentPropertyTypeAutoIdProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				if (!hasTransaction &&  tm != null && tm.IsOpen) tm.Commit();
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
			return success;
		}	
		#endregion DeepSave Methods
	}// End Class
} // End Namespace
