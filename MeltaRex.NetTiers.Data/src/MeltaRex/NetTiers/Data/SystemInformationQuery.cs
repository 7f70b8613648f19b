using System;

using MeltaRex.NetTiers.Data.Bases;
namespace MeltaRex.NetTiers.Data
{	
	/// <summary>
	/// Provides access to a strong typed Filters property used to create Where clauses to be used when querying data.
	/// The TProperty's available are based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]	
	public class SystemInformationFilters : SystemInformationFilterBuilder
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the SystemInformationFilters class.
		/// </summary>
		public SystemInformationFilters() : base()
		{
		}
		
				/// <summary>
		///  Initializes a new instance of the SystemInformationFilters class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		public SystemInformationFilters(bool ignoreCase) : base(ignoreCase)
		{
		}
				
				/// <summary>
		/// Initializes a new instance of the SystemInformationFilters class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public SystemInformationFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
				
		#endregion
	}
	
	/// <summary>
	/// Adds Parameters to stored procedures is based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]
	public class SystemInformationQuery : SystemInformationParameterBuilder
	{
	    #region Constructors
	    
	    /// <summary>
		/// Initializes a new instance of the SystemInformationQuery class.
		/// </summary>
		public SystemInformationQuery()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SystemInformationQuery class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		public SystemInformationQuery(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SystemInformationQuery class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public SystemInformationQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	}
}
