#region Using Directives

using System;
using System.Data.Common;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	#region WorkflowTriggerOptionFilterBuilder

	///<summary>
	///Represents a filter passed to SQL.
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionFilterBuilder : SqlFilterBuilder<WorkflowTriggerOptionColumn>
	{
	#region Constructors
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionFilterBuilder</c>.
		///</summary>
		public WorkflowTriggerOptionFilterBuilder() : base() { }
		
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionFilterBuilder</c>.
		///</summary>
		///<param name="ignoreCase">Ignore Case?</param>
		public WorkflowTriggerOptionFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionFilterBuilder</c>.
		///</summary>
		///<param name="ignoreCase">Ignore Case?</param>
		///<param name="useAnd">Put an AND between each filter? Otherwise an OR will be put between each filter.</param>
		public WorkflowTriggerOptionFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion
		
	}
	
	#endregion WorkflowTriggerOptionFilterBuilder
	
	#region WorkflowTriggerOptionParameterBuilder

	///<summary>
	///Represents a Parameter Filter for Sql.
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowTriggerOptionColumn>
	{
	#region Constructors
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionParameterBuilder</c> class.
		///</summary>
		public WorkflowTriggerOptionParameterBuilder() : base() { }
		
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionParameterBuilder</c>.
		///</summary>
		///<param name="ignoreCase">Ignore Case?</param>
		public WorkflowTriggerOptionParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionParameterBuilder</c>.
		///</summary>
		///<param name="ignoreCase">Ignore Case?</param>
		///<param name="useAnd">Put an AND between each filter? Otherwise an OR will be put between each filter.</param>
		public WorkflowTriggerOptionParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#endregion WorkflowTriggerOptionParameterBuilder

	#region WorkflowTriggerOptionSortBuilder

	///<summary>
	///Represents a Sort Expression for Sql
	///</summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionSortBuilder : SqlSortBuilder<WorkflowTriggerOptionColumn>
	{		
	#region Constructors
		/// <summary>
		///Initializes a new instance of the <c>WorkflowTriggerOptionSortBuilder</c> class.
		///</summary>
		public WorkflowTriggerOptionSortBuilder() : base() { }
		#endregion Constructors

	}
	#endregion WorkflowTriggerOptionSortBuilder
	
} // end namespace
