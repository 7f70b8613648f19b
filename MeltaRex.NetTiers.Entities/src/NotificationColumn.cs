#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the Notification Columns.
	/// </summary>
	[Serializable]
	public enum NotificationColumn
	{
		/// <summary>
		/// Id : 
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(short), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		/// <summary>
		/// Message : 
		/// </summary>
		[EnumTextValue("Message")]
		[ColumnEnum("Message", typeof(string), System.Data.DbType.AnsiString, false, false, true)]
		Message = 2,
		/// <summary>
		/// IsRead : Indicator wheter user has read notification
		/// </summary>
		[EnumTextValue("Is Read")]
		[ColumnEnum("IsRead", typeof(bool), System.Data.DbType.Boolean, false, false, false)]
		IsRead = 3,
		/// <summary>
		/// IsOpened : Indicator wheter user has opened specific saved search for viewing
		/// </summary>
		[EnumTextValue("Is Opened")]
		[ColumnEnum("IsOpened", typeof(bool), System.Data.DbType.Boolean, false, false, false)]
		IsOpened = 4,
		/// <summary>
		/// SentByUserId : User that sent original message
		/// </summary>
		[EnumTextValue("Sent By User Id")]
		[ColumnEnum("SentByUserId", typeof(short), System.Data.DbType.Int16, false, false, true)]
		SentByUserId = 5,
		/// <summary>
		/// SentToUserId : User that recieved message
		/// </summary>
		[EnumTextValue("Sent To User Id")]
		[ColumnEnum("SentToUserId", typeof(short), System.Data.DbType.Int16, false, false, true)]
		SentToUserId = 6,
		/// <summary>
		/// SavedSearchId : SavedSearch to which this notification related
		/// </summary>
		[EnumTextValue("Saved Search Id")]
		[ColumnEnum("SavedSearchId", typeof(short), System.Data.DbType.Int16, false, false, true)]
		SavedSearchId = 7,
		/// <summary>
		/// SentOn : Datastamp from DB of time of sending notification
		/// </summary>
		[EnumTextValue("Sent On")]
		[ColumnEnum("SentOn", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		SentOn = 8,
		/// <summary>
		/// RecievedOn : Time of action/notification reception, can be set even if user never opens Notification
		/// </summary>
		[EnumTextValue("Recieved On")]
		[ColumnEnum("RecievedOn", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		RecievedOn = 9			
	}//End enum		
}
