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
	#region SecurityAccessObjectTypeColumn
	
	/// <summary>
	/// Enumerate the SecurityAccessObjectType table's columns.
	/// </summary>
	[Serializable]
	public enum SecurityAccessObjectTypeColumn: int
	{	
		///<summary>
		/// ObjectTypeId : 
		///</summary>
		[EnumTextValue("Object Type Id")]
		[ColumnEnum("Object_Type_ID", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		ObjectTypeId = 1,
		
		///<summary>
		/// ObjectTypeDisplayName : 
		///</summary>
		[EnumTextValue("Object Type Display Name")]
		[ColumnEnum("Object_Type_Display_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		ObjectTypeDisplayName = 2,
		
		///<summary>
		/// ObjectTypeSystemName : 
		///</summary>
		[EnumTextValue("Object Type System Name")]
		[ColumnEnum("Object_Type_System_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		ObjectTypeSystemName = 3
	}//End enum
	#endregion SecurityAccessObjectTypeColumn
}
