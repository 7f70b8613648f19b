#region Using Directives

using System;
using MeltaRex.NetTiers.Entities;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// IComparer implementation providing support for sorting
	/// of <see cref="DocumentPropertyTypeRelationshipBase"/> instances.
	/// </summary>
	/// <remarks>
	/// Used by <see cref="MeltaRex.NetTiers.Entities.TList"/> objects, to sort the list of entities.
	/// <para>
	/// The comparison process will sort based on one or more private fields of the entity.
	/// The private fields that have been defined in the NetTiers.config as excluded from this process are not supported.</para>
	/// </remarks>
	#region Example
	/// <example>
	/// You need to sort a TList resulting from accessing your middle-tier and associated business
	/// logic layer:
	/// <code>
	/// TList&lt;Product&gt; products = ProductManager.GetProduct();
	/// 
	/// // set some filters, do some work, etc.. then
	/// // sort the results before opening your form
	/// products.Sort();
	/// </code>
	/// <para>Following, is an example of implementing your own custom sort does:</para>
	/// <code>
	///// custom sorter that sorts using Id, in decending order
	///DocumentPropertyTypeRelationshipComparer comparer = new DocumentPropertyTypeRelationshipComparer(DocumentPropertyTypeRelationshipColumn.Id);
	///comparer.SortDescending = true;
	///products.Sort(comparer);
	/// </code>
	/// <para>
	/// This code invokes the Sort() method that takes a comparer, and sorts the products instances
	/// by Id in descending order.	/// </para>
	/// </example>
	#endregion
	public class DocumentPropertyTypeRelationshipComparer : System.Collections.Generic.IComparer<DocumentPropertyTypeRelationship>
	{
		#region private fields
		/// <summary>
		/// With the parameterless constructor this is the first column, Id.
		/// </summary>
		private DocumentPropertyTypeRelationshipColumn whichComparison;
		#endregion
		
		/// <summary>
		/// Creates an instance of the <see cref="DocumentPropertyTypeRelationshipComparer"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipComparer()
		{
			whichComparison = DocumentPropertyTypeRelationshipColumn.Id;
		}

		/// <summary>
		/// Creates an instance of the <see cref="DocumentPropertyTypeRelationshipComparer"/>
		/// class with comparison targeted for a specific column.
		/// </summary>
		/// <param name="column">Column to run comparison on.</param>
		/// <remarks>Comparison is implemented by column that was given.</remarks>
		public DocumentPropertyTypeRelationshipComparer(DocumentPropertyTypeRelationshipColumn column)
		{
			whichComparison = column;
		}
		
		#region IComparer<DocumentPropertyTypeRelationship> Members

		#region Equals
		/// <summary>
		/// Returns if the items are equal.
		/// </summary>
		/// <param name="a">First object.</param>
		/// <param name="b">Second object.</param>
		/// <returns>True or False.</returns>
		public bool Equals(DocumentPropertyTypeRelationship a, DocumentPropertyTypeRelationship b)
		{
			// Equal means equal on the chosen column only, not on every field.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Return the hashcode of the passed in entity.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int GetHashCode(DocumentPropertyTypeRelationship entity)
		{
			// Uses the entity's XOR hash, which does not match Equals here. Two entities equal on
			// one column can have different hashes.
			return entity.GetHashCode();
		}
		#endregion

		#region Compare
		/// <summary>
		/// Performs the sort on the given objects.
		/// </summary>
		/// <param name="a">First object.</param>
		/// <param name="b">Second object.</param>
		/// <returns>The result of the comparison.</returns>
		public int Compare(DocumentPropertyTypeRelationship a, DocumentPropertyTypeRelationship b)
		{
			// The enum name is used as the property name to compare, so enum members must match
			// property names exactly. A new comparer is built on every call.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a,b);
		}
		#endregion

		#endregion
		
		#region Property WhichComparison
		/// <summary>
		/// Column to run comparison on.
		/// </summary>
		public DocumentPropertyTypeRelationshipColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion
	}
}
