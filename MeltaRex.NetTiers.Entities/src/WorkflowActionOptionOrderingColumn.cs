#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOptionOrderingColumn Enum

	/// <summary>
	/// Enumerate the Workflow_ActionOptionOrdering columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowActionOptionOrderingColumn
	{
        /// <summary>
        /// Workflow Action Option Id : 
		/// </summary>
		[EnumTextValue("Workflow Action Option Id")]
		[ColumnEnum("WorkflowActionOptionId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		WorkflowActionOptionId = 1,
        /// <summary>
        /// Ordering : 
		/// </summary>
		[EnumTextValue("Ordering")]
		[ColumnEnum("Ordering", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		Ordering = 2,
	}//End enum

	#endregion WorkflowActionOptionOrderingColumn Enum
}
