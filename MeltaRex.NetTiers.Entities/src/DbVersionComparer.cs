#region using directives
using System;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Provides a IComparer implementation for 
	///	<see cref="DbVersionColumn"/> instances.
	///</summary>
	public class DbVersionComparer : IComparer<DbVersion>
	{
		/// <summary>
		/// This is the column used for sorting. The parameterless constructor sets it to the
		/// first column, VersionId, until WhichComparison is set.
		/// </summary>
		private DbVersionColumn whichComparison;
		///<summary>
		/// Creates an instance of <see cref="DbVersionComparer"/> class.
		///</summary>
		public DbVersionComparer() { whichComparison = DbVersionColumn.VersionId; }
		
		///<summary>
		/// A <see cref="DbVersionColumn"/> instance
		/// to determine sorting the <see cref="DbVersionColumn"/> class.
		///</summary>
		public DbVersionComparer(DbVersionColumn column)
		{
			whichComparison = column;
		}
		
		///<summary>
		/// Determines whether two Object instances are equal.
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>True if the specified Object is equal to the current Object; otherwise, false.</returns>
		public bool Equals(DbVersion a, DbVersion b)
		{
			// Two versions count as equal here when the chosen column compares equal, even if
			// other fields differ.
			return Compare(a, b) == 0 ? true : false;
		}
		
		///<summary>
		///  Returns a hash code for this instance.
		///</summary>
		///<param name="entity">A <see cref="DbVersion"/> instance.</param>
		///<returns>A hash code for the current Object.</returns>
		public int GetHashCode(DbVersion entity)
		{
			// This hash comes from all of the entity's values, not from the compared column, so it
			// need not agree with Equals above.
			return entity.GetHashCode();
		}

		///<summary>
		///  Compares two instances and returns an indication of
		///  their relative values.
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>A signed number indicating the relative values of this instance and value.</returns>
		public int Compare(DbVersion a, DbVersion b)
		{
			// A new comparer is built on every call, looked up by the enum name. The name must
			// match a DbVersion property.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		///<summary>
		///  The <see cref="DbVersionColumn"/> to compare.
		///</summary>
		public DbVersionColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
