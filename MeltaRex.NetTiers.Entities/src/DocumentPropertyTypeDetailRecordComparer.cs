using System;
using System.Collections.Generic;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is a DocumentPropertyTypeDetailRecord comparer.
	/// </summary>	
	public class DocumentPropertyTypeDetailRecordComparer : System.Collections.Generic.IComparer<DocumentPropertyTypeDetailRecord>
	{
		/// <summary>
		/// Defaults to the first enum member when the parameterless constructor is used.
		/// </summary>
		private DocumentPropertyTypeDetailRecordColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordComparer"/> class.	
		/// </summary>
		public DocumentPropertyTypeDetailRecordComparer()
		{
			whichComparison = DocumentPropertyTypeDetailRecordColumn.ParentPropertyValueId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecordComparer"/> class.	
		/// </summary>
		/// <param name="column">The <see cref="DocumentPropertyTypeDetailRecordColumn"/> for comparison.</param>
		public DocumentPropertyTypeDetailRecordComparer(DocumentPropertyTypeDetailRecordColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="Object"/> are equal.
		/// </summary>
		/// <param name="a">The C1 to compare.</param>
		/// <param name="b">The C2 to compare.</param>
		/// <returns>
		/// 	<c>true</c> if the specified objects are equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(DocumentPropertyTypeDetailRecord a, DocumentPropertyTypeDetailRecord b)
		{
		    // Equality here depends on the one chosen column, so rows with different keys can be
		    // equal. This does not fit GetHashCode, which hashes both key values.
		    return Compare(a,b) == 0;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>
		/// A hash code for the specified object.
		/// </returns>
		public int GetHashCode(DocumentPropertyTypeDetailRecord entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Determines if the <see cref="DocumentPropertyTypeDetailRecord"/> objects are equal
		/// </summary>
		/// <param name="a">The C1 to compare.</param>
		/// <param name="b">The C2 to compare.</param>
		/// <returns></returns>
		public int Compare(DocumentPropertyTypeDetailRecord a, DocumentPropertyTypeDetailRecord b)
		{
			// EntityPropertyComparer is given the property whose name matches the enum member
			// name. A new comparer is built on each call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets which field to use for comparison.
		/// </summary>
		/// <value>The column value.</value>
		public DocumentPropertyTypeDetailRecordColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}

	}
}
