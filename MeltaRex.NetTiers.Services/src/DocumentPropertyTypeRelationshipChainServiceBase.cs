using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Security.Permissions;
using Microsoft.Practices;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

#region Other Namespaces
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The base class for <see cref="DocumentPropertyTypeRelationshipChainService"/>.
	/// </summary>
	[DataObject, CLSCompliant(true)]	
	public class DocumentPropertyTypeRelationshipChainServiceBase: ServiceBase<DocumentPropertyTypeRelationshipChain, DocumentPropertyTypeRelationshipChainKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChainServiceBase"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChainServiceBase()
		{
		}

		#endregion Constructors
		
#region CreateDocumentPropertyTypeRelationshipChain
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyTypeRelationshipChain"/> instance.
		/// </summary>
		/// <returns>A new <see cref="DocumentPropertyTypeRelationshipChain"/> instance.</returns>
		public static DocumentPropertyTypeRelationshipChain CreateDocumentPropertyTypeRelationshipChain(System.String _name)
		{
			DocumentPropertyTypeRelationshipChain newDocumentPropertyTypeRelationshipChain = new DocumentPropertyTypeRelationshipChain();
			// Only Name is set. Id and the other fields keep their defaults until the record is
			// inserted and loaded.
			newDocumentPropertyTypeRelationshipChain.Name = _name;
		
			return newDocumentPropertyTypeRelationshipChain;
		}

		#endregion CreateDocumentPropertyTypeRelationshipChain

		#region SecurityContext
		///<summary>
		///	Gets the Security Context
		///</summary>
		public static SecurityContext<DocumentPropertyTypeRelationshipChain> SecurityContext
		{
			get {return securityContext;}
		}

		/// <summary>
		/// Static and shared by every instance and thread of this service, so authorization rules
		/// set on it apply across the whole application domain.
		/// </summary>
		private static SecurityContext<DocumentPropertyTypeRelationshipChain> securityContext = new SecurityContext<DocumentPropertyTypeRelationshipChain>();

		#endregion Security Context

		#region Exception Policy
		/// <summary>
		/// This policy name must match an Exception Handling Application Block policy in the
		/// configuration. Every catch block in this class passes it to DomainUtil.HandleException.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion Exception Policy 
		
		#region transaction options		
		/// <summary>
		/// false is passed to ValidateOrCreateTransaction by every method except Delete(int) and
		/// DeepSave, which use that method's default.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion

		#region Get By Index Functions

		#region GetById

		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store.
		/// </summary>
		/// <param name="key"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]	
		public override DocumentPropertyTypeRelationshipChain Get(DocumentPropertyTypeRelationshipChainKey key)
		{
			// The key is not null-checked, so a null key throws NullReferenceException before
			// authorization runs.
			return GetById(key.Id);
		}
		
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeRelationshipChain GetById(System.Int32 _id)
		{
		SecurityContext.IsAuthorized("GetById");

			DocumentPropertyTypeRelationshipChain _documentPropertyTypeRelationshipChain = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				// Reads pass noTranByDefault (false), but no read method ever commits. If a
				// transaction is opened here, it is left open for the caller's scope to finish;
				// only the catch block rolls it back.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChain = _provider.DocumentPropertyTypeRelationshipChainProvider.GetById(tm, _id);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				// If the policy swallows the exception, the method returns null, the same value it
				// returns when no row has that id.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChain;
		}
		
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store.
		/// </summary>
		/// <param name="_id"></param><param name='start'>Row number at which to start reading</param>
		/// <param name='pageLength'>Number of rows to return</param>
		/// <param name='totalCount'>out - total number of rows that query returns without paging</param>
		/// <returns>An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeRelationshipChain GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
		SecurityContext.IsAuthorized("GetById");

			// totalCount stays -1 only if the provider throws before setting it and the policy
			// then swallows the exception. So -1 means the count is unknown, not that zero rows
			// matched.
			totalCount = -1;
			DocumentPropertyTypeRelationshipChain _documentPropertyTypeRelationshipChain = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChain = _provider.DocumentPropertyTypeRelationshipChainProvider.GetById(tm, _id, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChain;
		}
		#endregion GetById
		
		#endregion

		#region Get Functions

		#region GetAll

		/// <summary>
		/// Gets all rows from the data store.
		/// </summary>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeRelationshipChain> GetAll()
		{
		SecurityContext.IsAuthorized("GetAll");

			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.GetAll(tm);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
			
		/// <summary>
		/// Gets all rows from the data store.
		/// </summary>
		/// <param name='start'>Row number at which to start reading</param>
		/// <param name='pageLength'>Number of rows to return</param>
		/// <param name='totalCount'>out - total number of rows that query returns without paging</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> GetAll(int start, int pageLength, out int totalCount)
		{
		SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
		
		#endregion GetAll

		#region GetPaged
		
		/// <summary>
		///	Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.
		/// </summary>
		/// <param name='totalCount'>out - total number of rows that query returns without paging</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> GetPaged(out int totalCount)
		{
			// Starting at row 0 with a page length of Int32.MaxValue returns every row. With both
			// clauses null, the query has no filter and no ordering.
			return GetPaged(null, null, 0, System.Int32.MaxValue, out totalCount);
		}

		/// <summary>
		///	Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.
		/// </summary>
		/// <param name='start'>Row number at which to start reading</param>
		/// <param name='pageLength'>Number of rows to return</param>
		/// <param name='totalCount'>out - total number of rows that query returns without paging</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///	Gets a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.
		/// </summary>
		/// <param name="whereClause">A <see cref="String"/> instance that represents the WHERE clause of the underlying SQL statement.</param>
		/// <param name="orderBy">A <see cref="String"/> instance that represents the ORDER BY clause of the underlying SQL statement.</param>
		/// <param name='start'>Row number at which to start reading</param>
		/// <param name='pageLength'>Number of rows to return</param>
		/// <param name='totalCount'>out - total number of rows that query returns without paging</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeRelationshipChain> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		SecurityContext.IsAuthorized("GetPaged");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				// whereClause and orderBy are handed to the provider as SQL text. An empty or null
				// whereClause matches all rows.
				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
		
		/// <summary>
		/// Gets the total number of <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instances base on query parameters
		/// </summary>
		/// <param name='whereClause'>A <see cref="String"/> instance that represents the WHERE clause of the underlying SQL statement.</param>
		/// <param name='totalCount'>A <see cref="System.Int32"/> instance that represents total count of records that would be returned using this query</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This loads every matching row just to get the count. The rows are thrown away, so
			// the cost grows with the size of the result.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}
			
		#endregion GetPaged

		#region GetByFilter
		
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store using custom filter.
		/// </summary>
		/// <param name="whereClause">A <see cref="String"/> instance that represents the WHERE clause of the underlying SQL statement.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(string whereClause)
		{
		SecurityContext.IsAuthorized("Find");

			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.Find(tm, whereClause);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
		
		/// <summary>
		///	Gets a page of <see cref="DocumentPropertyTypeRelationshipChain"/> instances from the persistence store using custom filter.
		/// </summary>
		/// <param name='whereClause'>A <see cref="String"/> instance that represents the WHERE clause of the underlying SQL statement.</param>
		/// <param name='totalCount'>A <see cref="System.Int32"/> instance that represents total number of rows.</param>
		/// <param name='start'>Row number at which to start reading</param>
		/// <param name='pageLength'>Number of rows to return</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public override TList<DocumentPropertyTypeRelationshipChain> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
					TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store using custom filter.
		/// </summary>
		/// <param name="parameters">Filter parameters enabling field-operator-value filters which is preferred rather then using just sql statement in the 'whereClause' string. Using all string parameters and relying on AddWithValue will result in a query that always does conversion inside the db and runs EVERYTHING unindexed.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(IFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, because a plain null would be
			// ambiguous between the string and ISortColumnCollection overloads.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store using custom filter.
		/// </summary>
		/// <param name="parameters">Filter parameters.</param>
		/// <param name="sortColumns">Columns to sort by.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null, because ToString is called on it directly. Pass the
			// string overload with null for unsorted results.
			return Find(parameters, sortColumns.ToString());
		}
		
		/// <summary>
		///	Gets a <see cref="DocumentPropertyTypeRelationshipChain"/> instance from the persistence store using custom filter.
		/// </summary>
		/// <param name="parameters">Filter parameters.</param>
		/// <param name="orderBy">A <see cref="String"/> instance that represents the ORDER BY clause of the underlying SQL statement.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(IFilterParameterCollection parameters, string orderBy)
		{
		SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.Find(tm, parameters, orderBy);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}
		
		/// <summary>
		///	Gets a page of <see cref="DocumentPropertyTypeRelationshipChain"/> instances from the persistence store using custom filter.
		/// </summary>
		/// <param name='parameters'>Filter parameters.</param>
		/// <param name='sortColumns'>Columns to sort by.</param>
		/// <param name='count'>A <see cref="System.Int32"/> instance that represents total number of rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// As above, sortColumns must not be null. The count is passed through unchanged from
			// the orderBy overload.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a page of <see cref="DocumentPropertyTypeRelationshipChain"/> instances from the persistence store using custom filter.
		/// </summary>
		/// <param name='parameters'>Filter parameters.</param>
		/// <param name='orderBy'>A <see cref="String"/> instance that represents the ORDER BY clause of the underlying SQL statement.</param>
		/// <param name='count'>A <see cref="System.Int32"/> instance that represents total number of rows.</param>
		/// <returns>A <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance.</returns>
		public virtual TList<DocumentPropertyTypeRelationshipChain> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		SecurityContext.IsAuthorized("Find");

			count = -1;
			TransactionManager tm = null;
			TList<DocumentPropertyTypeRelationshipChain> _documentPropertyTypeRelationshipChainCollection = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				_documentPropertyTypeRelationshipChainCollection = _provider.DocumentPropertyTypeRelationshipChainProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return _documentPropertyTypeRelationshipChainCollection;
		}

		#endregion
		
		#endregion

		#region Insert Methods

		/// <summary>
		///	Inserts a <see cref="DocumentPropertyTypeRelationshipChain"/> instance into the persistence store.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override Boolean Insert(DocumentPropertyTypeRelationshipChain entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation happens before any transaction opens, so an invalid entity throws
			// EntityNotValidException. That exception bypasses the exception policy and never
			// touches the database.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Insert", entity.Error);

			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;

			try
			{
				// HasTransaction must be read before ValidateOrCreateTransaction. Read afterwards,
				// it would report the transaction this call just created, the commit below would
				// be skipped, and the insert would stay uncommitted.
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.Insert(tm, entity);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				// Rollback also runs when the transaction belongs to an outer caller, so a failure
				// here undoes every earlier write in that shared transaction, not just this
				// insert.
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				// HandleException applies "ServiceLayerExceptionPolicy". When it returns true the
				// original exception is rethrown with its stack intact. When it returns false the
				// error is swallowed and result stays false, so callers cannot tell a failed
				// insert from a declined one.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		///	Inserts a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> instances into the persistence store.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DocumentPropertyTypeRelationshipChain> Insert(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			//Validate the entity before inserting
			SecurityContext.IsAuthorized("Insert");
			// A single invalid item rejects the whole collection. The message gathers the errors
			// from every item, and none of the items are written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransacted = false;
			TransactionManager tm = null;
			NetTiersProvider _provider = null;
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_provider = ConnectionScope.Current.DataProvider;
				_provider.DocumentPropertyTypeRelationshipChainProvider.Insert(tm, entityCollection);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// The same collection instance is returned whether the insert succeeds or the policy
			// swallows a failure. The return value does not show success.
			return entityCollection;
		}
		
		#endregion

		#region Update Methods
			
		/// <summary>
		///	Updates an existing <see cref="DocumentPropertyTypeRelationshipChain"/> instance into the persistence store.
		/// </summary>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override Boolean Update(DocumentPropertyTypeRelationshipChain entity)
		{
			SecurityContext.IsAuthorized("Update");

			// IsAuthorized's result is ignored, so whether unauthorized calls are stopped depends
			// on that method throwing.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Update", entity.Error);

			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;

			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				// result is the provider's success flag. It stays false if the policy swallows an
				// exception.
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.Update(tm, entity);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		///	Updates a collection of <see cref="DocumentPropertyTypeRelationshipChain"/> instances in the persistence store.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeRelationshipChain> Update(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			//Validate the entity before updating
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransacted = false;
			TransactionManager tm = null;
			NetTiersProvider _provider = null;
			
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_provider = ConnectionScope.Current.DataProvider;
				_provider.DocumentPropertyTypeRelationshipChainProvider.Update(tm, entityCollection);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// As with the insert, the same collection comes back even when the update failed and
			// the exception was swallowed.
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods

		/// <summary>
		/// Save an instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class to the persistence store.
		/// </summary>
		/// <param name="entity"></param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override DocumentPropertyTypeRelationshipChain Save(DocumentPropertyTypeRelationshipChain entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Save validates exactly as Insert and Update do. Whether the provider inserts or
			// updates is left to its own Save.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Save", entity.Error);//Validate the entity before saving

						bool isTransacted = false;
			TransactionManager tm = null;

			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				_provider.DocumentPropertyTypeRelationshipChainProvider.Save(tm, entity);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// The entity passed in is returned, not a reloaded copy. Any keys or state the
			// provider sets are visible only if it changes this same instance.
			return entity;
		}

		/// <summary>
		///	Save an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> class to the persistence store.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DocumentPropertyTypeRelationshipChain> Save(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			//Validate the entity before saving
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransacted = false;
			TransactionManager tm = null;
			
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				_provider.DocumentPropertyTypeRelationshipChainProvider.Save(tm, entityCollection);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}

		#endregion Save Methods

		#region Delete Methods

		/// <summary>
		/// Deletes an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> class from the persistence store.
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override Boolean Delete(DocumentPropertyTypeRelationshipChain entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation, so a record with invalid field
			// values cannot be deleted through this overload. Use the id overload instead.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "Delete", entity.Error);

			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;

			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.Delete(tm, entity);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		/// <summary>
		/// Deletes a list of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> instances from the persistence store.
		/// </summary>
		/// <param name="entityCollection"><see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection</param>
		/// <returns>A <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DocumentPropertyTypeRelationshipChain> Delete(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			//Validate the entity before deleting
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			bool isTransacted = false;
			TransactionManager tm = null;
			NetTiersProvider _provider = null;
			
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_provider = ConnectionScope.Current.DataProvider;
				_provider.DocumentPropertyTypeRelationshipChainProvider.Delete(tm, entityCollection);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// Deletes an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> class from the persistence store.
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		public Boolean Delete(DocumentPropertyTypeRelationshipChainKey key)
		{
			// The key overload only forwards to the id overload, so it skips entity validation.
			return Delete(key.Id);
		}
		
		/// <summary>
		/// Deletes the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> class from the data store by its primary key.
		/// </summary>
		/// <param name="_id">A <see cref="System.Int32"/> instance that represents the parameter _id of the DocumentPropertyTypeRelationshipChain.</param>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual Boolean Delete(System.Int32 _id)
		{
			// No validation runs here. Any id is sent to the provider, and an id with no matching
			// row leaves whatever result the provider returns.
			SecurityContext.IsAuthorized("Delete");

			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;

			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				// Unlike the other single-record writes, this passes no noTranByDefault argument,
				// so the transaction behaviour comes from ValidateOrCreateTransaction's own
				// default and not from the class-wide flag.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider _provider = ConnectionScope.Current.DataProvider;
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.Delete(tm, _id);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}

		#endregion

		#region DeepLoad method
		
		/// <summary>
		/// Deep Loads an  <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> instance from the persistence store by it's Primary Key(s) fields,
		/// using the specified DeepLoadType.
		/// </summary>
		/// <returns>
		/// Returns the loaded <see cref="DocumentPropertyTypeRelationshipChain"/> instance, or null if none was found.
		/// </returns>
		/// <param name="_id">A <see cref="System.Int32"/> instance that represents the parameter _id of the DocumentPropertyTypeRelationshipChain.</param>
		/// <param name="deep">Boolean flag used by custom implementations or a Wrapper API</param>
		/// <param name="deepLoadType">Deep LoadType is part of Transfer Object to maintain custom load collections in a strongly typed manner.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DocumentPropertyTypeRelationshipChain DeepLoadById(System.Int32 _id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			// isTransacted is read here but never used in this method.
			bool isTransacted = ConnectionScope.Current.HasTransaction;
			// The load goes through GetById, so it also checks GetById authorization, and it runs
			// in a separate transaction scope call from the DeepLoad that follows.
			DocumentPropertyTypeRelationshipChain retVal = GetById(_id);
			
			// Deep Load to include related items
			if (retVal != null)
				DeepLoad(retVal, deep, deepLoadType, childTypes);
				
			return retVal;
		}

		/// <summary>
		/// Deep Loads an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> object including its children.
		/// </summary>
		/// <param name="entity">An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class that needs to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationshipChain entity)
		{
			// deep=false with IncludeChildren and no child types lets the provider choose which
			// related records to load, one level down.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> object.
		/// </summary>
		/// <param name="entity">An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class that needs to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationshipChain entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads an instance of the <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> object 
		/// using the <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> enumeration.
		/// </summary>
		/// <param name="entity">An instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class that needs to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DocumentPropertyTypeRelationshipChain entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
						TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				// The entity is filled in place, and nothing is returned. If the policy swallows a
				// failure, the entity may be left partly loaded.
				_provider.DocumentPropertyTypeRelationshipChainProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> objects.
		/// </summary>
		/// <param name="entityCollection">An <see cref="DocumentPropertyTypeRelationshipChain"/> collection that contains each of the <see cref="DocumentPropertyTypeRelationshipChain"/> items in the collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipChain"/> objects.
		/// </summary>
		/// <param name="entityCollection">An <see cref="DocumentPropertyTypeRelationshipChain"/> collection that contains each of the <see cref="DocumentPropertyTypeRelationshipChain"/> items in the collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DocumentPropertyTypeRelationshipChain> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance using the <see cref="MeltaRex.NetTiers.Data.DeepLoadType"/> enumeration.
		/// </summary>
		/// <param name="entityCollection">An <see cref="DocumentPropertyTypeRelationshipChain"/> collection that contains each of the <see cref="DocumentPropertyTypeRelationshipChain"/> items in the collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<DocumentPropertyTypeRelationshipChain> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
						TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_provider = ConnectionScope.Current.DataProvider;

				// Each item in the collection is filled in place. A failure partway through can
				// leave some items loaded and others not.
				_provider.DocumentPropertyTypeRelationshipChainProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		#endregion

		#region DeepSave methods

		/// <summary>
		/// Saves an instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class and all of its children to the persistence store.
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		/// <remarks>
		/// Only child records that have actually changed will be updated or inserted into the persistence store.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override Boolean DeepSave(DocumentPropertyTypeRelationshipChain entity)
		{
			// With IncludeChildren and an empty type list, the provider decides which children to
			// save. Per the remarks, only changed children are written.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves an instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class and all of its children to the persistence store.
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		/// <remarks>
		/// Only child records that have actually changed will be updated or inserted into the persistence store.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override Boolean DeepSave(DocumentPropertyTypeRelationshipChain entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other writes, the exception here carries no error text. Read entity.Error
			// to find out why validation failed.
			if (!entity.IsValid) throw new EntityNotValidException(entity, "DeepSave");
			
			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;
			NetTiersProvider _provider = null;

			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				// DeepSave uses ValidateOrCreateTransaction's default instead of noTranByDefault,
				// so the parent and child writes follow that default. The commit below runs only
				// when no transaction existed beforehand.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
		/// <summary>
		/// Save a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance and all of its children to the persistence store.
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		/// <remarks>
		/// Only child records that have actually changed will be updated or inserted into the persistence store.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DocumentPropertyTypeRelationshipChain> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Save a <see cref="TList&lt;DocumentPropertyTypeRelationshipChain&gt;"/> instance with it's children using the specifed <see cref="MeltaRex.NetTiers.Data.DeepSaveType"/> enumeration. 
		/// </summary>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating success.</returns>
		/// <remarks>
		/// Only child records that have actually changed will be updated or inserted into the persistence store.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DocumentPropertyTypeRelationshipChain> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// The error list is not attached, so the per-item errors have to be read from the
				// collection itself.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
						bool isTransacted = false;
			TransactionManager tm = null;
			NetTiersProvider _provider = null;

			
			try
			{
				isTransacted = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				_provider = ConnectionScope.Current.DataProvider;
				// Parent and child saves share one transaction. If any one fails, the rollback
				// below undoes all of them when this method owns the transaction.
				result = _provider.DocumentPropertyTypeRelationshipChainProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				// if not part of the current transaction ...
				if (!isTransacted && null != tm && tm.IsOpen)
					tm.Commit();	//... close transaction
			}
			catch (Exception exc)
			{
				if (null != tm && tm.IsOpen)
					tm.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return result;
		}
		
		#endregion DeepSave methods		

	}
}
