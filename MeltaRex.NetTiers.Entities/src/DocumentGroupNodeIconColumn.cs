using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupNodeIcon.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupNodeIconColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeIcon].[Node_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Id")]
		[ColumnEnum("Node_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		NodeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeIcon].[Node_Icon_Data], Not Null = False, Data Type = System.Byte[]
		/// </summary>
		[EnumTextValue("Node Icon Data")]
		[ColumnEnum("Node_Icon_Data", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, true)]
		NodeIconData = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeIcon].[Default_Node_System_Name], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Default Node System Name")]
		[ColumnEnum("Default_Node_System_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		DefaultNodeSystemName = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupNodeIcon events.
	/// </summary>
	public delegate void DocumentGroupNodeIconEventHandler(object sender, DocumentGroupNodeIconEventArgs e);
}//End namespace
