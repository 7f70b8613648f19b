/*
 * Declares a link row with its own int Id that ties a property type relationship and a group to a
 * property value.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeRelationshipXdocumentPropertyValue in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeRelationshipXdocumentPropertyValue
	{
		#region Properties
	
		int Id
		{
			get;
			set;
		}	
		
		/// <summary>
		/// PropertyTypeRelationshipId, GroupId and ValueId are int, matching the int ids of the
		/// relationship, the group and IDocumentPropertyValue.PropertyValueId.
		/// </summary>
		int PropertyTypeRelationshipId
		{
			get;
			set;
		}	
		
		int GroupId
		{
			get;
			set;
		}	
		
		int ValueId
		{
			get;
			set;
		}	
		
		int TypeId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
