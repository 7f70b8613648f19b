#region Using Directives

using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The base class for <see cref="WorkflowTriggerOptionEnumProvider"/> 
	/// </summary>
	public abstract class WorkflowTriggerOptionEnumProviderBase : WorkflowTriggerOptionEnumProviderBaseCore
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOptionEnumProviderBase"/> instance.
		/// </summary>
		protected WorkflowTriggerOptionEnumProviderBase(): base(){ }
		#endregion
	} // end class
} // end namespace
