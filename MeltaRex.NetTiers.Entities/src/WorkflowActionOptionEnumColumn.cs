#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOptionEnumColumn Enum

	/// <summary>
	/// Enumerate the Workflow_ActionOptionEnum columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowActionOptionEnumColumn
	{
        /// <summary>
        /// Action Option Enum Id : 
		/// </summary>
		[EnumTextValue("Action Option Enum Id")]
		[ColumnEnum("ActionOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionOptionEnumId = 1,
        /// <summary>
        /// Name : 
		/// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
        Name = 2,
	}//End enum

	#endregion WorkflowActionOptionEnumColumn Enum
}
