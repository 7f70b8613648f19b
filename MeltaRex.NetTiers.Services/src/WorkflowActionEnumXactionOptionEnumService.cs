#region Using Directives
using System;
using System.Data.SqlClient;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the service class for the 'WorkflowActionEnumXactionOptionEnum' object.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumXactionOptionEnumService : WorkflowActionEnumXactionOptionEnumServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionEnumXactionOptionEnumService"/> class.
		/// </summary>
		public WorkflowActionEnumXactionOptionEnumService() : base()
		{
		}
	}
}
