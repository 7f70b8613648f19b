namespace MeltaRex.NetTiers.Entities
{
	using System.Collections;

	/// <summary>
	/// Represents a type that can clone itself.
	/// </summary>
	/// <remarks>
	/// Provides deep cloning feature.
	/// </remarks>
	public interface ICloneableEx
	{
		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <param name="existingCopies">Map for the existing clones of objects in the graph.</param>
		/// <returns>Returns deep copy of the object.</returns>	
		object Clone(IDictionary existingCopies);
	}
}
