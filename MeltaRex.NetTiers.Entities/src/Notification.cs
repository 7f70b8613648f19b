using System;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.ApplicationCoreLatest - UserLogTablesEntities NameSpace

namespace MeltaRex.NetTiers.Entities
{
	#region Notification

	/// <summary>
	/// Touch point for notifications.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class Notification : NotificationBase
	{
	}
	#endregion Notification
}
#endregion
