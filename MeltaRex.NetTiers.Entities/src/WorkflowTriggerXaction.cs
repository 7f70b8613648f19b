using System;

namespace MeltaRex.NetTiers.Entities
{
    /// <summary>
	/// This class represents the type for <see cref="WorkflowTriggerXactionBase"/> entities.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowTriggerXaction : WorkflowTriggerXactionBase
	{
	    /// <summary>
	    /// All behaviour comes from WorkflowTriggerXactionBase.
	    /// </summary>
	    public WorkflowTriggerXaction() : base(){}
	
	}
}
