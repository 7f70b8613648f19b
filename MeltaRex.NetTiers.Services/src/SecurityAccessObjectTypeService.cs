using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Services class for SecurityAccessObjectType objects.
	///</summary>
	[CLSCompliant(true)]
	public class SecurityAccessObjectTypeService : SecurityAccessObjectTypeServiceBase
	{
	
	}
}
