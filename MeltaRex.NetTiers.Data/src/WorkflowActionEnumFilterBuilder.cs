/*
 * Gives the generic SqlFilterBuilder a concrete class for the WorkflowActionEnum columns. Each
 * constructor passes its flags unchanged to the base class, which builds the clause.
 */
using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region WorkflowActionEnumFilterBuilder

	/// <summary>Builds a where clause over the columns of <see cref="WorkflowActionEnum"/>.</summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumFilterBuilder : SqlFilterBuilder<WorkflowActionEnumColumn>
	{
		public WorkflowActionEnumFilterBuilder() : base() { }

		public WorkflowActionEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public WorkflowActionEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}

	#endregion
}
