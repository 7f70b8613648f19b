#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionOptionColumn Enum

	/// <summary>
	/// Enumerate the Workflow_ActionOption columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowActionOptionColumn
	{
        /// <summary>
        /// Action Option Enum Id : 
		/// </summary>
		[EnumTextValue("Action Option Enum Id")]
		[ColumnEnum("ActionOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		ActionOptionEnumId = 1,
        /// <summary>
        /// Value : 
		/// </summary>
        [EnumTextValue("Value")]
        [ColumnEnum("Value", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
        Value = 2,
        /// <summary>
        /// Action Id : 
		/// </summary>
		[EnumTextValue("Action Id")]
		[ColumnEnum("ActionId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		ActionId = 3,
        /// <summary>
        /// Action Option Id : 
		/// </summary>
		[EnumTextValue("Action Option Id")]
		[ColumnEnum("ActionOptionId", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		ActionOptionId = 4,
	}//End enum

	#endregion WorkflowActionOptionColumn Enum
}
