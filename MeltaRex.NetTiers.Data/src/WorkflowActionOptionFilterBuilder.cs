#region Using Directives
using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// Provides a strongly-typed means of constructing an SQL-style WHERE clause through method chaining.
	/// </summary>
	/// <remarks>
	/// This object helps you to dynamically create SQL queries at runtime
	/// </remarks>
	[System.CLSCompliant(true)]
	public class WorkflowActionOptionFilterBuilder : SqlFilterBuilder<WorkflowActionOptionColumn>
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionFilterBuilder"/> class.
		/// </summary>
		public WorkflowActionOptionFilterBuilder() : base(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>	
		public WorkflowActionOptionFilterBuilder(bool ignoreCase) : base(ignoreCase){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case</param>
		/// <param name="useAnd">Use Logical And</param>
		public WorkflowActionOptionFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){}	
		
		#endregion
	}
	
} // end namespace
