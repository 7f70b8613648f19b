using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupTree.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupTreeColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupTree].[Tree_ID], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Tree Id")]
		[ColumnEnum("Tree_ID", typeof(System.Byte), System.Data.DbType.Byte, true, true, false)]
		TreeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupTree].[Tree_System_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Tree System Name")]
		[ColumnEnum("Tree_System_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		TreeSystemName = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupTree].[Tree_Display_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Tree Display Name")]
		[ColumnEnum("Tree_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		TreeDisplayName = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupTree events.
	/// </summary>
	public delegate void DocumentGroupTreeEventHandler(object sender, DocumentGroupTreeEventArgs e);
}//End namespace
