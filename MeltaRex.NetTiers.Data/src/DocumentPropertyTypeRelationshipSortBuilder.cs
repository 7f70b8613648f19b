using System;

using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class builds <see cref="T:SqlSortBuilder`1" /> objects for the
	/// <see cref="DocumentPropertyTypeRelationship"/> entity.
	///</summary>
	///<remarks>
	///Useful for n-tiered architectures
	///</remarks>
	///<seealso cref="T:ParameterizedSqlFilterBuilder`1" />
	///<seealso cref="T:SqlSortBuilder`1" />
	///<seealso cref="DocumentPropertyTypeRelationshipParameterBuilder"/>
	///<seealso cref="DocumentPropertyTypeRelationshipProperty"/>
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeRelationshipSortBuilder : SqlSortBuilder<DocumentPropertyTypeRelationshipColumn>
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeRelationshipSortBuilder class.
		/// </summary>
		public DocumentPropertyTypeRelationshipSortBuilder() : base() {}
		#endregion	
		
	} // End Class
} // End Namespace
