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
	#region WorkflowActionEnumColumn
	
	/// <summary>
	/// Enumerate the WorkflowActionEnum table's columns.
	/// </summary>
	[Serializable]
	public enum WorkflowActionEnumColumn: int
	{	
		///<summary>
		/// ActionEnumId : 
		///</summary>
		[EnumTextValue("Action Enum Id")]
		[ColumnEnum("ActionEnumId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		ActionEnumId = 1,
		
		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
		Name = 2,
		
		///<summary>
		/// ActionTypeEnumId : 
		///</summary>
		[EnumTextValue("Action Type Enum Id")]
		[ColumnEnum("ActionTypeEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		ActionTypeEnumId = 3,
		
		///<summary>
		/// Hidden : 
		///</summary>
		[EnumTextValue("Hidden")]
		[ColumnEnum("Hidden", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		Hidden = 4
	}//End enum
	#endregion WorkflowActionEnumColumn
}
