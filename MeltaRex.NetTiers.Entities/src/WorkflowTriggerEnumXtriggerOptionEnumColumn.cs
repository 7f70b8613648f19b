#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerEnumXtriggerOptionEnumColumn Enum

	/// <summary>
	/// Enumerate the Workflow_TriggerEnumXtriggerOptionEnum columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowTriggerEnumXtriggerOptionEnumColumn
	{
        /// <summary>
        /// Trigger Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Enum Id")]
		[ColumnEnum("TriggerEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TriggerEnumId = 1,
        /// <summary>
        /// Trigger Option Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Option Enum Id")]
		[ColumnEnum("TriggerOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TriggerOptionEnumId = 2,
        /// <summary>
        /// Required : 
		/// </summary>
		[EnumTextValue("Required")]
		[ColumnEnum("Required", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Required = 3,
        /// <summary>
        /// Is Allow Multiple : 
		/// </summary>
		[EnumTextValue("Is Allow Multiple")]
		[ColumnEnum("IsAllowMultiple", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsAllowMultiple = 4,
	}//End enum

	#endregion WorkflowTriggerEnumXtriggerOptionEnumColumn Enum
}
