#region using directives
using System;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Provides a IComparer implementation for 
	///	<see cref="WorkflowColumn"/> instances.
	///</summary>
	public class WorkflowComparer : IComparer<Workflow>
	{
		/// <summary>
		/// Sorts by this column. The parameterless constructor sets it to the first column,
		/// WorkflowId, so a comparer built that way sorts by that column until WhichComparison is set.
		/// </summary>
		private WorkflowColumn whichComparison;
		///<summary>
		/// Creates an instance of <see cref="WorkflowComparer"/> class.
		///</summary>
		public WorkflowComparer() { whichComparison = WorkflowColumn.WorkflowId; }
		
		///<summary>
		/// A <see cref="WorkflowColumn"/> instance
		/// to determine sorting the <see cref="WorkflowColumn"/> class.
		///</summary>
		public WorkflowComparer(WorkflowColumn column)
		{
			whichComparison = column;
		}
		
		///<summary>
		/// Determines whether two Object instances are equal.
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>True if the specified Object is equal to the current Object; otherwise, false.</returns>
		public bool Equals(Workflow a, Workflow b)
		{
			// Two workflows count as equal here when the chosen column compares equal, even if
			// other fields differ.
			return Compare(a, b) == 0 ? true : false;
		}
		
		///<summary>
		///  Returns a hash code for this instance.
		///</summary>
		///<param name="entity">A <see cref="Workflow"/> instance.</param>
		///<returns>A hash code for the current Object.</returns>
		public int GetHashCode(Workflow entity)
		{
			// This hash comes from the whole entity, not from the compared column, so it need not
			// agree with Equals above.
			return entity.GetHashCode();
		}

		///<summary>
		///  Compares two instances and returns an indication of
		///  their relative values.
		///</summary>
		///<param name="a">The first object to compare.</param>
		///<param name="b">The second object to compare.</param>
		///<returns>A signed number indicating the relative values of this instance and value.</returns>
		public int Compare(Workflow a, Workflow b)
		{
			// A new property comparer is built on every call, looked up by the column's enum name.
			// The name must therefore match a Workflow property name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		///<summary>
		///  The <see cref="WorkflowColumn"/> to compare.
		///</summary>
		public WorkflowColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
