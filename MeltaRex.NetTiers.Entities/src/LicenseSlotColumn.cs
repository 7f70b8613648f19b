#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the LicenseSlot Columns.
	/// </summary>
	[Serializable]
	public enum LicenseSlotColumn
	{
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// UserId : User that utilize license slot
		/// </summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("UserId", typeof(short), System.Data.DbType.Int16, false, false, true)]
		UserId = 2,
		/// <summary>
		/// LastActivity : Datetime of the last license usage
		/// </summary>
		[EnumTextValue("Last Activity")]
		[ColumnEnum("LastActivity", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		LastActivity = 3			
	}//End enum		
}
