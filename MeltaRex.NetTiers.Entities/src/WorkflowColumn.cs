#region Using Directives

using System;
using System.Data;
using MeltaRex.NetTiers.Entities; // EnumTextValue

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowColumn Enum

	/// <summary>
	/// Enumerate the Workflow columns.
	/// </summary>
	/// <remarks>
	/// Enumerated with each value as enum of type <see cref="ColumnEnum"/> type.
	/// </remarks>
	[Serializable]
	public enum WorkflowColumn
	{
        /// <summary>
        /// Workflow Id : 
		/// </summary>
		[EnumTextValue("Workflow Id")]
		[ColumnEnum("WorkflowId", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		WorkflowId = 1,
        /// <summary>
        /// Trigger Enum Id : 
		/// </summary>
		[EnumTextValue("Trigger Enum Id")]
		[ColumnEnum("TriggerEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		TriggerEnumId = 2,
        /// <summary>
        /// User Id : 
		/// </summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("UserId", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		UserId = 3,
        /// <summary>
        /// Name : 
		/// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
        Name = 4,
        /// <summary>
        /// Enabled : 
		/// </summary>
		[EnumTextValue("Enabled")]
		[ColumnEnum("Enabled", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Enabled = 5,
	}//End enum

	#endregion WorkflowColumn Enum
}
