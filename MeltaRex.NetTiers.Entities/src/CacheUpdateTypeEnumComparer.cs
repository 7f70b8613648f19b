using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Comparer class for comparing two CacheUpdateTypeEnum instances.
	/// </summary>
	public class CacheUpdateTypeEnumComparer : IComparer<CacheUpdateTypeEnum>
	{
		/// <summary>
		/// With the parameterless constructor this uses the first column, Id, as the sort
		/// column.
		/// </summary>
		private CacheUpdateTypeEnumColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumComparer"/> class.
		/// </summary>
		public CacheUpdateTypeEnumComparer()
		{
			this.whichComparison = CacheUpdateTypeEnumColumn.Id;
		}
		
		/// <summary>
		/// Initializes a new instance of the<see cref="CacheUpdateTypeEnumComparer"/> class.
		/// </summary>
		/// <param name="column"></param>
		public CacheUpdateTypeEnumComparer(CacheUpdateTypeEnumColumn column)
		{
			this.whichComparison = column;
		}
		
		#region IComparer<CacheUpdateTypeEnum> Members
		
		/// <summary>
		/// Compares two instances of CacheUpdateTypeEnum and returns an integer indicating
		/// whether the first instance is less than, equal to, or greater than the 
		/// second instance.
		/// </summary>
		/// <param name="a">The first CacheUpdateTypeEnum instance.</param>
		/// <param name="b">The second CacheUpdateTypeEnum instance.</param>
		/// <returns></returns>
		public int Compare(CacheUpdateTypeEnum a, CacheUpdateTypeEnum b)
		{
			// The property is looked up by the enum member's name, so member names must match the
			// entity property names.
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}
		
		
		/// <summary>
		/// Determines whether the specified CacheUpdateTypeEnum instances are considered equal.
		/// </summary>
		/// <param name="a">The first CacheUpdateTypeEnum instance to compare.</param>
		/// <param name="b">The second CacheUpdateTypeEnum instance to compare. </param>
		/// <returns></returns>
		public bool Equals( CacheUpdateTypeEnum a, CacheUpdateTypeEnum b )
		{
			// Equal means equal on the chosen column only, which can disagree with GetHashCode,
			// since that hashes all fields.
			return Compare( a , b ) == 0 ;
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <param name="entity">The CacheUpdateTypeEnum instance for which a hash function is to be retrieved. </param>
		/// <returns></returns>
		public int GetHashCode( CacheUpdateTypeEnum entity )
		{
			// A null entity throws here.
			return entity.GetHashCode();
		}

		#region WhichComparison Property
		/// <summary>
		/// Gets or sets a value indicating which comparison (column) indexed method to use in comparison operations.
		/// </summary>
		/// <value>The type of comparison.</value>
		public CacheUpdateTypeEnumColumn WhichComparison
		{
			get {return this.whichComparison;}
			set {this.whichComparison = value; }
		}
		#endregion

		#endregion
		
	}
}
