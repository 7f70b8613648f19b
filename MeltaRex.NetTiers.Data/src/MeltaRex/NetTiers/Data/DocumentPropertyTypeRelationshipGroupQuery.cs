using System;

using MeltaRex.NetTiers.Data.Bases;
namespace MeltaRex.NetTiers.Data
{	
	/// <summary>
	/// Provides access to a strong typed Filters property used to create Where clauses to be used when querying data.
	/// The TProperty's available are based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]	
	public class DocumentPropertyTypeRelationshipGroupFilters : DocumentPropertyTypeRelationshipGroupFilterBuilder
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilters class.
		/// </summary>
		public DocumentPropertyTypeRelationshipGroupFilters() : base()
		{
		}
		
				/// <summary>
		///  Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilters class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		public DocumentPropertyTypeRelationshipGroupFilters(bool ignoreCase) : base(ignoreCase)
		{
		}
				
				/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilters class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public DocumentPropertyTypeRelationshipGroupFilters(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
				
		#endregion
	}
	
	/// <summary>
	/// Adds Parameters to stored procedures is based on the columns that are part of the primary keys in the underlyng table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroupQuery : DocumentPropertyTypeRelationshipGroupParameterBuilder
	{
	    #region Constructors
	    
	    /// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipGroupQuery class.
		/// </summary>
		public DocumentPropertyTypeRelationshipGroupQuery()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipGroupQuery class
		/// with a boolean parameter to ignore case.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		public DocumentPropertyTypeRelationshipGroupQuery(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipGroupQuery class
		/// with boolean parameters that specifys if the internal filter uses 'AND' or 'OR'.
		/// </summary>
		/// <param name="ignoreCase">If true the case sensitive is ignored otherwise not.</param>
		/// <param name="useAnd">If true the filter uses 'AND' specified otherwise 'OR' is used.</param>
		public DocumentPropertyTypeRelationshipGroupQuery(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	}
}
