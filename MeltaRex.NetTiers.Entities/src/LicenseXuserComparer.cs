#region Namespaces

using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Comparer class for LicenseXuser objects implementing the IComparer interface.
	/// </summary>
    public class LicenseXuserComparer : IComparer<LicenseXuser>
	{
		private LicenseXuserColumn whichComparison;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the LicenseXuserComparer class.
		/// </summary>
		public LicenseXuserComparer() { whichComparison = LicenseXuserColumn.Id; }
		
		///<summary>
		/// Initializes a new instance of the LicenseXuserComparer class.
		/// </summary>
		public LicenseXuserComparer(LicenseXuserColumn column)
		{
			// The default constructor sets this field to the first column, Id.
			whichComparison = column;
		}
		#endregion
		
		#region IEqualityComparer Members

		/// <summary>
		/// Returns whether the specified objects are equal. 
		/// </summary>
		/// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>True if the specified objects are equal.</returns>
        public bool Equals(LicenseXuser a, LicenseXuser b)
		{
			// Two rows count as equal when they match on the chosen column alone.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns a hash code generated from the specified key.
		/// </summary>
		/// <param name="entity">The entity to create a hash code from.</param>
		/// <returns>The generated hash code.</returns>
		public int GetHashCode(LicenseXuser entity)
		{
			// The hash is computed over all four columns, not just the chosen one.
			return entity.GetHashCode();
		}
		
		#endregion
		
		/// <summary>
		/// Compares the specified objects.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>The result of the comparison.</returns>
        public int Compare(LicenseXuser a, LicenseXuser b)
		{			
			// A new property comparer is built on every call, named after the chosen column.
			EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());
			return epc.Compare(a, b);
		}
	
		/// <summary>
		/// Gets or sets the member to do the comparison on.
		/// </summary>
		public LicenseXuserColumn WhichComparison
		{
			get {	return this.whichComparison; }
			set {	this.whichComparison = value; }
		}
	}
}
