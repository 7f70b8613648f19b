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
	#region UserLogDetailsXmlColumn
	
	/// <summary>
	/// Enumerate the UserLogDetailsXml table's columns.
	/// </summary>
	[Serializable]
	public enum UserLogDetailsXmlColumn: int
	{	
		///<summary>
		/// LogId : 
		///</summary>
		[EnumTextValue("Log Id")]
		[ColumnEnum("LogId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		LogId = 1,
		
		///<summary>
		/// Xml : 
		///</summary>
		[EnumTextValue("Xml")]
		[ColumnEnum("XML", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Xml = 2
	}//End enum
	#endregion UserLogDetailsXmlColumn
}
