using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a CacheUpdate.
	/// </summary>
	[System.Serializable]
	public enum CacheUpdateColumn : int
	{
		/// <summary>
		/// DB column: [CacheAudit CacheUpdate].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [CacheAudit CacheUpdate].[CacheUpdateTypeEnumId], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Cache Update Type Enum Id")]
		[ColumnEnum("CacheUpdateTypeEnumId", typeof(System.Byte), System.Data.DbType.Byte, false, false, false)]
		CacheUpdateTypeEnumId = 2,
		
		/// <summary>
		/// DB column: [CacheAudit CacheUpdate].[UserIdFilter], Not Null = False, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("User Id Filter")]
		[ColumnEnum("UserIdFilter", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		UserIdFilter = 3
	}//End enum

	/// <summary>
	/// Handler for CacheUpdate events.
	/// </summary>
	public delegate void CacheUpdateEventHandler(object sender, CacheUpdateEventArgs e);
}//End namespace
