using System;

using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the Service class for the <see cref="WorkflowTriggerOption"/> entity.
	/// </summary>
	/// <remarks>
	/// This class contains all 'service methods' related to the <see cref="WorkflowTriggerOption"/> entity.
	/// </remarks>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionService : WorkflowTriggerOptionServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionService"/> class.
		/// </summary>
		public WorkflowTriggerOptionService() : base()
		{
		}
	}
} // end namespace
