/*
 * Declares a CLS-compliant service class that only adds a public parameterless constructor to
 * WorkflowTriggerXactionServiceBase.
 */
#region Using Directives

using System;
using DB=MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Represents the 'WorkflowTriggerXaction' service.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WorkflowTriggerXactionService  : WorkflowTriggerXactionServiceBase
	{
		/// <summary>
		/// Runs only the base class's parameterless constructor.
		/// </summary>
		public WorkflowTriggerXactionService(){}
	}
}
