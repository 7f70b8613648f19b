/*
 * Declares one property type relationship: a ChainId, a TypeId and the value link rows that refer
 * to it.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeRelationship in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeRelationship
	{
		#region Properties
	
		int Id
		{
			get;
			set;
		}	
		
		/// <summary>
		/// ChainId is int, like IDocumentPropertyTypeRelationshipChain.Id. TypeId below is short,
		/// like IDocumentPropertyType.PropertyTypeId.
		/// </summary>
		int ChainId
		{
			get;
			set;
		}	
		
		short TypeId
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
