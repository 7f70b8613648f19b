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
	#region UserGroupProfileColumn
	
	/// <summary>
	/// Enumerate the UserGroupProfile table's columns.
	/// </summary>
	[Serializable]
	public enum UserGroupProfileColumn: int
	{	
		///<summary>
		/// GroupId : 
		///</summary>
		[EnumTextValue("Group Id")]
		[ColumnEnum("Group_ID", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		GroupId = 1,
		
		///<summary>
		/// GroupProfileXmlText : 
		///</summary>
		[EnumTextValue("Group Profile Xml Text")]
		[ColumnEnum("Group_Profile_XML_Text", typeof(System.String), System.Data.DbType.String, false, false, false, 1000)]
		GroupProfileXmlText = 2,
		
		///<summary>
		/// GroupUiConfigFile : 
		///</summary>
		[EnumTextValue("Group Ui Config File")]
		[ColumnEnum("Group_UI_Config_File", typeof(System.Byte[]), System.Data.DbType.Binary, false, false, true)]
		GroupUiConfigFile = 3
	}//End enum
	#endregion UserGroupProfileColumn
}
