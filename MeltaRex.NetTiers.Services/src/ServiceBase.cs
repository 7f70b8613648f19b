#region Using Directives
using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The base of every entity service: the members that each service implements through its
	/// own data provider, inside the current <see cref="ConnectionScope"/>.
	/// </summary>
	/// <typeparam name="Entity">The entity type that the service manages.</typeparam>
	/// <typeparam name="EntityKey">The primary key type of the entity.</typeparam>
	[CLSCompliant(true)]
	public abstract class ServiceBase<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		/// <summary>
		/// Gets the entity with the given key, or null.
		/// </summary>
		public abstract Entity Get(EntityKey key);

		/// <summary>
		/// Gets every entity.
		/// </summary>
		public abstract TList<Entity> GetAll();

		/// <summary>
		/// Gets one page of the entities that match the where clause, in the given order.
		/// </summary>
		public abstract TList<Entity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount);

		/// <summary>
		/// Finds one page of the entities that match the where clause.
		/// </summary>
		public abstract TList<Entity> Find(string whereClause, int start, int pageLength, out int totalCount);

		/// <summary>
		/// Inserts the entity.
		/// </summary>
		public abstract bool Insert(Entity entity);

		/// <summary>
		/// Updates the entity.
		/// </summary>
		public abstract bool Update(Entity entity);

		/// <summary>
		/// Inserts or updates the entity, as its state requires.
		/// </summary>
		public abstract Entity Save(Entity entity);

		/// <summary>
		/// Deletes the entity.
		/// </summary>
		public abstract bool Delete(Entity entity);

		/// <summary>
		/// Loads the child properties of each entity of the collection.
		/// </summary>
		public abstract void DeepLoad(TList<Entity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes);

		/// <summary>
		/// Saves the entity and its children.
		/// </summary>
		public abstract bool DeepSave(Entity entity);

		/// <summary>
		/// Saves the entity and the given child types.
		/// </summary>
		public abstract bool DeepSave(Entity entity, DeepSaveType deepSaveType, params Type[] childTypes);

		/// <summary>
		/// Saves each entity of the collection and the given child types.
		/// </summary>
		public abstract bool DeepSave(TList<Entity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes);
	}
}
