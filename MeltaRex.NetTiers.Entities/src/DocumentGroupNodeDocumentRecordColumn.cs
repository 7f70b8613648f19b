using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupNodeDocumentRecord.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupNodeDocumentRecordColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeDocumentRecord].[Node_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Id")]
		[ColumnEnum("Node_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		NodeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeDocumentRecord].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupNodeDocumentRecord events.
	/// </summary>
	public delegate void DocumentGroupNodeDocumentRecordEventHandler(object sender, DocumentGroupNodeDocumentRecordEventArgs e);
}//End namespace
