using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base implementation of the <see cref="WorkflowTriggerOption"/> entity.
	///</summary>
	public abstract class WorkflowTriggerOptionProviderBase : WorkflowTriggerOptionProviderBaseCore
	{		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionProviderBase"/> class.
		/// </summary>
		protected WorkflowTriggerOptionProviderBase() : base()
		{
		}
		#endregion 

	}
	
}
