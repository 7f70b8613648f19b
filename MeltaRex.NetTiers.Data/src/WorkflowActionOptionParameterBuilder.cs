using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// Provides a strongly-typed means of constructing an SQL-style WHERE clause through method chaining.
	/// </summary>
	/// <remarks>
	/// This object helps you to dynamically create SQL queries including parameters at runtime
	/// </remarks>
	[System.CLSCompliant(true)]
	public class WorkflowActionOptionParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowActionOptionColumn>
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionParameterBuilder"/> class.
		/// </summary>
		public WorkflowActionOptionParameterBuilder() :  base(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>
		public WorkflowActionOptionParameterBuilder(bool ignoreCase) :  base(ignoreCase){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>
		/// <param name="useAnd">Use Logical And</param>
		public WorkflowActionOptionParameterBuilder(bool ignoreCase, bool useAnd):base(ignoreCase, useAnd) {}		
			
		#endregion
	}
	
} // end namespace
