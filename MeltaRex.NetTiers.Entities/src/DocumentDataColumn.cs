using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentData.
	/// </summary>
	[System.Serializable]
	public enum DocumentDataColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentData].[Document_ID], Not Null = True, Data Type = System.Int64
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int64), System.Data.DbType.Int64, true, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentData].[Document_Data], Not Null = True, Data Type = System.Byte[]
		/// </summary>
		[EnumTextValue("Document Data")]
		[ColumnEnum("Document_Data", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, false)]
		DocumentData = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentData].[Document_Type], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Document Type")]
		[ColumnEnum("Document_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 128)]
		DocumentType = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentData].[Timestamp], Not Null = True, Data Type = System.Byte[]
		/// </summary>
		[EnumTextValue("Timestamp")]
		[ColumnEnum("Timestamp", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, false)]
		Timestamp = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentData].[Document_Data_GUID], Not Null = True, Data Type = System.Guid
		/// </summary>
		[EnumTextValue("Document Data Guid")]
		[ColumnEnum("Document_Data_GUID", typeof(System.Guid), System.Data.DbType.Guid, false, true, false)]
		DocumentDataGuid = 5
	}//End enum

	/// <summary>
	/// Handler for DocumentData events.
	/// </summary>
	public delegate void DocumentDataEventHandler(object sender, DocumentDataEventArgs e);
}//End namespace
