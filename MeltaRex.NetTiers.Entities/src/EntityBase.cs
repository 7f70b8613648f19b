using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Base entity class for all the strong typed entities.
	/// </summary>
	[Serializable]
	public abstract class EntityBase : EntityBaseCore
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityBase"/> class.
		/// </summary>
		protected EntityBase()
		{
		}
		#endregion Constructors
	}//End class
}//End namespace
