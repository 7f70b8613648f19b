namespace MeltaRex.NetTiers.Services
{
	using System;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;
	
	/// <summary>
	/// The entity data access service wrapper class for <see cref="WorkflowActionOptionEnumRow"/> where you can customize your own service code.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOptionEnumService : WorkflowActionOptionEnumServiceBase
	{
		#region Custom Service Code
		#endregion
	}
}
