namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// Whether reading a row overwrites a tracked entity that has changes of its own.
	/// </summary>
	public enum LoadPolicy
	{
		/// <summary>A tracked entity with unsaved changes keeps them.</summary>
		PreserveChanges,

		/// <summary>A tracked entity with unsaved changes takes the values read.</summary>
		DiscardChanges
	}
}
