using System;

namespace MeltaRex.NetTiers.Entities
{
	#region UserInfoList

	/// <summary>
	/// Enumeration of items of the 'UserInfo' table, where the stored column is the primary key column of type <c>Int16</c>
	/// </summary>
	[Serializable]
	[Flags]
	public enum UserInfoList
	{
        
		/// <summary>
		///  office
		/// </summary>
		[EnumTextValue("TXBHqJjZaU7qqsOW2xeOPvpY")]
		office = 1
	}
	#endregion UserInfoList
}
