#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides constructors used to create objects of type <see cref="WorkflowActionOptionOrdering"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class WorkflowActionOptionOrdering : WorkflowActionOptionOrderingBase
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionOptionOrdering"/> class.
		/// </summary>
		public WorkflowActionOptionOrdering()
		{
		}
		#endregion Constructors
	}
}
