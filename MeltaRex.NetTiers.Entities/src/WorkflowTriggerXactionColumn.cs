#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerXactionColumn Enum

	/// <summary>
	/// Enumerate the Workflow_TriggerXaction columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowTriggerXactionColumn
	{
        /// <summary>
        /// Trigger Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Enum Id")]
		[ColumnEnum("TriggerEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		TriggerEnumId = 1,
        /// <summary>
        /// Action Enum Id : 
		/// </summary>
		[EnumTextValue("Action Enum Id")]
		[ColumnEnum("ActionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionEnumId = 2,
	}//End enum

	#endregion WorkflowTriggerXactionColumn Enum
}
