#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Provides a strongly-typed implementation of the <see cref="System.Collections.IComparer"/> class for the <see cref="UserLogDetails"/> class.
	///</summary>
	public class UserLogDetailsComparer : IComparer<UserLogDetails>
	{
		private UserLogDetailsColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsComparer"/> class.
		/// </summary>
		public UserLogDetailsComparer()
		{
			// default constructor
			whichComparison = UserLogDetailsColumn.LogId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogDetailsComparer"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogDetailsColumn"/> to perform the comparisons on.</param>
		public UserLogDetailsComparer(UserLogDetailsColumn column)
		{
			// Without this, the comparer uses the first column, LogId.
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> instances are considered equal.
		/// </summary>
		/// <param name="a">The first <see cref="UserLogDetails"/> to compare.</param>
		/// <param name="b">The second <see cref="UserLogDetails"/> to compare. </param>
		/// <returns>true if the values of a and b are equal; otherwise, false. </returns>
		public bool Equals(UserLogDetails a, UserLogDetails b)
		{
			// Equality looks at the chosen column only, so records that differ elsewhere still
			// count as equal.
			return(Compare(a, b) == 0);
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <param name="entity">The <see cref="UserLogDetails"/> to perform the hash algorithm on.</param>
		/// <remarks>
		///	This is the Hash function for the Entity
		///</remarks>
		/// <returns>A hash code for the current <see cref="UserLogDetails"/></returns>
		public int GetHashCode(UserLogDetails entity)
		{
			// Uses the entity's hash over all fields, not the compared column, so records that are
			// equal here may hash differently.
			return(entity.GetHashCode());
		}
		
		/// <summary>
		/// Compares the components of two instances of <see cref="UserLogDetails"/>.
		/// </summary>
		/// <param name="a">The first <see cref="UserLogDetails"/> to compare.</param>
		/// <param name="b">The second <see cref="UserLogDetails"/> to compare.</param>
		/// <remarks>
		///	This is currently implemented with reflection based on the 
		///	'WhichComparison' property. Unless you are dealing with
		///	a large number of entity object, it will not be a problem.
		///	Otherwise you may need to extend this and make a version
		///	that is based on a switch statement when a large number of
		///	comparison are necessary.
		///</remarks>
		/// <returns>Either 0, -1 or +1. </returns>
		public int Compare(UserLogDetails a, UserLogDetails b)
		{
			// A reflection-based comparer is built on every call from the enum name, which must
			// match a property name on UserLogDetails.
			EntityPropertyComparer entityComparer = new EntityPropertyComparer(whichComparison.ToString());
			return entityComparer.Compare(a, b);
		}
		
		/// <value>The <see cref="UserLogDetailsColumn"/> to call the comparisons on.</value>
		public UserLogDetailsColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	} // End Class

} // End Namespace
