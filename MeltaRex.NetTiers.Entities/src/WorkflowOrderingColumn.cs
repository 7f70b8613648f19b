#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowOrderingColumn Enum

	/// <summary>
	/// Enumerate the Workflow_Ordering columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowOrderingColumn
	{
        /// <summary>
        /// Workflow Id : 
		/// </summary>
		[EnumTextValue("Workflow Id")]
		[ColumnEnum("WorkflowId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		WorkflowId = 1,
        /// <summary>
        /// Ordering : 
		/// </summary>
		[EnumTextValue("Ordering")]
		[ColumnEnum("Ordering", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		Ordering = 2,
	}//End enum

	#endregion WorkflowOrderingColumn Enum
}
