using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentInfoLegacyRecord.
	/// </summary>
	[System.Serializable]
	public enum DocumentInfoLegacyRecordColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentInfoLegacyRecord].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentInfoLegacyRecord].[Legacy_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Legacy Id")]
		[ColumnEnum("Legacy_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		LegacyId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentInfoLegacyRecord].[Legacy_Type_ID], Not Null = False, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Legacy Type Id")]
		[ColumnEnum("Legacy_Type_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		LegacyTypeId = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentInfoLegacyRecord events.
	/// </summary>
	public delegate void DocumentInfoLegacyRecordEventHandler(object sender, DocumentInfoLegacyRecordEventArgs e);
}//End namespace
