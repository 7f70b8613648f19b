namespace MeltaRex.NetTiers.Data
{
	/// <summary>
	/// How a deep load reads the child types that it is given.
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>Only the given child types; all of them when none is given.</summary>
		IncludeChildren,

		/// <summary>As IncludeChildren: only the given child types, which the callers read after the load; all of them when none is given.</summary>
		ExcludeChildren
	}
}
