using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	#region CacheAuditDocumentPropertyRecordService

	/// <summary>
	/// This class is the 'Service' class for the CacheAuditDocumentPropertyRecord entity.
	/// </summary>
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyRecordService : CacheAuditDocumentPropertyRecordServiceBase
	{

	}
	
	#endregion
}
