/*
 * Declares a named group of property type relationship values, with the link rows that belong to
 * it.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeRelationshipGroup in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeRelationshipGroup
	{
		#region Properties
	
		/// <summary>
		/// The int Id matches the int GroupId of
		/// IDocumentPropertyTypeRelationshipXdocumentPropertyValue.
		/// </summary>
		int Id
		{
			get;
			set;
		}	
		
		string Name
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
