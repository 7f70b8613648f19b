using System;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class provides many strongly-typed services
	/// </summary>
	/// <typeparam name="Entity">The entity type.</typeparam>
    /// <typeparam name="EntityKey">The entity primary key type.</typeparam>
	[CLSCompliant(true)]
    [Serializable]
    public abstract class EntityProviderBase<Entity, EntityKey> : EntityProviderBaseCore<Entity, EntityKey>
        where Entity : Entities.IEntityId<EntityKey>, new()
        where EntityKey : Entities.IEntityKey, new()
	{
	}
}
