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
	#region UserGroupRecordColumn
	
	/// <summary>
	/// Enumerate the UserGroupRecord table's columns.
	/// </summary>
	[Serializable]
	public enum UserGroupRecordColumn: int
	{	
		///<summary>
		/// UserId : 
		///</summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("User_ID", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		UserId = 1,
		
		///<summary>
		/// GroupId : 
		///</summary>
		[EnumTextValue("Group Id")]
		[ColumnEnum("Group_ID", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		GroupId = 2,
		
		///<summary>
		/// DateStart : 
		///</summary>
		[EnumTextValue("Date Start")]
		[ColumnEnum("Date_Start", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		DateStart = 3,
		
		///<summary>
		/// DateEnd : 
		///</summary>
		[EnumTextValue("Date End")]
		[ColumnEnum("Date_End", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		DateEnd = 4
	}//End enum
	#endregion UserGroupRecordColumn
}
