using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Custom comparer that deals with DocumentLock objects
	/// </summary>
	public class DocumentLockComparer : IComparer<DocumentLock>
	{
		#region Private Member Variables
	
		/// <summary>
		/// Left unset, this holds the first DocumentLockColumn member, which is DocumentId.
		/// </summary>
		private DocumentLockColumn whichComparison;

		#endregion
	
		#region Constructors
	
			public DocumentLockComparer()
		{
			whichComparison = DocumentLockColumn.DocumentId;
		}

		/// <summary>
		/// Creates a comparer that is specific for sorts
		/// based on a particular field/property.
		/// </summary>
	    public DocumentLockComparer(DocumentLockColumn column)
	    {
	        whichComparison = column;
	    }
	
		#endregion

        #region IComparer<DocumentLock> Members

		/// <summary>
		/// Determines whether two DocumentLock objects are equal
		/// </summary>
		public bool Equals(DocumentLock a, DocumentLock b)
		{
			// Equality means only the selected column matches, not the whole entity.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets the hash code of a DocumentLock.
		/// </summary>
		public int GetHashCode(DocumentLock entity)
		{
			return entity.GetHashCode();
		}
	
		/// <summary>
		/// Represents a method that compares two objects of the same type
	    /// and returns a value indicating whether one object's
	    /// property is less than, equal to, or greater than the other.
	    /// </summary>
		/// <param name="a">The first DocumentLock object to compare.</param>
		/// <param name="b">The second DocumentLock object to compare.</param>
		/// <returns></returns>
		public int Compare(DocumentLock a, DocumentLock b)
		{
	        // The enum member name must match a DocumentLock property name.
	        EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
	        return comparer.Compare(a, b);
		}
	
	    /// <summary>
	    /// Property that gets/sets which DocumentLock property to compare.
	    /// </summary>
	    public DocumentLockColumn WhichComparison
	    {
	        get { return whichComparison; }
	        set { whichComparison = value; }
	    }
		
		#endregion		
	}
}
