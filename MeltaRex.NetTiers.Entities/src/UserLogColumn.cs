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
	#region UserLogColumn
	
	/// <summary>
	/// Enumerate the UserLog table's columns.
	/// </summary>
	[Serializable]
	public enum UserLogColumn: int
	{	
		///<summary>
		/// UserId : 
		///</summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("User_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		UserId = 1,
		
		///<summary>
		/// LogDateTime : 
		///</summary>
		[EnumTextValue("Log Date Time")]
		[ColumnEnum("Log_DateTime", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		LogDateTime = 2,
		
		///<summary>
		/// ObjectId : 
		///</summary>
		[EnumTextValue("Object Id")]
		[ColumnEnum("Object_Id", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ObjectId = 3,
		
		///<summary>
		/// ObjectType : 
		///</summary>
		[EnumTextValue("Object Type")]
		[ColumnEnum("Object_Type", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		ObjectType = 4,
		
		///<summary>
		/// OperationType : 
		///</summary>
		[EnumTextValue("Operation Type")]
		[ColumnEnum("Operation_Type", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		OperationType = 5,
		
		///<summary>
		/// ValueFrom : 
		///</summary>
		[EnumTextValue("Value From")]
		[ColumnEnum("Value_From", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 255)]
		ValueFrom = 6,
		
		///<summary>
		/// ValueTo : 
		///</summary>
		[EnumTextValue("Value To")]
		[ColumnEnum("Value_To", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 255)]
		ValueTo = 7,
		
		///<summary>
		/// LogId : 
		///</summary>
		[EnumTextValue("Log Id")]
		[ColumnEnum("Log_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		LogId = 8,
		
		///<summary>
		/// OperationTypeEnumId : 
		///</summary>
		[EnumTextValue("Operation Type Enum Id")]
		[ColumnEnum("OperationTypeEnumId", typeof(System.Byte), System.Data.DbType.Byte, false, false, true)]
		OperationTypeEnumId = 9,
		
		///<summary>
		/// ObjectTypeEnumId : 
		///</summary>
		[EnumTextValue("Object Type Enum Id")]
		[ColumnEnum("ObjectTypeEnumId", typeof(System.Byte), System.Data.DbType.Byte, false, false, true)]
		ObjectTypeEnumId = 10
	}//End enum
	#endregion UserLogColumn
}
