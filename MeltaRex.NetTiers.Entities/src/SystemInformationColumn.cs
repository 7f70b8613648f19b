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
	#region SystemInformationColumn
	
	/// <summary>
	/// Enumerate the SystemInformation table's columns.
	/// </summary>
	[Serializable]
	public enum SystemInformationColumn: int
	{	
		///<summary>
		/// InformationKey : 
		///</summary>
		[EnumTextValue("Information Key")]
		[ColumnEnum("Information_Key", typeof(System.String), System.Data.DbType.String, true, false, false, 200)]
		InformationKey = 1,
		
		///<summary>
		/// InformationValue : 
		///</summary>
		[EnumTextValue("Information Value")]
		[ColumnEnum("Information_Value", typeof(System.String), System.Data.DbType.String, false, false, true, 2000)]
		InformationValue = 2
	}//End enum
	#endregion SystemInformationColumn
}
