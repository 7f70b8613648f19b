#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowLastProcesedColumn Enum

	/// <summary>
	/// Enumerate the Workflow_LastProcesed columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowLastProcesedColumn
	{
        /// <summary>
        /// Workflow Id : 
		/// </summary>
		[EnumTextValue("Workflow Id")]
		[ColumnEnum("WorkflowId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		WorkflowId = 1,
        /// <summary>
        /// Last Processed : 
		/// </summary>
		[EnumTextValue("Last Processed")]
		[ColumnEnum("LastProcessed", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		LastProcessed = 2,
	}//End enum

	#endregion WorkflowLastProcesedColumn Enum
}
