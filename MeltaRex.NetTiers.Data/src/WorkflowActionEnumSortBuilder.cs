using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region WorkflowActionEnumSortBuilder

	/// <summary>Builds the order of the columns of <see cref="WorkflowActionEnum"/>.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumSortBuilder : SqlSortBuilder<WorkflowActionEnumColumn>
	{
		public WorkflowActionEnumSortBuilder() : base() { }
	}

	#endregion
}
