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
	#region UserLogDetailsColumn
	
	/// <summary>
	/// Enumerate the UserLogDetails table's columns.
	/// </summary>
	[Serializable]
	public enum UserLogDetailsColumn: int
	{	
		///<summary>
		/// LogId : 
		///</summary>
		[EnumTextValue("Log Id")]
		[ColumnEnum("LogId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		LogId = 1,
		
		///<summary>
		/// Details : 
		///</summary>
		[EnumTextValue("Details")]
		[ColumnEnum("Details", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 5000)]
		Details = 2
	}//End enum
	#endregion UserLogDetailsColumn
}
