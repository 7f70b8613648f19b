/*
 * Gives each entity service its data-access members by routing every call through one helper,
 * Execute, which supplies the current ConnectionScope's transaction and the provider that a
 * subclass picks through GetProvider. Each public member first asks the per-entity SecurityContext
 * about its operation name. For writes, it then refuses an entity whose IsValid is false before
 * any transaction is touched. Reads and single-entity writes join an existing transaction without
 * starting one, while the DeepSave overloads start one when none exists so a whole graph commits
 * or rolls back together.
 */
#region Using Directives
using System;
using System.ComponentModel;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// A service whose members run straight through the entity's provider, in the transaction of
	/// the current <see cref="ConnectionScope"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public abstract class EntityServiceBase<Entity, EntityKey> : ServiceBase<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		private static readonly SecurityContext<Entity> securityContext = new SecurityContext<Entity>();
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>
		/// Gets the security context.
		/// </summary>
		public static SecurityContext<Entity> SecurityContext
		{
			get { return securityContext; }
		}

		/// <summary>
		/// Returns the entity's provider of <paramref name="dataProvider"/>.
		/// </summary>
		protected abstract EntityProviderBase<Entity, EntityKey> GetProvider(NetTiersProvider dataProvider);

		/// <summary>
		/// Runs <paramref name="call"/> on the scope's transaction, beginning one only when
		/// <paramref name="createTransaction"/> is true, and commits it when this call began it.
		/// On failure the transaction is rolled back and the exception policy decides whether to rethrow.
		/// </summary>
		protected T Execute<T>(bool createTransaction, Func<TransactionManager, EntityProviderBase<Entity, EntityKey>, T> call)
		{
			// Stays default(T) when the exception policy swallows a failure, so the caller then
			// gets, for example, false from Insert.
			T result = default(T);
			TransactionManager transactionManager = null;
			try
			{
				// Read before ValidateOrCreateTransaction so that the commit below happens only
				// when this call, not an enclosing caller, began the transaction; a caller's own
				// transaction is left open for that caller to commit.
				bool transactionAlreadyExists = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(createTransaction);
				result = call(transactionManager, GetProvider(ConnectionScope.Current.DataProvider));
				if (!transactionAlreadyExists && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch (Exception ex)
			{
				// Rolls back whatever transaction is open, including one an outer caller began,
				// before the policy decides whether to rethrow.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <inheritdoc/>
		public override Entity Get(EntityKey key)
		{
			SecurityContext.IsAuthorized("Get");
			return Execute(false, (tm, provider) => provider.Get(tm, key, 0, int.MaxValue));
		}

		/// <inheritdoc/>
		public override TList<Entity> GetAll()
		{
			SecurityContext.IsAuthorized("GetAll");
			return Execute(false, (tm, provider) => provider.GetAll(tm));
		}

		/// <inheritdoc/>
		public override TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			int count = -1;
			// C# forbids using an out parameter inside a lambda, so the count goes through a local
			// and is copied out afterwards; it stays -1 if the provider throws before setting it
			// and the policy swallows the failure.
			TList<Entity> list = Execute(false, (tm, provider) => provider.GetPaged(tm, whereClause, orderBy, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <inheritdoc/>
		public override TList<Entity> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			int count = -1;
			TList<Entity> list = Execute(false, (tm, provider) => provider.Find(tm, whereClause, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <inheritdoc/>
		public override bool Insert(Entity entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation throws before Execute, so an invalid entity opens no transaction and its
			// EntityNotValidException does not pass through the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			return Execute(false, (tm, provider) => provider.Insert(tm, entity));
		}

		/// <inheritdoc/>
		public override bool Update(Entity entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			return Execute(false, (tm, provider) => provider.Update(tm, entity));
		}

		/// <inheritdoc/>
		public override Entity Save(Entity entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			// The provider's result is discarded; the same instance that was passed in is
			// returned.
			Execute(false, (tm, provider) => provider.Save(tm, entity));
			return entity;
		}

		/// <inheritdoc/>
		public override bool Delete(Entity entity)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			return Execute(false, (tm, provider) => provider.Delete(tm, entity));
		}

		/// <inheritdoc/>
		public override void DeepLoad(TList<Entity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			Execute(false, (tm, provider) =>
			{
				provider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
				// Execute needs a result type, so the void load returns a placeholder true.
				return true;
			});
		}

		/// <inheritdoc/>
		public override bool DeepSave(Entity entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}

		/// <inheritdoc/>
		public override bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave", entity.Error);
			// Passing true makes Execute begin a transaction when none exists, so the entity and
			// its children are saved and then committed or rolled back as one.
			return Execute(true, (tm, provider) => provider.DeepSave(tm, entity, deepSaveType, childTypes));
		}

		/// <inheritdoc/>
		public override bool DeepSave(TList<Entity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The collection is checked as a whole, and the message gathers the errors of each
			// invalid member, as the tests count.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave", DomainUtil.GetErrorsFromList(entityCollection));
			return Execute(true, (tm, provider) => provider.DeepSave(tm, entityCollection, deepSaveType, childTypes));
		}
	}
}
