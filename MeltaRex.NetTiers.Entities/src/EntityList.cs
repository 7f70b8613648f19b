using System;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// A list of entities of any type.
	/// </summary>
	[Serializable]
	public class EntityList : List<IEntity>
	{
	}
}
