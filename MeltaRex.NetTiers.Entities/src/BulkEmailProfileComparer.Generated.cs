#region Using Directives
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region BulkEmailProfileComparer

	/// <summary>
	/// The BulkEmailProfileComparer Class
	/// </summary>
	/// 
	public class BulkEmailProfileComparer : System.Collections.Generic.IComparer<BulkEmailProfile>
	{ 
		/// <summary>
		/// Defaults to the first column, Id, when the parameterless constructor is used, so
		/// sorting goes by that column until WhichComparison is set.
		/// </summary>
		private BulkEmailProfileColumn whichComparison;

		/// <summary>
		/// The constructor.
		/// </summary>
		public BulkEmailProfileComparer()
		{
			this.whichComparison = BulkEmailProfileColumn.Id;
		}
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public BulkEmailProfileComparer(BulkEmailProfileColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Passed a and b, returns true if both compare as equal.
		/// </summary>
		public bool Equals(BulkEmailProfile a, BulkEmailProfile b)
		{
			// Equality here means equal on the chosen column only, not equal in every field.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// GetHashCode
		/// </summary>
		public int GetHashCode(BulkEmailProfile entity)
		{
			// Uses the entity's own hash code, which can differ for two entities that compare
			// equal on the chosen column.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Passed a and b, returns 0 if equal, -1 if a is less than b
		/// or 1 if a is greater than b.
		/// </summary>
		public int Compare(BulkEmailProfile a, BulkEmailProfile b)
		{
		// The column name is passed as text, so each enum member's name has to match a property
		// name on the entity.
		EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
		return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// The type of comparison we should perform on our object.
		/// </summary>
		public BulkEmailProfileColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}
	}// End Class
	#endregion
} // end namespace
