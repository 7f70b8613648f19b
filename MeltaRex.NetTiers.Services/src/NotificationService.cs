using System;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	 Implements MeltaRex.NetTiers.Services.NotificationService.
	/// </summary>
	[CLSCompliant(true)]
	public class NotificationService : NotificationServiceBase
	{
	}
}
