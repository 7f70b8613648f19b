using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Web;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The <see cref="UserGroupServiceBase"/> class provides business operations for <see cref="UserGroup"/> related functionality.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class UserGroupServiceBase : ServiceBase<UserGroup, UserGroupKey>
	{
		/// <summary>
		/// Layer exception policy.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Indicates if a transaction is opened by default.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Indicates the SecurityContext of this service.
		/// </summary>
		static private SecurityContext<UserGroup> securityContext = new SecurityContext<UserGroup>();
		

		/// <summary>
		/// 	Initializes a new instance of the <see cref="UserGroupServiceBase"/> class.
		/// </summary>
		public UserGroupServiceBase() : base()
		{
		}




		/// <summary>
		///	Creates a new <see cref="UserGroup"/> instance.
		/// </summary>
		public static UserGroup CreateUserGroup(System.String _groupSystemName, System.String _groupDisplayName, System.String _groupDescription, System.Nullable<System.Boolean> _groupActive)
		{
			// This only builds the entity in memory. Nothing is persisted, and no authorization is
			// checked.
			UserGroup entity = new UserGroup();
			entity.GroupSystemName = _groupSystemName;
			entity.GroupDisplayName = _groupDisplayName;
			entity.GroupDescription = _groupDescription;
			entity.GroupActive = _groupActive;
			return entity;
		}




		/// <summary>
		///	Returns a typed reference to SecurityContext for this Service.
		/// </summary>
		public static SecurityContext<UserGroup> SecurityContext
		{
			// The context is a single static instance, so every service instance shares the same
			// authorization state.
			get { return securityContext; }
		}

		#region Get By Index Functions

		/// <summary>
		/// 	Gets a <see cref="UserGroup"/> instance from the persistence by its unique identifier.
		/// </summary>
		/// <param name="key">The unique identifier of the <see cref="UserGroup"/> to retrieve.</param>
		/// <returns>An instance of <see cref="UserGroup"/> that matches the specified key if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override UserGroup Get(UserGroupKey key)
		{
			// A null key throws NullReferenceException here, before authorization is checked.
			return GetByGroupId(key.GroupId);
		}

		/// <summary>
		/// 	Gets a <see cref="UserGroup"/> instance from the persistence by the index GroupId.
		/// </summary>
		/// <param name="_groupId">Specifies the <c>GroupId</c> column value.</param>
		/// <returns>An instance of <see cref="UserGroup"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserGroup GetByGroupId(System.Int16 _groupId)
		{
			// An authorization failure is thrown outside the try block, so it never reaches the
			// exception policy or the rollback.
			SecurityContext.IsAuthorized("GetByGroupId");
			UserGroup entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserGroupProvider.GetByGroupId(transactionManager, _groupId);
			}
			catch(Exception ex)
			{
				// Read methods never commit. A failure still rolls back whatever transaction the
				// scope returned, even one the caller opened.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// If the policy does not ask for a rethrow, a failure is indistinguishable from
				// "not found": both return null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entity;
		}

		/// <summary>
		/// Gets a <see cref="UserGroup"/> instance from the persistence by the index GroupId.
		/// </summary>
		/// <param name="_groupId">Specifies the <c>GroupId</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>An instance of <see cref="UserGroup"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserGroup GetByGroupId(System.Int16 _groupId, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByGroupId");
			// The out parameter has to be assigned before the try block. If the policy swallows an
			// exception, the caller gets -1 as the total and a null entity.
			totalCount = -1;
			UserGroup entity = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entity = provider.UserGroupProvider.GetByGroupId(transactionManager, _groupId, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entity;
		}

		#endregion Get By Index Functions
			
		#region GetAll

		/// <summary>
		/// 	Gets all <see cref="UserGroup"/> objects.
		/// </summary>
		public override TList<UserGroup> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<UserGroup> entities = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetAll(transactionManager);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}
		
		/// <summary>
		/// 	Gets all <see cref="UserGroup"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;
			TList<UserGroup> entities = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}

		#endregion

		#region GetPaged

		/// <summary>
		/// 	Gets returns a <c>TList&lt;UserGroup&gt;</c> class according to the specified parameters.
		/// </summary>
		/// <param name="totalCount">Returns the total number of records in the specified view.</param>
		/// <returns>A reference to the <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> GetPaged(out int totalCount)
		{
			// Start 0 and a page length of int.MaxValue request every row in a single page, with
			// no filter or ordering.
			return GetPaged(null, null, 0, int.MaxValue, out totalCount);
		}

		/// <summary>
		/// 	Gets all <see cref="UserGroup"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets returns a <c>TList&lt;UserGroup&gt;</c> class according to the specified parameters.
		/// </summary>
		/// <param name="whereClause">A formatted 'where' clause (without the 'where' keyword).</param>
		/// <param name="orderBy">A classic sql 'orderBy clause'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of records in the specified view.</param>
		/// <returns>A reference to the <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public override TList<UserGroup> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			totalCount = -1;
			TList<UserGroup> entities = null;
			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}

		/// <summary>
		/// 	Gets the total of <see cref="UserGroup"/> objects with a specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">A formatted 'where' clause (without the 'where' keyword).</param>
		/// <param name="totalCount">Returns the total number of records in the specified view.</param>
		/// <returns>The total of <see cref="UserGroup"/> objects.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a full unpaged read. Every matching row is loaded only to
			// obtain totalCount, and the returned value equals the out value. If the policy
			// swallows an error, both are -1.
			GetPaged(whereClause, null, 0, System.Int32.MaxValue, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find By Where Clause

		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a 'where' clause.
		/// </summary>
		/// <param name="whereClause">A formatted 'where' clause (without the 'where' keyword).</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> Find(string whereClause)
		{
			SecurityContext.IsAuthorized("Find");
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.Find(transactionManager, whereClause);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
				
			return entities;
		}

		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a 'where' clause.
		/// </summary>
		/// <param name="whereClause">A formatted 'where' clause (without the 'where' keyword).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public override TList<UserGroup> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
				
			return entities;
		}

		#endregion


		#region Find By IFilterParameterCollection

		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a Filter parameter collection.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> Find(IFilterParameterCollection parameters)
		{
			// The null is cast to string to pick the orderBy overload over the
			// ISortColumnCollection one.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a Filter parameter collection.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="sortColumns">A <see cref="ISortColumnCollection"/> object.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. ToString runs outside any try block, so a null throws
			// NullReferenceException to the caller.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a Filter parameter collection.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A classic sql 'orderBy clause'.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> Find(IFilterParameterCollection parameters, string orderBy)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<UserGroup> entities = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.Find(transactionManager, parameters, orderBy);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
				
			return entities;
		}
				
		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a Filter parameter collection.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="sortColumns">A <see cref="ISortColumnCollection"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of elements.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>
		public virtual TList<UserGroup> Find(IFilterParameterCollection parameters, ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// Same rule: a null sortColumns throws before authorization or any transaction work.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Finds a list of <see cref="UserGroup"/> objects using a Filter parameter collection.
		/// </summary>
		/// <param name="parameters"><see cref="IFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A classic sql 'orderBy clause'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of elements.</param>
		/// <returns>A <see cref="TList&lt;UserGroup&gt;"/> class.</returns>		
		public virtual TList<UserGroup> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// The count stays -1 when the provider call fails and the policy swallows the error.
			count = -1;
			TransactionManager transactionManager = null;
			TList<UserGroup> entities = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
				
			return entities;
		}
		
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance to insert.</param>
		/// <remarks>After insert the entity is synchronized with the persistence.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(UserGroup entity)
		{
			// Authorization and validation run before the try block, so a denied call or an
			// invalid entity throws straight to the caller, without passing through the exception
			// policy and without touching any transaction.
			SecurityContext.IsAuthorized("Insert");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// This is read before ValidateOrCreateTransaction so it records whether a
				// transaction already existed. Only a call that found none commits below; a call
				// that joined an outer transaction leaves the commit to whoever opened it.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				result = provider.UserGroupProvider.Insert(transactionManager, entity);
				// The commit is skipped when the caller already held a transaction. Moving the
				// HasTransaction read after ValidateOrCreateTransaction would make this always
				// false, so joined transactions would never be committed here.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rollback runs on any failure, including when this call only joined a transaction
				// opened by the caller. The caller's earlier work in that transaction is rolled
				// back too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// The exception is rethrown only when the policy asks for it. Otherwise it is
				// swallowed and the method returns its default: false for bool results, null for
				// lookups, or the unchanged input collection.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<UserGroup> Insert(TList<UserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is validated first. One invalid item rejects the batch, and
			// nothing is inserted.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<UserGroup>(entityCollection));
			}

			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
						
			// The input collection is returned whether or not the provider call succeeded, so a
			// swallowed failure still returns it.
			return entityCollection;
		}
		
		#endregion Insert Methods
		
		#region Update

		/// <summary>
		/// 	Updates a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(UserGroup entity)
		{
			SecurityContext.IsAuthorized("Update");
			// An invalid entity throws before any transaction is opened.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool result = false;
			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				result = provider.UserGroupProvider.Update(transactionManager, entity);
				
				// This commits only when this call created the transaction.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;			
		}
		
		/// <summary>
		/// 	Update a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<UserGroup> Update(TList<UserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<UserGroup>(entityCollection));
			}

			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.Update(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		#endregion Update

		#region Update with select Methods

		/// <summary>
		/// 	Updates a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance to update.</param>
		/// <remarks>After update the entity is synchronized with the persistence.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override UserGroup Save(UserGroup entity)
		{
			// Save returns the same instance it was given. Any values written back by the provider
			// are visible only through that reference.
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);		
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.Save(transactionManager, entity);	
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
	
		/// <summary>
		/// 	Updates a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <returns>The saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<UserGroup> Save(TList<UserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<UserGroup>(entityCollection));
			}

			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.Save(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		#endregion Update with select Methods

		#region Delete
		
		/// <summary>
		/// 	Deletes a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(UserGroup entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deletion is refused for an entity that fails validation, even though only its key is
			// needed to delete.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool result = false;
			bool hasTransaction = false;			
			TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				result = provider.UserGroupProvider.Delete(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;		
		}

		/// <summary>
		/// 	Deletes a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <returns>The deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<UserGroup> Delete(TList<UserGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<UserGroup>(entityCollection));
			}

			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// 	Deletes a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>
		/// 	<c>true</c> if operation suceeded, <c>false</c> if not.
		/// </returns>
		public bool Delete(UserGroupKey key)
		{
			// A null key throws NullReferenceException here. This overload has no DataObjectMethod
			// attribute, unlike the GroupId overload it calls.
			return Delete(key.GroupId);
		}

		/// <summary>
		/// 	Deletes a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="_groupId">Specifies the <c>GroupId</c> column value.</param>
		/// <returns>
		/// 	<c>true</c> if operation suceeded, <c>false</c> if not.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int16 _groupId)
		{
			// There is no entity validation on this path; only the key value reaches the provider.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Unlike most methods in this class, this uses the parameterless
				// ValidateOrCreateTransaction rather than passing noTranByDefault. Keep that in
				// mind before making the two paths consistent.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				result = provider.UserGroupProvider.Delete(transactionManager, _groupId);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;		
		}
			
		#endregion Delete


		#region Custom Methods
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets a TList&lt;UserGroup&gt; instance from the persistence by the foreign key ValueIdFromDocumentPropertyValueXuserGroup.
		/// </summary>
		/// <param name="_valueId">Specifies the <c>ValueId</c> column value.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(System.Int32 _valueId)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("GetByValueIdFromDocumentPropertyValueXuserGroup");
			#endregion SecurityContext Interceptor
			
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);									
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetByValueIdFromDocumentPropertyValueXuserGroup(transactionManager, _valueId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}

		/// <summary>
		/// 	Gets a TList&lt;UserGroup&gt; instance from the persistence by the foreign key ValueIdFromDocumentPropertyValueXuserGroup.
		/// </summary>
		/// <param name="_valueId">Specifies the <c>ValueId</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserGroup> GetByValueIdFromDocumentPropertyValueXuserGroup(System.Int32 _valueId, int start, int pageLength, out int totalCount)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("GetByValueIdFromDocumentPropertyValueXuserGroup");
			#endregion SecurityContext Interceptor
			// The out count is -1 if the lookup fails and the exception is swallowed.
			totalCount = -1;
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);									
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetByValueIdFromDocumentPropertyValueXuserGroup(transactionManager, _valueId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}
		
		/// <summary>
		/// 	Gets a TList&lt;UserGroup&gt; instance from the persistence by the foreign key UserIdFromUserGroupRecord.
		/// </summary>
		/// <param name="_userId">Specifies the <c>UserId</c> column value.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserGroup> GetByUserIdFromUserGroupRecord(System.Int16 _userId)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("GetByUserIdFromUserGroupRecord");
			#endregion SecurityContext Interceptor
			
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);									
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetByUserIdFromUserGroupRecord(transactionManager, _userId);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}

		/// <summary>
		/// 	Gets a TList&lt;UserGroup&gt; instance from the persistence by the foreign key UserIdFromUserGroupRecord.
		/// </summary>
		/// <param name="_userId">Specifies the <c>UserId</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">The total number of elements.</param>
		/// <returns>An instance of <see cref="TList&lt;UserGroup&gt;"/> that matches the specified parameters if found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<UserGroup> GetByUserIdFromUserGroupRecord(System.Int16 _userId, int start, int pageLength, out int totalCount)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("GetByUserIdFromUserGroupRecord");
			#endregion SecurityContext Interceptor
			totalCount = -1;
			TList<UserGroup> entities = null;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);									
				provider = ConnectionScope.Current.DataProvider;
				entities = provider.UserGroupProvider.GetByUserIdFromUserGroupRecord(transactionManager, _userId, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entities;
		}
		

		#endregion Get By Foreign Key Functions
		
		#region Deep Loaded Methods

		/// <summary>
		/// 	Gets a <see cref="UserGroup"/> instance from the persistence.
		/// </summary>
		/// <param name="_groupId">Specifies the <c>GroupId</c> column value.</param>
		/// <returns>A <see cref="UserGroup"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual UserGroup DeepLoadByGroupId(System.Int16 _groupId, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region SecurityContext Interceptor
			// DeepLoadByGroupId checks its own permission, and GetByGroupId and DeepLoad below
			// each check theirs as well. The caller needs all three to be authorized.
			SecurityContext.IsAuthorized("DeepLoadByGroupId");
			#endregion SecurityContext Interceptor

			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// A null here means either no row was found or an error was swallowed by the policy.
			// Either way the deep load is skipped and null is returned.
			UserGroup entity = GetByGroupId(_groupId);
			
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
	
			return entity;
		}

		
		#region DeepLoad Methods

		/// <summary>
		/// 	Deep loads a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserGroup entity)
		{
			// These defaults mean: not deep, include children, and no child types listed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep loads a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance.</param>
		/// <param name="deep">Indicates if the entity properties are also retrieved from the repository or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserGroup entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep loads a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance.</param>
		/// <param name="deep">Indicates if the entity properties are also retrieved from the repository or not.</param>
		/// <param name="deepLoadType">Type of deep load method.</param> 
		/// <param name="childTypes">Child type objects to retrieve.</param> 
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(UserGroup entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion SecurityContext Interceptor

			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);									
				provider = ConnectionScope.Current.DataProvider;
				// Deep loading fills the given entity in place; nothing is returned.
				provider.UserGroupProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
	
		/// <summary>
		/// 	Deep loads a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<UserGroup> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep loads a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <param name="deep">Indicates if the entity properties are also retrieved from the repository or not.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<UserGroup> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep loads a collection of <see cref="UserGroup"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <param name="deep">Indicates if the entity properties are also retrieved from the repository or not.</param>
		/// <param name="deepLoadType">Type of deep load method.</param> 
		/// <param name="childTypes">Child type objects to retrieve.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<UserGroup> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("DeepLoad");
			#endregion SecurityContext Interceptor

			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);			
				provider = ConnectionScope.Current.DataProvider;
				provider.UserGroupProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}

		#endregion
		#endregion Deep Loaded Methods
		
		
		#region Deep Save Methods

		/// <summary>
		/// 	Deep save a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserGroup entity)
		{
			// This forwards to the full overload with IncludeChildren and no child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep save a <see cref="UserGroup"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="UserGroup"/> instance.</param>
		/// <param name="deepSaveType">Type of deep save method.</param> 
		/// <param name="childTypes">Child type objects to save.</param> 
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(UserGroup entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("DeepSave");
			#endregion SecurityContext Interceptor

			if (!entity.IsValid)
			{
				// Unlike the plain Insert, Update and Save, this exception carries no error text
				// from the entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool result = false;
			bool hasTransaction = false;			
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// Deep saves also use the parameterless ValidateOrCreateTransaction. The commit
				// rule still depends on the hasTransaction value captured just above.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();								
				provider = ConnectionScope.Current.DataProvider;
				result = provider.UserGroupProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;	
		}

	
		/// <summary>
		/// 	Deep saves a <see cref="UserGroup"/> collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<UserGroup> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep saves a <see cref="UserGroup"/> collection.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="UserGroup"/> instances.</param>
		/// <param name="deepSaveType">Type of deep save method.</param> 
		/// <param name="childTypes">Child type objects to save.</param> 
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<UserGroup> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			#region SecurityContext Interceptor
			SecurityContext.IsAuthorized("DeepSave");
			#endregion SecurityContext Interceptor

			// Any invalid item rejects the whole collection before a transaction opens.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
	
			bool result = false;
			bool hasTransaction = false;
			TransactionManager transactionManager = null;
			NetTiersProvider provider = null;
				
			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();								
				provider = ConnectionScope.Current.DataProvider;
				// The whole collection is saved in one transaction. A failure on any item rolls
				// all of them back, provided this call owns that transaction.
				result = provider.UserGroupProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;	
		}

		
		#endregion
		
		#endregion
	} // end class
} // end namespace
