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
	#region UserLogObjectTypeEnumColumn
	
	/// <summary>
	/// Enumerate the UserLogObjectTypeEnum table's columns.
	/// </summary>
	[Serializable]
	public enum UserLogObjectTypeEnumColumn: int
	{	
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Byte), System.Data.DbType.Byte, true, true, false)]
		Id = 1,
		
		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 100)]
		Name = 2,
		
		///<summary>
		/// Description : 
		///</summary>
		[EnumTextValue("Description")]
		[ColumnEnum("Description", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Description = 3
	}//End enum
	#endregion UserLogObjectTypeEnumColumn
}
