using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities; 
using MeltaRex.NetTiers.Services; 
using MeltaRex.NetTiers.Data; 

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the Service class for the <see cref="CacheAuditDocumentPropertyValue"/> entity
	/// </summary>
	[System.CLSCompliant(true)] 
	public class CacheAuditDocumentPropertyValueService : CacheAuditDocumentPropertyValueServiceBase
	{
	}	
}
