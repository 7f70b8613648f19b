namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueLinkGroupXdocumentPropertyValue table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Document Property Value Link Group Id")]
		[ColumnEnum("DocumentPropertyValueLinkGroupId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentPropertyValueLinkGroupId = 1,
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Document Property Value Id")]
		[ColumnEnum("DocumentPropertyValueId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentPropertyValueId = 2,
	}
	#endregion DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn Enumerations
}
