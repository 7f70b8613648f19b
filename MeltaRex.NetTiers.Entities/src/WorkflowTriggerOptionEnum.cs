#region Using Directives

using System;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionEnum Class
	
	/// <summary>
	///		An object representation of the WorkflowTriggerOptionEnum table.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class WorkflowTriggerOptionEnum : WorkflowTriggerOptionEnumBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnum"/> class.
		/// </summary>
		public WorkflowTriggerOptionEnum()
		{}
		
		#endregion Constructors
	} // End WorkflowTriggerOptionEnum Class

	#endregion	
}
