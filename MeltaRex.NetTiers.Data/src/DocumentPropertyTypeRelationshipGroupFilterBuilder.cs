#region Using Statements

using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyTypeRelationshipGroupFilterBuilder

	///<summary>
	///Used to Build a SQLFilter for the DocumentPropertyTypeRelationshipGroup type
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroupFilterBuilder : SqlFilterBuilder<DocumentPropertyTypeRelationshipGroupColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilterBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupFilterBuilder() : base() { }
		
		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilterBuilder class with an underlying sql builder.
		///</summary>
		/// <param name="ignoreCase">Ignore case when comparing.</param>
		public DocumentPropertyTypeRelationshipGroupFilterBuilder(bool ignoreCase) : base(ignoreCase) { }	
		
		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupFilterBuilder class with an underlying sql builder.
		///</summary>
		///<param name="ignoreCase">Ignore case when comparing.</param>
		/// <param name="useAnd">Determines if 'OR' or 'And' is used e.g. WHERE foo='bar' AND bit=1</param>
		public DocumentPropertyTypeRelationshipGroupFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }	
		
		#endregion Constructors
		
		
	}

	#endregion DocumentPropertyTypeRelationshipGroupFilterBuilder
	
	#region DocumentPropertyTypeRelationshipGroupParameterBuilder
	
	///<summary>
	///Used to Build a Parameterized SQLFilter for the DocumentPropertyTypeRelationshipGroup type
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroupParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyTypeRelationshipGroupColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupParameterBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupParameterBuilder() : base() { }
		
		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupParameterBuilder class with an underlying sql builder.
		///</summary>
		/// <param name="ignoreCase">Ignore case when comparing.</param>
		public DocumentPropertyTypeRelationshipGroupParameterBuilder(bool ignoreCase) : base(ignoreCase) { }	
		
		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupParameterBuilder class with an underlying sql builder.
		///</summary>
		///<param name="ignoreCase">Ignore case when comparing.</param>
		/// <param name="useAnd">Determines if 'OR' or 'And' is used e.g. WHERE foo='bar' AND bit=1</param>
		public DocumentPropertyTypeRelationshipGroupParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }	
		#endregion Constructors
		
	}
	
	#endregion
	
	#region DocumentPropertyTypeRelationshipGroupSortBuilder
	
	///<summary>
	///Used to Build a SQLSortBuilder for the DocumentPropertyTypeRelationshipGroup type
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroupSortBuilder : SqlSortBuilder<DocumentPropertyTypeRelationshipGroupColumn>
	{
		#region Constructors

		///<summary>
		///Initializes a new instance of the DocumentPropertyTypeRelationshipGroupSortBuilder class.
		///</summary>
		public DocumentPropertyTypeRelationshipGroupSortBuilder() : base() { }

		#endregion Constructors
		
	}

	#endregion DocumentPropertyTypeRelationshipGroupSortBuilder	
}
