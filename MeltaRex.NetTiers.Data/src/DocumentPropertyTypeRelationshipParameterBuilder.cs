using System;

using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class builds <see cref="T:ParameterizedSqlFilterBuilder`1" /> objects for the
	/// <see cref="DocumentPropertyTypeRelationship"/> entity.
	///</summary>
	///<remarks>
	///Useful for n-tiered architectures
	///</remarks>
	///<seealso cref="T:ParameterizedSqlFilterBuilder`1" />
	///<seealso cref="T:SqlFilterBuilder`1" />
	///<seealso cref="DocumentPropertyTypeRelationshipSortBuilder"/>
	///<seealso cref="DocumentPropertyTypeRelationshipProperty"/>
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeRelationshipParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeRelationshipColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipParameterBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipParameterBuilder() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be ignored on string comparisons.
		///</param>
		public DocumentPropertyTypeRelationshipParameterBuilder(bool ignoreCase) : base(ignoreCase) {}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// A Boolean value representing true or false indicating whether case should be 
		/// ignored on string comparisons.
		///</param>
		///<param name="useAnd">
		/// Specifies whether the expression is appended by an AND or OR filter.
		///</param>
		public DocumentPropertyTypeRelationshipParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
	} // End Class
} // End Namespace
