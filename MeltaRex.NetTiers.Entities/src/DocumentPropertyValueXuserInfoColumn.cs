namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueXuserInfoColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueXuserInfo table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueXuserInfoColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Value Id")]
		[ColumnEnum("ValueId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		ValueId = 1,
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("UserId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		UserId = 2,
	}
	#endregion DocumentPropertyValueXuserInfoColumn Enumerations
}
