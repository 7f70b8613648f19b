using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Defines an interface for a class that have it's own identifier
	/// </summary>	
	public interface IEntityId<EntityKey> : IEntity where EntityKey: IEntityKey, new()
	{
		/// <summary>
		/// Entity id property
		/// </summary>
		EntityKey EntityId {get; set;}
        
	}
}
