using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a CacheAuditDocumentPropertyRecord.
	/// </summary>
	[System.Serializable]
	public enum CacheAuditDocumentPropertyRecordColumn : int
	{
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyRecord].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyRecord].[PropertyTypeId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Type Id")]
		[ColumnEnum("PropertyTypeId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		PropertyTypeId = 2
	}//End enum

	/// <summary>
	/// Handler for CacheAuditDocumentPropertyRecord events.
	/// </summary>
	public delegate void CacheAuditDocumentPropertyRecordEventHandler(object sender, CacheAuditDocumentPropertyRecordEventArgs e);
}//End namespace
