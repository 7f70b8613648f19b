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
	/// Provides a strongly-typed implementation of the <see cref="System.Collections.IComparer"/> class for the <see cref="UserLog"/> class.
	///</summary>
	public class UserLogComparer : IComparer<UserLog>
	{
		private UserLogColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogComparer"/> class.
		/// </summary>
		public UserLogComparer()
		{
			// default constructor
			whichComparison = UserLogColumn.UserId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogComparer"/> class.
		/// </summary>
		/// <param name="column">The <see cref="UserLogColumn"/> to perform the comparisons on.</param>
		public UserLogComparer(UserLogColumn column)
		{
			// Without this, the comparer uses the first column, UserId.
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> instances are considered equal.
		/// </summary>
		/// <param name="a">The first <see cref="UserLog"/> to compare.</param>
		/// <param name="b">The second <see cref="UserLog"/> to compare. </param>
		/// <returns>true if the values of a and b are equal; otherwise, false. </returns>
		public bool Equals(UserLog a, UserLog b)
		{
			// Equality here means equal on the chosen column only, so two logs with the same
			// column value count as equal even when other fields differ.
			return(Compare(a, b) == 0);
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <param name="entity">The <see cref="UserLog"/> to perform the hash algorithm on.</param>
		/// <remarks>
		///	This is the Hash function for the Entity
		///</remarks>
		/// <returns>A hash code for the current <see cref="UserLog"/></returns>
		public int GetHashCode(UserLog entity)
		{
			// Hashes the whole entity rather than the compared column, so logs equal under this
			// comparer can still get different hash codes.
			return(entity.GetHashCode());
		}
		
		/// <summary>
		/// Compares the components of two instances of <see cref="UserLog"/>.
		/// </summary>
		/// <param name="a">The first <see cref="UserLog"/> to compare.</param>
		/// <param name="b">The second <see cref="UserLog"/> to compare.</param>
		/// <remarks>
		///	This is currently implemented with reflection based on the 
		///	'WhichComparison' property. Unless you are dealing with
		///	a large number of entity object, it will not be a problem.
		///	Otherwise you may need to extend this and make a version
		///	that is based on a switch statement when a large number of
		///	comparison are necessary.
		///</remarks>
		/// <returns>Either 0, -1 or +1. </returns>
		public int Compare(UserLog a, UserLog b)
		{
			// A new reflection-based comparer is built on every call, keyed by the enum member's
			// name, so each enum name must match a property name of UserLog.
			EntityPropertyComparer entityComparer = new EntityPropertyComparer(whichComparison.ToString());
			return entityComparer.Compare(a, b);
		}
		
		/// <value>The <see cref="UserLogColumn"/> to call the comparisons on.</value>
		public UserLogColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	} // End Class

} // End Namespace
