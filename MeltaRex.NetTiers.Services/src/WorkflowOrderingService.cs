#region Using Directives

using System;
using System.Data.Common;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;


#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides a service layer for Workflow_Ordering functionality.
	/// </summary>
	[System.CLSCompliant(true)]
	public class WorkflowOrderingService : WorkflowOrderingServiceBase
	{
		#region Constructors
		
		/// <summary>
		/// Public parameterless constructor; all create, read, update and delete behaviour comes
		/// from WorkflowOrderingServiceBase.
		/// </summary>
		public WorkflowOrderingService()
		{
		}
		#endregion
	}
}
