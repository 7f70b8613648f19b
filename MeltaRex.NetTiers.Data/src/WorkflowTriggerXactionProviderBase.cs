 namespace MeltaRex.NetTiers.Data.Bases
{
	using MeltaRex.NetTiers.Entities;
	using System.Configuration.Provider;
	using System.Data.SqlClient;
	using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
	using MeltaRex.NetTiers;
	using MeltaRex.NetTiers.Data;

    /// <summary>
	/// This class is the base class for any <see cref="WorkflowTriggerXactionProviderBaseCore"/> implementation.
	/// It exposes all 'unique' indexes - Get methods that access stored procedures that are associated with primary keys or 'unique' indexes.
	/// </summary>
	public abstract class WorkflowTriggerXactionProviderBase : WorkflowTriggerXactionProviderBaseCore
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerXactionProviderBase"/> class.
		/// </summary>
		protected WorkflowTriggerXactionProviderBase() : base()
		{
		}
		#endregion
	} // end class
} // end namespace
