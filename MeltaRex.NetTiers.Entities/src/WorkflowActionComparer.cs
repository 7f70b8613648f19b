using System;
using System.Collections;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionComparer
	/// <summary>
	/// IComparer for the WorkflowAction entity.
	/// </summary>
	public class WorkflowActionComparer : System.Collections.Generic.IComparer<WorkflowAction>
	{
		private WorkflowActionColumn whichComparison;
		
		/// <summary>
		/// ctor
		/// </summary>
		public WorkflowActionComparer()
		{
			this.whichComparison = WorkflowActionColumn.ActionId;
		}
		
		/// <summary>
		/// ctor
		/// </summary>
		public WorkflowActionComparer(WorkflowActionColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Returns whether the first Object is equals to the second object.
		/// </summary>
		public bool Equals(WorkflowAction a, WorkflowAction b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets the a hash code for the Object.
		/// </summary>
		public int GetHashCode(WorkflowAction entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// IComparerImplementation
		/// </summary>
		public int Compare(WorkflowAction a, WorkflowAction b)
		{
			// The column enum name is used as the property name, so enum members must match
			// property names; a new comparer is made per call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparison.
		/// </summary>
		/// <value>The comparison.</value>
		public WorkflowActionColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
	#endregion
}
