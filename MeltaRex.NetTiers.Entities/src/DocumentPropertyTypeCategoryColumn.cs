using System;
using System.ComponentModel;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeCategory.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeCategoryColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeCategory].[Property_Type_Category_ID], Not Null = True, Data Type = System.Byte
		/// </summary>
		[EnumTextValue("Property Type Category Id")]
		[ColumnEnum("Property_Type_Category_ID", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		PropertyTypeCategoryId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeCategory].[Property_Type_Category_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Property Type Category Name")]
		[ColumnEnum("Property_Type_Category_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		PropertyTypeCategoryName = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeCategory events.
	/// </summary>
	public delegate void DocumentPropertyTypeCategoryEventHandler(object sender, DocumentPropertyTypeCategoryEventArgs e);
}//End namespace
