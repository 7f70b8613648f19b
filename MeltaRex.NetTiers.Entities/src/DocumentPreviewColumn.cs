using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPreview.
	/// </summary>
	[System.Serializable]
	public enum DocumentPreviewColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentPreview].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentPreview].[Document_Preview_Data], Not Null = True, Data Type = System.Byte[]
		/// </summary>
		[EnumTextValue("Document Preview Data")]
		[ColumnEnum("Document_Preview_Data", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, false)]
		DocumentPreviewData = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentPreview events.
	/// </summary>
	public delegate void DocumentPreviewEventHandler(object sender, DocumentPreviewEventArgs e);
}//End namespace
