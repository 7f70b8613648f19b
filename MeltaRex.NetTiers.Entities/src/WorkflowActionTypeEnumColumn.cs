#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionTypeEnumColumn Enum

	/// <summary>
	/// Enumerate the Workflow_ActionTypeEnum columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowActionTypeEnumColumn
	{
        /// <summary>
        /// Action Type Enum Id : 
		/// </summary>
		[EnumTextValue("Action Type Enum Id")]
		[ColumnEnum("ActionTypeEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionTypeEnumId = 1,
        /// <summary>
        /// Name : 
		/// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
        Name = 2,
	}//End enum

	#endregion WorkflowActionTypeEnumColumn Enum
}
