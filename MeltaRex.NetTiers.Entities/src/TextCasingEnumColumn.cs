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
	#region TextCasingEnumColumn
	
	/// <summary>
	/// Enumerate the TextCasingEnum table's columns.
	/// </summary>
	[Serializable]
	public enum TextCasingEnumColumn: int
	{	
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		Id = 1,
		
		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 100)]
		Name = 2
	}//End enum
	#endregion TextCasingEnumColumn
}
