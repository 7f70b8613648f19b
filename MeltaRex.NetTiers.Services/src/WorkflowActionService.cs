using System;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///		Business service for <see cref="MeltaRex.NetTiers.Entities.WorkflowAction"/>.
	/// </summary>
    [System.CLSCompliant(true)]
	public class WorkflowActionService : WorkflowActionServiceBase
	{	
	
	}	
}
