using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a CacheAuditDocumentPropertyValue.
	/// </summary>
	[System.Serializable]
	public enum CacheAuditDocumentPropertyValueColumn : int
	{
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyValue].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyValue].[PropertyTypeId], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Property Type Id")]
		[ColumnEnum("PropertyTypeId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		PropertyTypeId = 2,
		
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyValue].[ValueId], Not Null = False, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Value Id")]
		[ColumnEnum("ValueId", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ValueId = 3,
		
		/// <summary>
		/// DB column: [CacheAudit DocumentPropertyValue].[Operation], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Operation")]
		[ColumnEnum("Operation", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 6)]
		Operation = 4
	}//End enum

	/// <summary>
	/// Handler for CacheAuditDocumentPropertyValue events.
	/// </summary>
	public delegate void CacheAuditDocumentPropertyValueEventHandler(object sender, CacheAuditDocumentPropertyValueEventArgs e);
}//End namespace
