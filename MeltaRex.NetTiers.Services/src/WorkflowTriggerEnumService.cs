using System;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the service class for the 'WorkflowTriggerEnum' table.
	/// </summary> 
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumService : WorkflowTriggerEnumServiceBase
	{	
		/// <summary>
		/// Parameterless constructor; all data access and business operations come from
		/// WorkflowTriggerEnumServiceBase.
		/// </summary>
		public WorkflowTriggerEnumService() : base () {}
	}

}
