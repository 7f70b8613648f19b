using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.ApplicationCoreLatest - UserLogTablesEntities NameSpace

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogObjectTypeEnumXoperationTypeEnumComparer
	
	/// <summary>
	/// Defines the object for the comparer class that is used to compare two instance of 
	/// The <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> entity.
	/// </summary>
	public class UserLogObjectTypeEnumXoperationTypeEnumComparer : IComparer<UserLogObjectTypeEnumXoperationTypeEnum>
	{
		/// <summary>
		/// Without a column this holds the first column, ObjectTypeEnumId.
		/// </summary>
		private UserLogObjectTypeEnumXoperationTypeEnumColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumComparer</c> class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumComparer() 
		{
			whichComparison = UserLogObjectTypeEnumXoperationTypeEnumColumn.ObjectTypeEnumId;
		}

		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumComparer</c> class.
		/// </summary>
		/// <param name="column">The column to compare.</param>
		public UserLogObjectTypeEnumXoperationTypeEnumComparer(UserLogObjectTypeEnumXoperationTypeEnumColumn column)
		{
			
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the two instances are equal.
		/// </summary>
		/// <param name="a">The first <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance to compare.</param>
		/// <param name="b">The second <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance to compare.</param>
		/// <returns>true if the two instances are equal; false otherwise.</returns>
		public bool Equals(UserLogObjectTypeEnumXoperationTypeEnum a, UserLogObjectTypeEnumXoperationTypeEnum b)
		{		
			// Equal means equal on the chosen column only, so this does not agree with entity
			// Equals, which compares all three columns.
			return Compare(a, b) == 0;		
		}

		/// <summary>
		/// Generates a hash code for the specified <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance for which we want to get a hash code.</param>
		/// <returns>A hash code for the given <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> instance.</returns>
		public int GetHashCode(UserLogObjectTypeEnumXoperationTypeEnum entity) 
		{
			// Hashes all three columns, so items equal on the chosen column can hash differently;
			// unsafe as a key comparer for hashed collections.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> and returns an indication of their relative values.
		/// </summary>
		/// <param name="a">An instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> to compare with b.</param>
		/// <param name="b">An instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> to compare with a.</param>
		/// <returns>A signed integer that indicates the relative values of a and b, as shown in the following table.</returns>
		/// <remarks>
		/// <list type="table">
		///        <listheader>
		///            <term>Value</term>
		///            <description>Meaning</description>
		///        </listheader>
		///        <item>
		///            <term>Less than zero</term>
		///            <description>a is less than b.</description>
		///        </item>
		///        <item>
		///            <term>Zero</term>
		///            <description>a equals b.</description>
		///        </item>
		///        <item>
		///            <term>Greater than zero</term>
		///            <description>a is greater than b.</description>
		///        </item>
		/// </list>
		/// </remarks>
		public int Compare(UserLogObjectTypeEnumXoperationTypeEnum a, UserLogObjectTypeEnumXoperationTypeEnum b)
		{
			// The property is found by the enum member's name, so enum names must match the
			// property names.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the column to compare.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion UserLogObjectTypeEnumXoperationTypeEnumComparer
}
#endregion
