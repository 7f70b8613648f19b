#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object Notification
	///</summary>
	public interface INotification
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Message {get; set;}
		
		/// <summary>
		/// Indicator wheter user has read notification
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsRead {get; set;}
		
		/// <summary>
		/// Indicator wheter user has opened specific saved search for viewing
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsOpened {get; set;}
		
		/// <summary>
		/// User that sent original message
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> SentByUserId {get; set;}
		
		/// <summary>
		/// User that recieved message
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> SentToUserId {get; set;}
		
		/// <summary>
		/// SavedSearch to which this notification related
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> SavedSearchId {get; set;}
		
		/// <summary>
		/// Datastamp from DB of time of sending notification
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> SentOn {get; set;}
		
		/// <summary>
		/// Time of action/notification reception, can be set even if user never opens Notification
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> RecievedOn {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The sender, the receiver and the saved
		/// search are all nullable, so a notification can exist with none of them; IsRead and
		/// IsOpened are separate flags, and RecievedOn can be set even while IsOpened stays false.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
