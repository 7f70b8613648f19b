#region NetTiers using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Enumerate the IoViewUserLog Columns.
	/// </summary>
	[Serializable]
	public enum IoViewUserLogColumn
	{
		/// <summary>
		/// UserId : 
		/// </summary>
		[EnumTextValue("User_ID")]
		[ColumnEnum("User_ID", typeof(short), System.Data.DbType.Int16, false, false, false)]
		UserId = 0,
		/// <summary>
		/// LogDateTime : 
		/// </summary>
		[EnumTextValue("Log_DateTime")]
		[ColumnEnum("Log_DateTime", typeof(DateTime), System.Data.DbType.DateTime, false, false, true)]
		LogDateTime = 1,
		/// <summary>
		/// ObjectId : 
		/// </summary>
		[EnumTextValue("Object_Id")]
		[ColumnEnum("Object_Id", typeof(int), System.Data.DbType.Int32, false, false, true)]
		ObjectId = 2,
		/// <summary>
		/// ObjectType : 
		/// </summary>
		[EnumTextValue("Object_Type")]
		[ColumnEnum("Object_Type", typeof(string), System.Data.DbType.AnsiString, false, false, true, 50)]
		ObjectType = 3,
		/// <summary>
		/// OperationType : 
		/// </summary>
		[EnumTextValue("Operation_Type")]
		[ColumnEnum("Operation_Type", typeof(string), System.Data.DbType.AnsiString, false, false, true, 50)]
		OperationType = 4,
		/// <summary>
		/// ValueFrom : 
		/// </summary>
		[EnumTextValue("Value_From")]
		[ColumnEnum("Value_From", typeof(string), System.Data.DbType.AnsiString, false, false, true, 255)]
		ValueFrom = 5,
		/// <summary>
		/// ValueTo : 
		/// </summary>
		[EnumTextValue("Value_To")]
		[ColumnEnum("Value_To", typeof(string), System.Data.DbType.AnsiString, false, false, true, 255)]
		ValueTo = 6,
		/// <summary>
		/// LogId : 
		/// </summary>
		[EnumTextValue("Log_ID")]
		[ColumnEnum("Log_ID", typeof(int), System.Data.DbType.Int32, false, false, false)]
		LogId = 7,
		/// <summary>
		/// OperationTypeEnumId : 
		/// </summary>
		[EnumTextValue("OperationTypeEnumId")]
		[ColumnEnum("OperationTypeEnumId", typeof(byte), System.Data.DbType.Byte, false, false, true)]
		OperationTypeEnumId = 8,
		/// <summary>
		/// ObjectTypeEnumId : 
		/// </summary>
		[EnumTextValue("ObjectTypeEnumId")]
		[ColumnEnum("ObjectTypeEnumId", typeof(byte), System.Data.DbType.Byte, false, false, true)]
		ObjectTypeEnumId = 9,
		/// <summary>
		/// Details : 
		/// </summary>
		[EnumTextValue("Details")]
		[ColumnEnum("Details", typeof(string), System.Data.DbType.AnsiString, false, false, true, 5000)]
		Details = 10,
		/// <summary>
		/// UserLoginName : 
		/// </summary>
		[EnumTextValue("User_Login_Name")]
		[ColumnEnum("User_Login_Name", typeof(string), System.Data.DbType.String, false, false, false, 255)]
		UserLoginName = 11,
		/// <summary>
		/// LegacyId : 
		/// </summary>
		[EnumTextValue("Legacy_ID")]
		[ColumnEnum("Legacy_ID", typeof(int), System.Data.DbType.Int32, false, false, false)]
		LegacyId = 12			
	}//End enum		
}
