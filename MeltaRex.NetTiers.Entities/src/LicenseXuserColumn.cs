#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the LicenseXuser Columns.
	/// </summary>
	[Serializable]
	public enum LicenseXuserColumn
	{
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(int), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		/// <summary>
		/// UserId : 
		/// </summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("UserId", typeof(short), System.Data.DbType.Int16, false, false, false)]
		UserId = 2,
		/// <summary>
		/// SessionId : 
		/// </summary>
		[EnumTextValue("Session Id")]
		[ColumnEnum("SessionId", typeof(Guid), System.Data.DbType.Guid, false, false, true)]
		SessionId = 3,
		/// <summary>
		/// LastActivity : 
		/// </summary>
		[EnumTextValue("Last Activity")]
		[ColumnEnum("LastActivity", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		LastActivity = 4			
	}//End enum		
}
