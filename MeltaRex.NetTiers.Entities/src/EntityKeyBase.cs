using System;
using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Base class of the entities' primary key classes.
	/// </summary>
	[Serializable]
	public abstract class EntityKeyBase : IEntityKey
	{
		/// <summary>
		/// Fills the key from a dictionary of column values.
		/// </summary>
		public abstract void Load(IDictionary values);

		/// <summary>
		/// Returns the key as a dictionary of column values.
		/// </summary>
		public abstract IDictionary ToDictionary();
	}
}
