using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOrderingProviderBase"/> implementation.
	/// It exposes predefined paged GetAll, Find and Get By Foreign Key methods.
	/// All other methods are implemented in the inheriting class.
	///</summary>
	public abstract class WorkflowActionOrderingProviderBase : WorkflowActionOrderingProviderBaseCore
	{
		#region Constructors
		/// <summary>
		/// Protected because the class is abstract. It takes all of its behaviour from
		/// WorkflowActionOrderingProviderBaseCore and exists only to be extended by a concrete
		/// provider.
		/// </summary>
		protected WorkflowActionOrderingProviderBase()
		{
		}
		#endregion
	}
} // end namespace
