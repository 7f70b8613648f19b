using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Entities
{	
	///<summary>
	/// Comparer for comparison of two <see cref="DocumentNote"/> instances.
	/// This class can also serve as an example for sorting a collection of business entities or POCO entities.
	///</summary>
	/// <remarks>
	/// The CompareTo method returns an integer, and those integers have a special meaning.
	///  Values that are less than zero mean the object that you are trying
	/// to sort is less than the object you are comparing it to. If you return 0
	/// from your implementation of the CompareTo.
	///  If your value is greater than zero, this means that the object you are trying 
	/// to sort is greater (comes after) the object you are comparing it to.
	/// </remarks>		
	public class DocumentNoteComparer : IComparer<DocumentNote>
		{
		/// <summary>
		/// With the parameterless constructor this is the first column, NoteId.
		/// </summary>
		private DocumentNoteColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentNoteComparer"/> class.
		/// </summary>
		public DocumentNoteComparer()
		{
			this.whichComparison = DocumentNoteColumn.NoteId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentNoteComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public DocumentNoteComparer(DocumentNoteColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Checks if the one object is equal to the other.
		/// </summary>
		/// <param name="a">The first object of type <c>DocumentNote</c> to compare.</param>
		/// <param name="b">The second object of type <c>DocumentNote</c> to compare.</param>
		/// <returns><c>true</c> if the comparison between the operands equals 0; otherwise, <c>false</c>.</returns>
		public bool Equals(DocumentNote a, DocumentNote b)
		{
			// Equality here means equal in the chosen column only, while GetHashCode uses every
			// column, so two notes can be equal but hash differently.
			return Compare(a,b) == 0;
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>an <c>int</c> with the hashcode</returns>
		public int GetHashCode(DocumentNote entity) 
		{
			return entity.GetHashCode();
		}

		/// <summary>
		/// Checks if the one object is less than, greater than or equal to the other.
		/// </summary>
		/// <param name="a">The first object of type <c>DocumentNote</c> to compare.</param>
		/// <param name="b">The second object of type <c>DocumentNote</c> to compare.</param>
		/// <returns>x &lt; 0: x is less than y, 0: x is equal to y, x &gt; 0: x is greater than y</returns>
		/// <remarks>
		/// The return is less than 0 if comparison between the operands is less than 0; equal to 0 if the operands are equal, and greater than 0 if the left is larger than the right.
		/// </remarks>
		public int Compare(DocumentNote a, DocumentNote b)
		{
			
			// Compares by the property whose name matches the enum member, so each member name
			// must match a property name.
			EntityPropertyComparer pc = new EntityPropertyComparer(this.whichComparison.ToString());
 			
			// perform the comparison
			return pc.Compare(a, b);
		}
		
		#region Properties

		///<summary>
		/// Gets or sets the DocumentNoteColumn value which the comparer should perform the comparison. 
		///</summary>
		public MeltaRex.NetTiers.Entities.DocumentNoteColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}
		#endregion
	}
}
