using System;
using System.ComponentModel;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyType.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Property Type Id")]
		[ColumnEnum("Property_Type_ID", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		PropertyTypeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_System_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type System Name")]
		[ColumnEnum("Property_Type_System_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 200)]
		PropertyTypeSystemName = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Display_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Display Name")]
		[ColumnEnum("Property_Type_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 200)]
		PropertyTypeDisplayName = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Description], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Description")]
		[ColumnEnum("Property_Type_Description", typeof(System.String), System.Data.DbType.String, false, false, false, 500)]
		PropertyTypeDescription = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Data_Type], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Data Type")]
		[ColumnEnum("Property_Type_Data_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		PropertyTypeDataType = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Format_String], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Format String")]
		[ColumnEnum("Property_Type_Format_String", typeof(System.String), System.Data.DbType.String, false, false, false, 200)]
		PropertyTypeFormatString = 6,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Order_Type], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Order Type")]
		[ColumnEnum("Property_Type_Order_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		PropertyTypeOrderType = 7,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Static], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Property Type Static")]
		[ColumnEnum("Property_Type_Static", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		PropertyTypeStatic = 8,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Ordering], Not Null = False, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Property Type Ordering")]
		[ColumnEnum("Property_Type_Ordering", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		PropertyTypeOrdering = 9,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[Property_Type_Category_ID], Not Null = False, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Property Type Category Id")]
		[ColumnEnum("Property_Type_Category_ID", typeof(System.Byte), System.Data.DbType.Byte, false, false, true)]
		PropertyTypeCategoryId = 10,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[ParentTypeIdForDetailTypes], Not Null = False, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Parent Type Id For Detail Types")]
		[ColumnEnum("ParentTypeIdForDetailTypes", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		ParentTypeIdForDetailTypes = 11,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[TextCasingEnumId], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Text Casing Enum Id")]
		[ColumnEnum("TextCasingEnumId", typeof(System.Byte), System.Data.DbType.Byte, false, false, false)]
		TextCasingEnumId = 12,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyType].[TextColour], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Text Colour")]
		[ColumnEnum("TextColour", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		TextColour = 13
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyType events.
	/// </summary>
	public delegate void DocumentPropertyTypeEventHandler(object sender, DocumentPropertyTypeEventArgs e);
}//End namespace
