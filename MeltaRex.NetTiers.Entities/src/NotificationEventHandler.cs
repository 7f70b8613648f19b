#region NetTiers using directives


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///This Argument provide additional information about Notification
	///</summary>
	public delegate void NotificationEventHandler(object sender, NotificationEventArgs e);
}
