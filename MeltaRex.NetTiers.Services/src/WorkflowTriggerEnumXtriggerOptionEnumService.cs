using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// Represents the service class for the <see cref="WorkflowTriggerEnumXtriggerOptionEnum"/> entity.
    /// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumXtriggerOptionEnumService : WorkflowTriggerEnumXtriggerOptionEnumServiceBase
    {	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumXtriggerOptionEnumService"/> class.
		/// </summary>
		public WorkflowTriggerEnumXtriggerOptionEnumService() : base () {}
		
		#endregion
		
    }
}
