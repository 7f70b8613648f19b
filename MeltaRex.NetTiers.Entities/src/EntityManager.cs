using System;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Creates the entities that the providers load and, when tracking is on, keeps one instance a tracking key.
	/// </summary>
	public static class EntityManager
	{
		private static readonly Dictionary<string, IEntity> trackedEntities = new Dictionary<string, IEntity>();
		private static readonly Dictionary<Type, IEntityFactory> factories = new Dictionary<Type, IEntityFactory>();
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Gets or sets a value indicating whether an entity stays tracked once it is changed.
		/// </summary>
		public static bool TrackChangedEntities { get; set; }

		/// <summary>
		/// Returns the tracked entity of the key, or a new one made by the factory (tracked when tracking is on).
		/// </summary>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isTracking) where T : IEntity, new()
		{
			T entity = LocateEntity<T>(key, isTracking);
			if (entity != null)
				return entity;

			entity = entityFactoryType == null ? new T() : (T)GetFactory(entityFactoryType).CreateEntity(typeString, typeof(T));
			if (isTracking && key != null)
			{
				entity.EntityTrackingKey = key;
				lock (syncRoot)
					trackedEntities[key] = entity;
				EntityBaseCore core = entity as EntityBaseCore;
				if (core != null)
					core.IsEntityTracked = true;
			}
			return entity;
		}

		/// <summary>
		/// Returns the tracked entity of the key, or null when tracking is off or none is tracked.
		/// </summary>
		public static T LocateEntity<T>(string key, bool isTracking) where T : IEntity
		{
			IEntity entity = null;
			if (isTracking && key != null)
			{
				lock (syncRoot)
					trackedEntities.TryGetValue(key, out entity);
			}
			return entity is T ? (T)entity : default(T);
		}

		/// <summary>
		/// Stops tracking the entity of the key.
		/// </summary>
		public static void StopTracking(string key)
		{
			if (key == null)
				return;
			IEntity entity;
			lock (syncRoot)
			{
				if (!trackedEntities.TryGetValue(key, out entity))
					return;
				trackedEntities.Remove(key);
			}
			EntityBaseCore core = entity as EntityBaseCore;
			if (core != null)
				core.IsEntityTracked = false;
		}

		private static IEntityFactory GetFactory(Type entityFactoryType)
		{
			lock (syncRoot)
			{
				IEntityFactory factory;
				if (!factories.TryGetValue(entityFactoryType, out factory))
				{
					factory = (IEntityFactory)Activator.CreateInstance(entityFactoryType);
					factories.Add(entityFactoryType, factory);
				}
				return factory;
			}
		}
	}
}
