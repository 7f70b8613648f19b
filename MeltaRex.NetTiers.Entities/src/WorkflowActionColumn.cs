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
	#region WorkflowActionColumn
	
	/// <summary>
	/// Enumerate the WorkflowAction table's columns.
	/// </summary>
	[Serializable]
	public enum WorkflowActionColumn: int
	{	
		///<summary>
		/// ActionId : 
		///</summary>
		[EnumTextValue("Action Id")]
		[ColumnEnum("ActionId", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		ActionId = 1,
		
		///<summary>
		/// WorkflowId : 
		///</summary>
		[EnumTextValue("Workflow Id")]
		[ColumnEnum("WorkflowId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		WorkflowId = 2,
		
		///<summary>
		/// ActionEnumId : 
		///</summary>
		[EnumTextValue("Action Enum Id")]
		[ColumnEnum("ActionEnumId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		ActionEnumId = 3,
		
		///<summary>
		/// ParentActionId : 
		///</summary>
		[EnumTextValue("Parent Action Id")]
		[ColumnEnum("ParentActionId", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		ParentActionId = 4
	}//End enum
	#endregion WorkflowActionColumn
}
