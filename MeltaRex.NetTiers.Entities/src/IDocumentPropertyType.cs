/*
 * Declares a document property type: names, description, and data type, format and order type
 * strings, plus a static flag, ordering, an optional category and an optional parent type. Single
 * navigation properties reach the auto-id settings and the DocumentPropertyTypeFormStormField
 * entity. Lists hold the type's relationships, its values and its cache audit rows.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyType in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyType
	{
		#region Properties
	
		short PropertyTypeId
		{
			get;
			set;
		}	
		
		string PropertyTypeSystemName
		{
			get;
			set;
		}	
		
		string PropertyTypeDisplayName
		{
			get;
			set;
		}	
		
		string PropertyTypeDescription
		{
			get;
			set;
		}	
		
		string PropertyTypeDataType
		{
			get;
			set;
		}	
		
		string PropertyTypeFormatString
		{
			get;
			set;
		}	
		
		string PropertyTypeOrderType
		{
			get;
			set;
		}	
		
		bool PropertyTypeStatic
		{
			get;
			set;
		}	
		
		System.Nullable<int> PropertyTypeOrdering
		{
			get;
			set;
		}	
		
		/// <summary>
		/// This is Nullable&lt;byte&gt;, matching
		/// IDocumentPropertyTypeCategory.PropertyTypeCategoryId, so a type can be left without a
		/// category.
		/// </summary>
		System.Nullable<byte> PropertyTypeCategoryId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// It has the same short width as PropertyTypeId, so it can hold another type's id, and it
		/// may be null.
		/// </summary>
		System.Nullable<short> ParentTypeIdForDetailTypes
		{
			get;
			set;
		}	
		
		/// <summary>
		/// TextCasingEnumId is a plain byte, so unlike the category it cannot be null.
		/// </summary>
		byte TextCasingEnumId
		{
			get;
			set;
		}	
		
		string TextColour
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		

		DocumentPropertyTypeAutoId DocumentPropertyTypeAutoId
		{
			get;
			set;
		}
		
		DocumentPropertyTypeFormStormField DocumentPropertyTypeFormStormField
		{
			get;
			set;
		}
				
		TList<DocumentPropertyTypeRelationship> DocumentPropertyTypeRelationshipCollection
		{
			get;
			set;
		}
			
		/// <summary>
		/// The values of this type. IDocumentPropertyValue.PropertyTypeId and
		/// ICacheAuditDocumentPropertyValue.PropertyTypeId are both short, like PropertyTypeId
		/// here.
		/// </summary>
		TList<DocumentPropertyValue> DocumentPropertyValueCollection
		{
			get;
			set;
		}
			
		TList<CacheAuditDocumentPropertyValue> CacheAuditDocumentPropertyValueCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
