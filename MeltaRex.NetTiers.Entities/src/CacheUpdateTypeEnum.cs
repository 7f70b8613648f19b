using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a CacheUpdateTypeEnum.
	/// </summary>
	[System.Serializable]
	public enum CacheUpdateTypeEnumColumn : int
	{
		/// <summary>
		/// DB column: [CacheAudit CacheUpdateTypeEnum].[Id], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [CacheAudit CacheUpdateTypeEnum].[Table], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Table")]
		[ColumnEnum("Table", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 200)]
		Table = 2,
		
		/// <summary>
		/// DB column: [CacheAudit CacheUpdateTypeEnum].[Change], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Change")]
		[ColumnEnum("Change", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 200)]
		Change = 3
	}//End enum

	/// <summary>
	/// Handler for CacheUpdateTypeEnum events.
	/// </summary>
	public delegate void CacheUpdateTypeEnumEventHandler(object sender, CacheUpdateTypeEnumEventArgs e);
}//End namespace
