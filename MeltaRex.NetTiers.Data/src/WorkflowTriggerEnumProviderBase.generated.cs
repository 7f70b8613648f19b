using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// Enums Filter class for Advanced Filter generation using the FilterBuilder
	/// </summary>
	/// <remarks>
	/// This class allows you to design powerful complex SQL Queries regarding the Enum columns defined for that table. It is mostly used thru the Generated Proxy classes
	/// that expose a Query() method to simplify additional custom methods that can be added to your data entities.
	/// </remarks>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumFilterBuilder : SqlFilterBuilder<WorkflowTriggerEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumFilterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a Query() method
		/// </summary>
		public WorkflowTriggerEnumFilterBuilder() : base() { }
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumFilterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a Query() method
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries</param>
		public WorkflowTriggerEnumFilterBuilder(bool ignoreCase) : base(ignoreCase){ }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumFilterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a Query() method
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries</param>
		/// <param name="useAnd">Use AND True if queries are combined with AND operator, False to use OR operators</param>
		public WorkflowTriggerEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		#endregion
	}
		
	/// <summary>
	/// Enums Parameter class for Advanced Filter generation using the ParameterizedSqlFilterBuilder
	/// </summary>
	/// <remarks>
	/// This class allows you to design powerful complex SQL Queries regarding the Enum columns defined for that table. It is mostly used thru the Generated Proxy classes
	/// that expose a ParameterizedQuery() method to simplify additional custom methods that can be added to your data entities.
	/// </remarks>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowTriggerEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumParameterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a ParameterizedQuery() method
		/// </summary>
		public WorkflowTriggerEnumParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumParameterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a ParameterizedQuery() method
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries</param>
		public WorkflowTriggerEnumParameterBuilder(bool ignoreCase) : base(ignoreCase){ }

		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumParameterBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a ParameterizedQuery() method
		/// </summary>
		/// <param name="ignoreCase">case insensitive queries</param>
		/// <param name="useAnd">Use AND True if queries are combined with AND operator, False to use OR operators</param>
		public WorkflowTriggerEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		#endregion
	}
	
	/// <summary>
	/// Enums Sorting class for Advanced Sorting generation using the SqlSortBuilder
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumSortBuilder : SqlSortBuilder<WorkflowTriggerEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the WorkflowTriggerEnumSortBuilder class.
		///	Direct usage of this constructor is discourage, use the generate proxy subclass that expose a ParameterizedQuery() method
		/// </summary>
		public WorkflowTriggerEnumSortBuilder() : base() { }
		#endregion
	}
	

} // end namespace
