using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// Encapsulates the ORDER BY clause for dynamic queries against the WorkflowActionOption table
	/// </summary>
	[System.CLSCompliant(true)]
	public class WorkflowActionOptionSortBuilder : SqlSortBuilder<WorkflowActionOptionColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionSortBuilder"/> class.
		/// </summary>
		public WorkflowActionOptionSortBuilder() : base() {}

		#endregion Constructors
		
	} // end class
}
