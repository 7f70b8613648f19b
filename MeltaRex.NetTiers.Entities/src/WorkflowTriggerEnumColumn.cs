#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerEnumColumn Enum

	/// <summary>
	/// Enumerate the Workflow_TriggerEnum columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowTriggerEnumColumn
	{
        /// <summary>
        /// Trigger Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Enum Id")]
		[ColumnEnum("TriggerEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TriggerEnumId = 1,
        /// <summary>
        /// Name : 
		/// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
        Name = 2,
        /// <summary>
        /// Hidden : 
		/// </summary>
		[EnumTextValue("Hidden")]
		[ColumnEnum("Hidden", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Hidden = 3,
	}//End enum

	#endregion WorkflowTriggerEnumColumn Enum
}
