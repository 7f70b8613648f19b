using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupNode.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupNodeColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Id")]
		[ColumnEnum("Node_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		NodeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_System_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Node System Name")]
		[ColumnEnum("Node_System_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		NodeSystemName = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_Display_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Node Display Name")]
		[ColumnEnum("Node_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		NodeDisplayName = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Tree_ID], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Tree Id")]
		[ColumnEnum("Tree_ID", typeof(System.Byte), System.Data.DbType.Byte, false, false, false)]
		TreeId = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Parent_Node_ID], Not Null = False, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Parent Node Id")]
		[ColumnEnum("Parent_Node_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ParentNodeId = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_Level], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Level")]
		[ColumnEnum("Node_Level", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		NodeLevel = 6,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_Order], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Order")]
		[ColumnEnum("Node_Order", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		NodeOrder = 7,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[User_ID_Creator], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("User Id Creator")]
		[ColumnEnum("User_ID_Creator", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		UserIdCreator = 8,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_Active], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Node Active")]
		[ColumnEnum("Node_Active", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		NodeActive = 9,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNode].[Node_Static], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Node Static")]
		[ColumnEnum("Node_Static", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		NodeStatic = 10
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupNode events.
	/// </summary>
	public delegate void DocumentGroupNodeEventHandler(object sender, DocumentGroupNodeEventArgs e);
}//End namespace
