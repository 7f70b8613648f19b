using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// A bindable list of the rows of a view.
	/// </summary>
	[Serializable]
	public class VList<T> : ListBase<T>
	{
		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public VList()
		{
		}
	}
}
