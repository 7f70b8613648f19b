using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region WorkflowActionEnumParameterBuilder

	/// <summary>Builds a where clause with parameters over the columns of <see cref="WorkflowActionEnum"/>, for Find.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionEnumColumn>
	{
		public WorkflowActionEnumParameterBuilder() : base() { }

		public WorkflowActionEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public WorkflowActionEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion
}
