#region Using Directives

using System.Collections;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a Comparer class that can be used to sort instances of the <see cref="DocumentAdditionalXmlType"/> entity.
	/// </summary>	
	public class DocumentAdditionalXmlTypeComparer : System.Collections.Generic.IComparer<DocumentAdditionalXmlType>
	{
		#region Private variables

		/// <summary>
		/// Defaults to the first enum member when built with the parameterless constructor.
		/// </summary>
		private DocumentAdditionalXmlTypeColumn whichComparison;

		#endregion Private variables
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeComparer"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeComparer()
		{
			this.whichComparison = DocumentAdditionalXmlTypeColumn.TypeId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeComparer"/> class.
		/// </summary>
		/// <param name="column">An enum value that specifies the <see cref="DocumentAdditionalXmlType"/> instance field to sort on.</param>
		public DocumentAdditionalXmlTypeComparer(DocumentAdditionalXmlTypeColumn column)
		{
			this.whichComparison = column;
		}
		#endregion Constructors
		
		#region IComparer<DocumentAdditionalXmlType> Members

		/// <summary>
		/// Returns true if the value of the two specified objects are equal.
		/// </summary> 
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param> 
		/// <returns>True if a and b are equal; otherwise, false.</returns> 
		public bool Equals(DocumentAdditionalXmlType a, DocumentAdditionalXmlType b)
		{
			// Equality here means equal in the chosen column only, which is not the same as the
			// entity's Equals.
			return this.Compare(a, b) == 0;
		}
        
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <param name="entity">The entity object.</param>
		/// <returns>The hash code.</returns>
		public int GetHashCode(DocumentAdditionalXmlType entity)
		{
			// Hashes the whole entity while Equals compares one column, so the two can disagree in
			// hashed collections.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two instances of <see cref="DocumentAdditionalXmlType"/> and returns an integer that indicates their relative position in the sort order.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>Less than zero if <paramref name="a"/> is less than <paramref name="b"/>, zero if the two instances are equal, or greater than zero <paramref name="a"/> is greater than <paramref name="b"/>.</returns>
		public int Compare(DocumentAdditionalXmlType a, DocumentAdditionalXmlType b)
		{
			// The enum member name is used as the property name, so members must match entity
			// property names.
			EntityPropertyComparer innerComparer = new EntityPropertyComparer(whichComparison.ToString());
			return innerComparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the field to compare.
		/// </summary>
		/// <value>An enum value that specifies the <see cref="DocumentAdditionalXmlType"/> instance field to sort on.</value>
		public DocumentAdditionalXmlTypeColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion	
	}
}
