using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowProvider"/> implementation.
	/// It exposes predefined Query methods..
	/// </summary>
	public abstract class WorkflowProviderBase : WorkflowProviderBaseCore
	{
		#region Constructor
		
		/// <summary>
		/// Parameterless construction is passed straight to the core base; provider setup happens
		/// elsewhere.
		/// </summary>
		protected WorkflowProviderBase() : base()
		{
		}

		#endregion
	}
	
} // end namespace
