#region Using Directives

using System;
using System.ComponentModel;// For: Description Attribute
using System.Data.SqlTypes;// For: MinValue and MaxValue for SqlTypes
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;	// For: EnumDataType
using System.Resources;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region SearchColumn
	
	/// <summary>
	/// Enumerate the Search table's columns.
	/// </summary>
	[Serializable]
	public enum SearchColumn: int
	{	
		///<summary>
		/// SearchId : 
		///</summary>
		[EnumTextValue("Search Id")]
		[ColumnEnum("Search_ID", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		SearchId = 1,
		
		///<summary>
		/// UserIdCreator : 
		///</summary>
		[EnumTextValue("User Id Creator")]
		[ColumnEnum("User_ID_Creator", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		UserIdCreator = 2,
		
		///<summary>
		/// SearchDisplayName : 
		///</summary>
		[EnumTextValue("Search Display Name")]
		[ColumnEnum("Search_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, true, 400)]
		SearchDisplayName = 3,
		
		///<summary>
		/// SearchSummary : 
		///</summary>
		[EnumTextValue("Search Summary")]
		[ColumnEnum("Search_Summary", typeof(System.String), System.Data.DbType.String, false, false, true, 2000)]
		SearchSummary = 4,
		
		///<summary>
		/// SearchDataXmlText : 
		///</summary>
		[EnumTextValue("Search Data Xml Text")]
		[ColumnEnum("Search_Data_XML_Text", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 8000)]
		SearchDataXmlText = 5,
		
		///<summary>
		/// SearchColumnsXmlText : 
		///</summary>
		[EnumTextValue("Search Columns Xml Text")]
		[ColumnEnum("Search_Columns_XML_Text", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 8000)]
		SearchColumnsXmlText = 6,
		
		///<summary>
		/// SearchSortColumnId : 
		///</summary>
		[EnumTextValue("Search Sort Column Id")]
		[ColumnEnum("Search_Sort_Column_Id", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		SearchSortColumnId = 7,
		
		///<summary>
		/// SearchSortOrder : 
		///</summary>
		[EnumTextValue("Search Sort Order")]
		[ColumnEnum("Search_Sort_Order", typeof(System.Byte), System.Data.DbType.Byte, false, false, false)]
		SearchSortOrder = 8,
		
		///<summary>
		/// IsShared : 
		///</summary>
		[EnumTextValue("Is Shared")]
		[ColumnEnum("IsShared", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsShared = 9,
		
		///<summary>
		/// IsMenuButton : 
		///</summary>
		[EnumTextValue("Is Menu Button")]
		[ColumnEnum("IsMenuButton", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsMenuButton = 10,
		
		///<summary>
		/// IsFavourite : 
		///</summary>
		[EnumTextValue("Is Favourite")]
		[ColumnEnum("IsFavourite", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsFavourite = 11,
		
		///<summary>
		/// Ordering : 
		///</summary>
		[EnumTextValue("Ordering")]
		[ColumnEnum("Ordering", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		Ordering = 12,
		
		///<summary>
		/// CreatedOn : 
		///</summary>
		[EnumTextValue("Created On")]
		[ColumnEnum("CreatedOn", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		CreatedOn = 13
	}//End enum
	#endregion SearchColumn
}
