using System.Data.Common;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionProviderBase"/> implementation.
	/// It exposes methods to retrieve EntityKeys.
	/// <br/>
	/// This class is marked as <c>abstract</c> because it has abstract members that are implemented in SqlWorkflowActionOptionProvider.
	/// </summary>
	public abstract class WorkflowActionOptionProviderBase : WorkflowActionOptionProviderBaseCore
	{
	} // end class
} // end namespace
