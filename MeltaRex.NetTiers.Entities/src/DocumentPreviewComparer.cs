using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Compares two instances of <see cref="DocumentPreview"/> class.
	/// </summary>
	public class DocumentPreviewComparer : IComparer<DocumentPreview>
	{
		/// <summary>
		/// Defaults to the first enum member if no column is given or set.
		/// </summary>
		private DocumentPreviewColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreviewComparer"/> class.
		/// </summary>
		public DocumentPreviewComparer() { this.whichComparison = DocumentPreviewColumn.DocumentId; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreviewComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentPreviewComparer(DocumentPreviewColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// IComparer<DocumentPreview> Members
		/// </summary>
		public bool Equals(DocumentPreview a, DocumentPreview b)
		{
			// True whenever the selected column compares equal, even for different rows.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// IComparer<DocumentPreview> Members
		/// </summary>
		public int GetHashCode(DocumentPreview entity)
		{
			// Uses the entity's full value hash, which can differ for entities this comparer calls
			// equal.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares the specified a.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		public int Compare(DocumentPreview a, DocumentPreview b)
		{
			// The enum name is passed as the property name, so enum members must match property
			// names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column that will be used in the comparison.
		/// </summary>
		public DocumentPreviewColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
