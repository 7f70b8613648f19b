#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionColumn Enum

	/// <summary>
	/// Enumerate the Workflow_TriggerOption columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowTriggerOptionColumn
	{
        /// <summary>
        /// Workflow Id : 
		/// </summary>
		[EnumTextValue("Workflow Id")]
		[ColumnEnum("WorkflowId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		WorkflowId = 1,
        /// <summary>
        /// Trigger Option Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Option Enum Id")]
		[ColumnEnum("TriggerOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		TriggerOptionEnumId = 2,
        /// <summary>
        /// Value : 
		/// </summary>
        [EnumTextValue("Value")]
        [ColumnEnum("Value", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
        Value = 3,
        /// <summary>
        /// Trigger Option Id : 
		/// </summary>
		[EnumTextValue("Trigger Option Id")]
		[ColumnEnum("TriggerOptionId", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		TriggerOptionId = 4,
	}//End enum

	#endregion WorkflowTriggerOptionColumn Enum
}
