using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Locates Entity instances by their ID. 
	/// </summary>
	public sealed class EntityLocator
	{
		private EntityLocator()
		{
		}

		/// <summary>
		/// Builds the tracking key of an entity of the type from its primary key values, e.g. "DbVersion|3".
		/// </summary>
		public static string ConstructKeyFromPkItems(System.Type entityType, params object[] pkItems)
		{
			System.Text.StringBuilder key = new System.Text.StringBuilder(entityType.Name);
			foreach (object pkItem in pkItems)
				key.Append("|").Append(pkItem);
			return key.ToString();
		}

		/// <summary>
		/// Performs a depth-first search through the entity graph to locate the target entity.
		/// </summary>
		/// <param name="entity">The entity to search.</param>
		/// <param name="entityTrackingKey">The entity id.</param>
		/// <param name="childEntities">An out parameter containing the bound child entities collection if any.</param>
		/// <returns>An instance of the matching object type. If no match could be found, null is returned.</returns>
		public static IEntity LocateEntity(IEntity entity, string entityTrackingKey, out EntityList childEntities)
		{
			childEntities = null;

			// The match is on the tracking key string alone, so two different entity types that
			// produce the same key would both match.
			if (entity.EntityTrackingKey == entityTrackingKey)
			{
				return entity;
			}

			// The out parameter ends up holding the bound list of the last entity searched at this
			// level, not necessarily the list that contains the match.
			childEntities = GetBoundEntities(entity);
			if (childEntities != null)
			{
				foreach (IEntity child in childEntities)
				{
					EntityList childChildEntities;
					// Recursion has no visited set, so an entity graph whose bound lists form a
					// cycle would recurse without end.
					IEntity target = LocateEntity(child, entityTrackingKey, out childChildEntities);
					if (target != null) return target;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets a collection of the bound entities of an entity.
		/// </summary>
		/// <param name="entity">The bound entity.</param>
		private static EntityList GetBoundEntities(IEntity entity)
		{
			// The names are tried in this order and the first non-null list wins, so a later
			// property is never looked at once an earlier one yields a list.
			foreach (string propName in new string[] {"CollectionItems", "DataItems", "Entities",  "EntityCollections", "EntityList"})
			{
				object child = EntityUtil.GetPropertyValue(entity, propName);
				if (child != null && typeof(EntityList).IsAssignableFrom(child.GetType()))
				{
					return (EntityList)child;
				}
				else if (child != null && child is IList)
				{
					// A plain IList is wrapped in a new EntityList holding only its IEntity items,
					// so changes to this wrapper do not reach the source list.
					EntityList entities = new EntityList();
					foreach (object obj in (IList)child)
					{
						if (obj is IEntity)
							entities.Add((IEntity)obj);
					}
					return entities;
				}
			}

			return null;
		}
	}
}
