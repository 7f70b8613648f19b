using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Compares two instances of <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValue"/> class.
	/// </summary>
	public class DocumentPropertyTypeRelationshipXdocumentPropertyValueComparer : IComparer<DocumentPropertyTypeRelationshipXdocumentPropertyValue>
	{
		/// <summary>
		/// Defaults to the first enum member when the parameterless constructor is used and
		/// WhichComparison is never set.
		/// </summary>
		private DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueComparer"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueComparer() { this.whichComparison = DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.Id; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueComparer(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// IComparer<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Members
		/// </summary>
		public bool Equals(DocumentPropertyTypeRelationshipXdocumentPropertyValue a, DocumentPropertyTypeRelationshipXdocumentPropertyValue b)
		{
			// Equality means only that the selected column compares equal, so two different rows
			// sharing that column value count as equal here.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// IComparer<DocumentPropertyTypeRelationshipXdocumentPropertyValue> Members
		/// </summary>
		public int GetHashCode(DocumentPropertyTypeRelationshipXdocumentPropertyValue entity)
		{
			// The hash comes from the entity's own GetHashCode, not from the chosen column, so it
			// can disagree with Equals above for entities equal only in that column.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares the specified a.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		public int Compare(DocumentPropertyTypeRelationshipXdocumentPropertyValue a, DocumentPropertyTypeRelationshipXdocumentPropertyValue b)
		{
			// The comparer is built per call from the enum name, so the column's enum name must
			// match an entity property name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column that will be used in the comparison.
		/// </summary>
		public DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
