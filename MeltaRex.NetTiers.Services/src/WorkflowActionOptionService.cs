#region Using Directives

using System;
using System.Transactions;
using System.Security.Principal;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion


namespace MeltaRex.NetTiers.Services
{
	#region WorkflowActionOptionService
	/// <summary>
	/// Represents the Business Service layer for the <see cref="WorkflowActionOption"/> type.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionService : WorkflowActionOptionServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionService"/> class.
		/// </summary>
		public WorkflowActionOptionService() : base()
		{
		}
	}
	#endregion
}
