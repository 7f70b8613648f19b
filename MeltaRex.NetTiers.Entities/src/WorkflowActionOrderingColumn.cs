#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOrderingColumn Enum

	/// <summary>
	/// Enumerate the Workflow_ActionOrdering columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowActionOrderingColumn
	{
        /// <summary>
        /// Workflow Action Id : 
		/// </summary>
		[EnumTextValue("Workflow Action Id")]
		[ColumnEnum("WorkflowActionId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		WorkflowActionId = 1,
        /// <summary>
        /// Ordering : 
		/// </summary>
		[EnumTextValue("Ordering")]
		[ColumnEnum("Ordering", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		Ordering = 2,
	}//End enum

	#endregion WorkflowActionOrderingColumn Enum
}
