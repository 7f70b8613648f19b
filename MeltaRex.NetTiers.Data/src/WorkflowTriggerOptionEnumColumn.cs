using System;


namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is used to build filtering and sorting expressions
	/// to filter and sort the WorkflowTriggerOptionEnum_ table for the 
	/// Entity <see cref="WorkflowTriggerOptionEnum"/>.
	/// 
	/// Exposes the public members: 
    /// - Sort: sort for queries
    /// - Filter: for filter requests 
    /// - OrFilter: for filter requests 
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumFilterBuilder : SqlFilterBuilder<MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumColumn>
	{
	#region Constructors
		/// <summary>
		///  Constructor for WorkflowTriggerOptionEnumFilterBuilder
		/// </summary>
		public WorkflowTriggerOptionEnumFilterBuilder()
		{
		}

		/// <summary>
		///  Constructor for WorkflowTriggerOptionEnumFilterBuilder
		/// </summary>
		/// <param name="ignoreCase">The Ignore Case (OPTIONAL)</param>
		public WorkflowTriggerOptionEnumFilterBuilder(bool ignoreCase) : base (ignoreCase)
		{
		}

		/// <summary>
		/// Constructor for WorkflowTriggerOptionEnumFilterBuilder
		/// </summary>
		/// <param name="ignoreCase">Ignore case flag</param>
		/// <param name="useAnd">Use AND operator</param>
		public WorkflowTriggerOptionEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	#endregion Constructors
	}
	
	/// <summary>
	/// Builds parameterized filter expressions over the columns of WorkflowTriggerOptionEnum, so
	/// values are bound as parameters instead of written into the SQL text.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumParameterBuilder : ParameterizedSqlFilterBuilder<MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumColumn> 
	{
	#region Constructors
		/// <summary>
		///  Constructor for WorkflowTriggerOptionEnumParameterBuilder
		/// </summary>
		public WorkflowTriggerOptionEnumParameterBuilder()
		{
		}

		/// <summary>
		///  Constructor for WorkflowTriggerOptionEnumParameterBuilder
		/// </summary>
		/// <param name="ignoreCase">The Ignore Case (OPTIONAL)</param>
		public WorkflowTriggerOptionEnumParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Constructor for WorkflowTriggerOptionEnumParameterBuilder
		/// </summary>
		/// <param name="ignoreCase">Ignore case flag</param>
		/// <param name="useAnd">Use AND operator</param>
		public WorkflowTriggerOptionEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	#endregion Constructors
	}
	
	/// <summary>
	/// Builds sort expressions over the columns of WorkflowTriggerOptionEnum, for use together with
	/// the filter builders.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumSortBuilder : SqlSortBuilder<MeltaRex.NetTiers.Entities.WorkflowTriggerOptionEnumColumn>
	{
	#region Constructors

		/// <summary>
		/// Constructor for WorkflowTriggerOptionEnumSortBuilder
		/// </summary>
		public WorkflowTriggerOptionEnumSortBuilder() : base()
		{
		}
	#endregion Constructors

	}
} // end namespace
