using System;

using MeltaRex.NetTiers.Data.Bases;
namespace MeltaRex.NetTiers.Data
{	
	/// <summary>
	/// Provides access to a strong typed Filters property used to create Where clauses to be used when querying data.
	/// The TProperty's available are based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]	
	public class WorkflowFilters : WorkflowFilterBuilder
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the WorkflowFilters class.
		/// </summary>
		public WorkflowFilters() : base()
		{
		}
		
				/// <summary>
		///  Initializes a new instance of the WorkflowFilters class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		public WorkflowFilters(bool ignoreCase) : base(ignoreCase)
		{
		}
				
				/// <summary>
		/// Initializes a new instance of the WorkflowFilters class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public WorkflowFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
				
		#endregion
	}
	
	/// <summary>
	/// Adds Parameters to stored procedures is based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowQuery : WorkflowParameterBuilder
	{
	    #region Constructors
	    
	    /// <summary>
		/// Initializes a new instance of the WorkflowQuery class.
		/// </summary>
		public WorkflowQuery()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowQuery class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		public WorkflowQuery(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the WorkflowQuery class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public WorkflowQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	}
}
