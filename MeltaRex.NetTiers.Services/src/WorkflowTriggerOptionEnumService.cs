using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services 
{
	/// <summary>
	/// Provide access to business logic and data for the WorkflowTriggerOptionEnum related functionality.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumService : WorkflowTriggerOptionEnumServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowTriggerOptionEnumService</c> class.
		/// </summary>
		public WorkflowTriggerOptionEnumService() : base ()
		{
		}
	}
}
