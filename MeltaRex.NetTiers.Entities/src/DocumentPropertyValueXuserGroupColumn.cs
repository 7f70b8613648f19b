namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueXuserGroupColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueXuserGroup table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueXuserGroupColumn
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
		[EnumTextValue("Group Id")]
		[ColumnEnum("GroupId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		GroupId = 2,
	}
	#endregion DocumentPropertyValueXuserGroupColumn Enumerations
}
