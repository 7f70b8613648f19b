using System;
using System.Collections;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Comparer class for WorkflowOrdering
	/// </summary>
	public class WorkflowOrderingComparer : System.Collections.Generic.IComparer<WorkflowOrdering>
	{
		/// <summary>
		/// The default is the first column, WorkflowId, when no column is given.
		/// </summary>
		private WorkflowOrderingColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingComparer"/> class.
		/// </summary>
		public WorkflowOrderingComparer()
		{
			whichComparison = WorkflowOrderingColumn.WorkflowId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingComparer"/> class.
		/// </summary>
		public WorkflowOrderingComparer(WorkflowOrderingColumn column)
		{		
			whichComparison = column;
		}
		
		#region Equality Members

		/// <summary>
		/// Returns whether two WorkflowOrderings are equal
		/// </summary>
		/// <param name="a">The instance of WorkflowOrdering to compare.</param>
		/// <param name="b">The instance of WorkflowOrdering to compare against.</param>
		/// <returns>Whether the two WorkflowOrderings are equal</returns>
		public bool Equals(WorkflowOrdering a, WorkflowOrdering b)
		{
			// Equality here means equal only in the selected column, not in the whole entity.
			return (0 == Compare(a, b));
		}

		/// <summary>
		/// Returns the hashcode for a given WorkflowOrdering
		/// </summary>
		/// <param name="entity">The instance of WorkflowOrdering to get the hashcode for.</param>
		/// <returns>The hashcode</returns>
		public int GetHashCode(WorkflowOrdering entity)
		{
			// This hash uses both key fields, while Equals looks at one column. Two entities equal
			// on that column can hash differently, so this comparer should not be relied on for
			// hashed lookups.
			return entity.GetHashCode();
		}

		#endregion

		#region IComparer<WorkflowOrdering> Members

		/// <summary>
		/// Returns which WorkflowOrdering is larger
		/// </summary>
		/// <param name="a">The instance of WorkflowOrdering to compare.</param>
		/// <param name="b">The instance of WorkflowOrdering to compare against.</param>
		public int Compare(WorkflowOrdering a, WorkflowOrdering b)
		{
		    // The column is resolved by its enum name, so enum names must match the entity's
		    // property names. A new comparer is built on every call.
		    EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
		    return comparer.Compare(a,b);
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Comparison property 
		/// You will have to set this when you instantiate the comparer object
		/// </summary>
		public WorkflowOrderingColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion
	}
}
