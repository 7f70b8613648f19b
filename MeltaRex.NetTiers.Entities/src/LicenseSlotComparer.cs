#region Using Directives

using System.Collections.Generic;
using MeltaRex.NetTiers;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region Comparer class
	/// <summary>
	/// Provides the compare logic associated with the corresponding entity type.
	/// </summary>
	public class LicenseSlotComparer : IComparer<LicenseSlot>
	{
		#region Private members
		
	    /// <summary>
	    /// Defaults to the first LicenseSlotColumn member when the parameterless constructor is
	    /// used.
	    /// </summary>
	    private LicenseSlotColumn whichComparison;
	    
	    #endregion
	        
        /// <summary>
        /// Instantiates a new <c>LicenseSlotComparer</c> object.
        /// </summary>
        public LicenseSlotComparer()
        {
            this.whichComparison = LicenseSlotColumn.Id;
        }
        
	    /// <summary>
	    /// Instantiates a new <c>LicenseSlotComparer</c> object and 
	    /// sets the comparison to be made on the basis of the property 
	    /// specified.
	    /// </summary>
	    /// <param name="column">Specifies the property based on which the comparison 
	    /// is to be done</param>
	    public LicenseSlotComparer( LicenseSlotColumn column )
        {
            this.whichComparison = column;
        }
        
		#region IEqualityComparer<LicenseSlot>
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">The first object of type <see cref="LicenseSlot"/> to compare.</param>
		/// <param name="b">The second object of type <see cref="LicenseSlot"/> to compare.</param>
		/// <returns>true if the specified objects are equal; otherwise, false.</returns>
		public bool Equals(LicenseSlot a, LicenseSlot b)
		{
			// Equality here means equal only in the chosen column, so entities that differ
			// elsewhere still compare equal.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the entity this comparer serves.
		/// </summary>
		/// <param name="entity">An entity of type <see cref="LicenseSlot"/> for which to return a hash code.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(LicenseSlot entity)
		{
			// Hashes every column, not just the compared one, so two entities this comparer calls
			// equal can hash differently; do not rely on it for hashed lookups.
			return entity.GetHashCode();
		}
		
		#endregion
		
		/// <summary>
		/// Compares the current instance with another object of the same type and returns 
		/// an integer that indicates whether the current <see cref="LicenseSlot"/> instance precedes, 
		/// follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="a">An object to compare with this instance.</param>
		/// <param name="b">An object to compare with this instance.</param>
		/// <returns>A 32-bit signed integer that indicates the relative order of the objects being compared.
		/// The return value has these meanings: Value Meaning Less than zero This instance is less than 
		/// <c>obj</c>. Zero This instance is equal to <c>obj</c>. Greater than zero This instance is greater 
		/// than <c>obj</c>.</returns>
		public int Compare(LicenseSlot a, LicenseSlot b)
		{
			// The enum name is passed as the property name, so each member must match a property
			// of LicenseSlot.
			EntityPropertyComparer comparer = new EntityPropertyComparer( whichComparison.ToString() );
			return comparer.Compare(a, b);
		}
		
		#region Properties
		
		/// <summary>
		/// Gets or sets which Column should be used for comparison.
		/// </summary>
	    public LicenseSlotColumn WhichComparison
	    {
	        get { return whichComparison; }
	        set { whichComparison = value; }
        }
		
	    		
		#endregion
	}
	#endregion Comparer Classes
}
