#region Using directives

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyValueToolTipComparer
	
	/// <summary>
	/// Compares two IDocumentPropertyValueToolTip objects by their properties.
	/// </summary>
	public class DocumentPropertyValueToolTipComparer : IComparer<DocumentPropertyValueToolTip>
	{
		/// <summary>
		/// Defaults to the first column, PropertyValueId, when the parameterless constructor is used.
		/// </summary>
		private DocumentPropertyValueToolTipColumn whichComparison;
		
		/// <summary>
		/// Instantiates a new instance of a <see cref="DocumentPropertyValueToolTipComparer"/>.
		/// </summary>
		public DocumentPropertyValueToolTipComparer()
		{
			this.whichComparison = DocumentPropertyValueToolTipColumn.PropertyValueId;
		}

		/// <summary>
		/// Instantiates a new instance of a <see cref="DocumentPropertyValueToolTipComparer"/> which will use the 
		/// property indicated to determine the result.
		/// </summary>
		/// <param name="column">A property of the <see cref="DocumentPropertyValueToolTip"/> object to be compared.</param>
		public DocumentPropertyValueToolTipComparer(DocumentPropertyValueToolTipColumn column)
		{
			this.whichComparison = column;
		}
	
		#region IEqualityComparer<DocumentPropertyValueToolTip> Members
		
		/// <summary>
		/// Determines if the two objects have equal values.
		/// </summary>
		/// <param name="a">The first <see cref="DocumentPropertyValueToolTip"/>.</param>
		/// <param name="b">The second <see cref="DocumentPropertyValueToolTip"/>.</param>
		/// <returns>true if the values are equal, false otherwise.</returns>
		public bool Equals(DocumentPropertyValueToolTip a, DocumentPropertyValueToolTip b)
		{
			// Equality here means the selected column compares equal, which can disagree with
			// GetHashCode below, since that hashes both the id and the tooltip.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Gets a hash code for the supplied instance.
		/// </summary>
		/// <param name="entity">A <see cref="DocumentPropertyValueToolTip"/> instance.</param>
		/// <returns>The hash code of the entity.</returns>
		public int GetHashCode(DocumentPropertyValueToolTip entity)
		{
			// Throws on a null entity; the hash spans both fields no matter which column is
			// compared.
			return entity.GetHashCode();
		}
		
		#endregion
		
		#region IComparer<IDocumentPropertyValueToolTip> Members

		/// <summary>Determines the relative sort order of two objects by comparing their column values.</summary>
		/// <param name="a">The first <see cref="DocumentPropertyValueToolTip"/>.</param>
		/// <param name="b">The second <see cref="DocumentPropertyValueToolTip"/>.</param>
		/// <returns>Negative if 'a' is less than 'b', 0 if they are equal, positive if 'a' is greater than 'b'.</returns>
		public int Compare(DocumentPropertyValueToolTip a, DocumentPropertyValueToolTip b)
		{
			// The enum member's name is used as the property name, so the enum members have to
			// match the property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>Gets or sets the DocumentPropertyValueToolTipColumn that instances of this class will compare.
		/// </summary>
		public DocumentPropertyValueToolTipColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		
		#endregion
	}

	#endregion
} // End Namespace
