using System;
using System.Diagnostics.CodeAnalysis;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{	
	/// <summary>
	/// The insert, update and delete methods in this layer are useful if you want
	/// to handle some exception/concurrency/security logic at the service layer level.
	/// </summary>
	[System.CLSCompliant(true)]
    public class WorkflowActionOptionOrderingService : WorkflowActionOptionOrderingServiceBase
	{
	}
}
