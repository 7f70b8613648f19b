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
	#region UserGroupColumn
	
	/// <summary>
	/// Enumerate the UserGroup table's columns.
	/// </summary>
	[Serializable]
	public enum UserGroupColumn: int
	{	
		///<summary>
		/// GroupId : 
		///</summary>
		[EnumTextValue("Group Id")]
		[ColumnEnum("Group_ID", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		GroupId = 1,
		
		///<summary>
		/// GroupSystemName : 
		///</summary>
		[EnumTextValue("Group System Name")]
		[ColumnEnum("Group_System_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		GroupSystemName = 2,
		
		///<summary>
		/// GroupDisplayName : 
		///</summary>
		[EnumTextValue("Group Display Name")]
		[ColumnEnum("Group_Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		GroupDisplayName = 3,
		
		///<summary>
		/// GroupDescription : 
		///</summary>
		[EnumTextValue("Group Description")]
		[ColumnEnum("Group_Description", typeof(System.String), System.Data.DbType.String, false, false, false, 400)]
		GroupDescription = 4,
		
		///<summary>
		/// GroupActive : 
		///</summary>
		[EnumTextValue("Group Active")]
		[ColumnEnum("Group_Active", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		GroupActive = 5
	}//End enum
	#endregion UserGroupColumn
}
