using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the default Service class, which can be modified.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionOrderingService : WorkflowActionOrderingServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrderingService"/> class.
		/// </summary>
		public WorkflowActionOrderingService() : base()
		{
		}

		#endregion

	} // End Class
} // End Namespace
