using MeltaRex.NetTiers.Entities;
using System;
using System.Collections.Generic;
using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		A custom type-safe comparer for the DocumentGroupNode object.
	///		<seealso cref="DocumentGroupNode"/>
	/// </summary>
	public class DocumentGroupNodeComparer : IComparer<DocumentGroupNode>
	{
		/// <summary>
		/// Left unset this holds the first column, NodeId, and that member's name is the property
		/// the comparer compares by.
		/// </summary>
		private DocumentGroupNodeColumn whichComparison;

		/// <summary>
		///		Initializes an instance of an object that implements the 
		///		IComparer interface to compare DocumentGroupNode entities.
		///	<seealso cref="System.Collections.IComparer"/>
		/// </summary>
		/// <remarks>
		///		The DocumentGroupNodeComparer, by default, compares primary key values
		///		if no DocumentGroupNode.DocumentGroupNodeColumn is specified.
		/// </remarks>
		public DocumentGroupNodeComparer()
		{
			this.whichComparison = DocumentGroupNodeColumn.NodeId;
		}
		
		/// <summary>
		///		Initializes an instance of an object that implements the 
		///		IComparer interface to compare DocumentGroupNode entities.
		///	</summary>
		/// <param name="column">
		///		The DocumentGroupNode.DocumentGroupNodeColumn name to compare to.
		///		<seealso cref="DocumentGroupNode.DocumentGroupNodeColumn"/>
		///	<seealso cref="System.Collections.IComparer"/>
		/// </param>
		public DocumentGroupNodeComparer(DocumentGroupNodeColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determine if two DocumentGroupNode objects are equal.
		/// </summary>
		/// <param name="a">The DocumentGroupNode b1 to compare.</param>
		/// <param name="b">The DocumentGroupNode b2 to compare.</param>
		/// <returns>A Boolean indicating if the two DocumentGroupNode objects are equal or not.</returns>
		public bool Equals(DocumentGroupNode a, DocumentGroupNode b)
		{
			// Equality here means only that the chosen column compares equal, so two different
			// entities can be equal under this comparer.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns a hashcode for the specified DocumentGroupNode.
		/// </summary>
		/// <param name="entity">The DocumentGroupNode.</param>
		/// <returns>An Int32 value representing the hashcode for the specified DocumentGroupNode.</returns>
		public int GetHashCode(DocumentGroupNode entity)
		{
			// The hash comes from the entity's own GetHashCode and ignores the chosen column, so
			// it does not follow the Equals above.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Performs case-insensitive comparison of two 
		/// DocumentGroupNode objects of the same type and returns 
		/// a value indicating whether one is less than, equal to, 
		/// or greater than the other.
		/// <seealso cref="DocumentGroupNode.DocumentGroupNodeColumn"/>
		/// </summary>
		/// <remarks>
		///		The DocumentGroupNodeComparer, by default, compares primary key values
		///		if no DocumentGroupNode.DocumentGroupNodeColumn is specified. Use the 
		///		DocumentGroupNode.ColumnComparison property to specify which 
		///		DocumentGroupNode.DocumentGroupNodeColumn to compare with.
		/// </remarks>
		public int Compare(DocumentGroupNode a, DocumentGroupNode b)
		{
			// Compare using the selected property
			EntityPropertyComparer theComparer = new EntityPropertyComparer(whichComparison.ToString());
			return theComparer.Compare(a, b);
		}

		/// <summary>
		///		Gets or sets the DocumentGroupNode.DocumentGroupNodeColumn name to comparison compare.
		///		<seealso cref="DocumentGroupNode.DocumentGroupNodeColumn"/>
		/// </summary>
		/// <remarks>
		///		Setting this property to the _DocumentGroupNode_Node will compare
		///		to the same column the key uses.
		/// </remarks>
		/// <value>An DocumentGroupNode.DocumentGroupNodeColumn name to comparison compare.</value>
		public DocumentGroupNodeColumn WhichComparison
		{
			get
			{
				return whichComparison;
			}
			set
			{
				// Changing this while a sort is running gives an inconsistent order.
				whichComparison = value;
			}
		}

	}
}
