using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentData Comparer

	/// <summary>
	/// Represent the method that compares two objects of type DocumentData.
	/// </summary>
	public class DocumentDataComparer : IComparer<DocumentData>
	{
		/// <summary>
		/// Flag used to indicate the column to perform a specified comparison.
		/// </summary>
		private DocumentDataColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the ComparerType class.
		/// </summary>
		public DocumentDataComparer()
		{
			this.whichComparison = DocumentDataColumn.DocumentId;
		}
		
		/// <summary>
		/// Initializes a new instance of the ComparerType class.
		/// </summary>
		/// <param name="column">
		/// Column Type used for comparison.
		/// </param>
		public DocumentDataComparer(DocumentDataColumn column)
		{
			// The parameterless constructor sets the column to the first one, DocumentId.
			this.whichComparison = column;
		}

		#region IComparer Members

		/// <summary>
		/// Determines if two <see cref="DocumentData"/> types are equal.
		/// </summary>
		/// <param name="a">First instance</param>
		/// <param name="b">Second instance</param>
		/// <returns>True if type values are equal.</returns>
		public bool Equals(DocumentData a, DocumentData b)
		{
			// Equal here means equal in the chosen column only, not in the whole entity.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets a hash code for the given instance.
		/// </summary>
		/// <param name="entity">The instance to get a hash code for.</param>
		/// <returns>The hash code for the instance.</returns>
	    public int GetHashCode(DocumentData entity)
		{
			return entity.GetHashCode();
		}
		
		#endregion

		#region IComparer<DocumentData> Members

		/// <summary>
		/// Compares this instance to a specified instance and returns an 
		/// indication of their relative values.
		/// </summary>
		/// <param name="a">An instance to compare, or null.</param>
		/// <param name="b">An instance to compare, or null.</param>
		/// <returns>
		/// A signed integer that indicates the relative values of a and b.
		/// </returns>
		public int Compare(DocumentData a, DocumentData b)
		{
			// The column name has to match a property name on DocumentData for the property
			// comparer to find it.
			EntityPropertyComparer myComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return myComparer.Compare(a, b);
		}
		#endregion
		
		/// <summary>
		/// Gets or sets the whichComparison enum.
		/// </summary>
		/// <value>Which Comparison Used.</value>
		public DocumentDataColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
		
	} // End Class
	
	#endregion	
} // End Namespace
