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
	#region SecurityAccessEntityTypeColumn
	
	/// <summary>
	/// Enumerate the SecurityAccessEntityType table's columns.
	/// </summary>
	[Serializable]
	public enum SecurityAccessEntityTypeColumn: int
	{	
		///<summary>
		/// EntityTypeId : 
		///</summary>
		[EnumTextValue("Entity Type Id")]
		[ColumnEnum("Entity_Type_ID", typeof(System.Byte), System.Data.DbType.Byte, true, false, false)]
		EntityTypeId = 1,
		
		///<summary>
		/// EntityTypeDisplayName : 
		///</summary>
		[EnumTextValue("Entity Type Display Name")]
		[ColumnEnum("Entity_Type_Display_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		EntityTypeDisplayName = 2,
		
		///<summary>
		/// EntityTypeSystemName : 
		///</summary>
		[EnumTextValue("Entity Type System Name")]
		[ColumnEnum("Entity_Type_System_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		EntityTypeSystemName = 3
	}//End enum
	#endregion SecurityAccessEntityTypeColumn
}
