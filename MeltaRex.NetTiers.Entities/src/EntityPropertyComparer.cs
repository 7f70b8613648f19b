using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Compares two entities by the value of one of their properties.
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private readonly string propertyName;

		/// <summary>
		/// Creates a comparer on the named property.
		/// </summary>
		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>
		/// Compares the property values of a and b; null sorts first.
		/// </summary>
		public int Compare(object a, object b)
		{
			return Comparer.Default.Compare(EntityUtil.GetPropertyValue(a, this.propertyName), EntityUtil.GetPropertyValue(b, this.propertyName));
		}
	}
}
