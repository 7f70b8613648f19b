using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupTreeStructure.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupTreeStructureColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupTreeStructure].[Tree_Structure], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Tree Structure")]
		[ColumnEnum("Tree_Structure", typeof(System.String), System.Data.DbType.Xml, false, false, false)]
		TreeStructure = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupTreeStructure].[Tree_Structure_ID], Not Null = True, Data Type = System.Int64
		/// </summary>
		[EnumTextValue("Tree Structure Id")]
		[ColumnEnum("Tree_Structure_ID", typeof(System.Int64), System.Data.DbType.Int64, true, true, false)]
		TreeStructureId = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupTreeStructure events.
	/// </summary>
	public delegate void DocumentGroupTreeStructureEventHandler(object sender, DocumentGroupTreeStructureEventArgs e);
}//End namespace
