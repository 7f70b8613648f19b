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
	#region UserLogObjectTypeEnumXoperationTypeEnumColumn
	
	/// <summary>
	/// Enumerate the UserLogObjectTypeEnumXoperationTypeEnum table's columns.
	/// </summary>
	[Serializable]
	public enum UserLogObjectTypeEnumXoperationTypeEnumColumn: int
	{	
		///<summary>
		/// ObjectTypeEnumId : 
		///</summary>
		[EnumTextValue("Object Type Enum Id")]
		[ColumnEnum("ObjectTypeEnumId", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		ObjectTypeEnumId = 1,
		
		///<summary>
		/// OperationTypeEnumId : 
		///</summary>
		[EnumTextValue("Operation Type Enum Id")]
		[ColumnEnum("OperationTypeEnumId", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		OperationTypeEnumId = 2,
		
		///<summary>
		/// IsVisibleInSearch : 
		///</summary>
		[EnumTextValue("Is Visible In Search")]
		[ColumnEnum("IsVisibleInSearch", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsVisibleInSearch = 3
	}//End enum
	#endregion UserLogObjectTypeEnumXoperationTypeEnumColumn
}
