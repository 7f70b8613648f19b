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
	#region WorkflowActionEnumXactionOptionEnumColumn
	
	/// <summary>
	/// Enumerate the WorkflowActionEnumXactionOptionEnum table's columns.
	/// </summary>
	[Serializable]
	public enum WorkflowActionEnumXactionOptionEnumColumn: int
	{	
		///<summary>
		/// ActionEnumId : 
		///</summary>
		[EnumTextValue("Action Enum Id")]
		[ColumnEnum("ActionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionEnumId = 1,
		
		///<summary>
		/// ActionOptionEnumId : 
		///</summary>
		[EnumTextValue("Action Option Enum Id")]
		[ColumnEnum("ActionOptionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionOptionEnumId = 2,
		
		///<summary>
		/// Required : 
		///</summary>
		[EnumTextValue("Required")]
		[ColumnEnum("Required", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Required = 3
	}//End enum
	#endregion WorkflowActionEnumXactionOptionEnumColumn
}
