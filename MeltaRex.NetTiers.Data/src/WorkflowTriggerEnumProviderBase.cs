using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{		
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowTriggerEnumProviderBase"/> implementation.
	/// It is a light weight class that abstracts the data access implementation from the <see cref="MeltaRex.NetTiers.Data.WorkflowTriggerEnumProvider"/> class.
	/// </summary>
	public abstract class WorkflowTriggerEnumProviderBase : WorkflowTriggerEnumProviderBaseCore
	{	
	}
}
