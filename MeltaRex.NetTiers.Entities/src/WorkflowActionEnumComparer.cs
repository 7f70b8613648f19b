using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Custom comparer that deals with WorkflowActionEnum objects
	/// </summary>
	public class WorkflowActionEnumComparer : IComparer<WorkflowActionEnum>
	{
		#region Private Member Variables
	
		/// <summary>
		/// Left unset, this holds the first WorkflowActionEnumColumn member, so the parameterless
		/// constructor sorts on that column.
		/// </summary>
		private WorkflowActionEnumColumn whichComparison;

		#endregion
	
		#region Constructors
	
			public WorkflowActionEnumComparer()
		{
			whichComparison = WorkflowActionEnumColumn.ActionEnumId;
		}

		/// <summary>
		/// Creates a comparer that is specific for sorts
		/// based on a particular field/property.
		/// </summary>
	    public WorkflowActionEnumComparer(WorkflowActionEnumColumn column)
	    {
	        whichComparison = column;
	    }
	
		#endregion

        #region IComparer<WorkflowActionEnum> Members

		/// <summary>
		/// Determines whether two WorkflowActionEnum objects are equal
		/// </summary>
		public bool Equals(WorkflowActionEnum a, WorkflowActionEnum b)
		{
			// Two entities count as equal here when the selected column alone matches, even if
			// every other value differs.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets the hash code of a WorkflowActionEnum.
		/// </summary>
		public int GetHashCode(WorkflowActionEnum entity)
		{
			return entity.GetHashCode();
		}
	
		/// <summary>
		/// Represents a method that compares two objects of the same type
	    /// and returns a value indicating whether one object's
	    /// property is less than, equal to, or greater than the other.
	    /// </summary>
		/// <param name="a">The first WorkflowActionEnum object to compare.</param>
		/// <param name="b">The second WorkflowActionEnum object to compare.</param>
		/// <returns></returns>
		public int Compare(WorkflowActionEnum a, WorkflowActionEnum b)
		{
	        // The enum member name is used as the property name, so every WorkflowActionEnumColumn
	        // member must match a property on the entity.
	        EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
	        return comparer.Compare(a, b);
		}
	
	    /// <summary>
	    /// Property that gets/sets which WorkflowActionEnum property to compare.
	    /// </summary>
	    public WorkflowActionEnumColumn WhichComparison
	    {
	        get { return whichComparison; }
	        set { whichComparison = value; }
	    }
		
		#endregion		
	}
}
