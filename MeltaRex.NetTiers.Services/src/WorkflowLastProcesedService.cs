using System;
using System.Web;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the entry point for domain logic of the 'Workflow_LastProcesed' table.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowLastProcesedService : WorkflowLastProcesedServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedService"/> class.
		/// </summary>
		public WorkflowLastProcesedService()
		{
		}
	} // end class
} // end namespace
