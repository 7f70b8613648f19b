#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionEnumColumn Enum

	/// <summary>
	/// Enumerate the Workflow_TriggerOptionEnum columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowTriggerOptionEnumColumn
	{
        /// <summary>
        /// Trigger Option Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Option Enum Id")]
		[ColumnEnum("TriggerOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TriggerOptionEnumId = 1,
        /// <summary>
        /// Name : 
		/// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
        Name = 2,
        /// <summary>
        /// Trigger Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Enum Id")]
		[ColumnEnum("TriggerEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		TriggerEnumId = 3,
        /// <summary>
        /// Required : 
		/// </summary>
		[EnumTextValue("Required")]
		[ColumnEnum("Required", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Required = 4,
	}//End enum

	#endregion WorkflowTriggerOptionEnumColumn Enum
}
