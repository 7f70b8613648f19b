using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeRelationshipXDocumentPropertyValue.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipXDocumentPropertyValue].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipXDocumentPropertyValue].[PropertyTypeRelationshipID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Type Relationship Id")]
		[ColumnEnum("PropertyTypeRelationshipID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		PropertyTypeRelationshipId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipXDocumentPropertyValue].[GroupId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Group Id")]
		[ColumnEnum("GroupId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		GroupId = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipXDocumentPropertyValue].[ValueId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Value Id")]
		[ColumnEnum("ValueId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ValueId = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipXDocumentPropertyValue].[TypeId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		TypeId = 5
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeRelationshipXdocumentPropertyValue events.
	/// </summary>
	public delegate void DocumentPropertyTypeRelationshipXdocumentPropertyValueEventHandler(object sender, DocumentPropertyTypeRelationshipXdocumentPropertyValueEventArgs e);
}//End namespace
