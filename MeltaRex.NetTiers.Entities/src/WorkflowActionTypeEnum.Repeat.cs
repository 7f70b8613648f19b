#region Using directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionTypeEnum Base Class
	/// <summary>
	/// This is an object representation of the IO_Workflow_Action_Type_Enum table.<br/>
	/// Date Generated: 25.4.2012 8:12:37<br/>
	/// </summary>
	/// <remarks>
	/// The <c>WorkflowActionTypeEnum</c> class is an instance of a row in the 'IO_Workflow_Action_Type_Enum' table.<br/>
	/// You can set the properties of this class and call its 'Save' methods to add or edit a 'WorkflowActionTypeEnum' row in the 'IO_Workflow_Action_Type_Enum' table.<br/>
	/// This class represents a single row, if you would like to modify collections of rows, please see the references below.<br/>
	/// </remarks>
	/// <seealso cref="WorkflowActionTypeEnumCollection"/>
	[System.Serializable]
	[System.CLSCompliant(true)]
	public class WorkflowActionTypeEnum : WorkflowActionTypeEnumBase
	{
		#region Constructors

		/// <summary>
		/// This method is called when any of the other constructors
		/// are called.  This should only be called internally by this object and its
		/// internal framework of code.
		/// </summary>
		public WorkflowActionTypeEnum() : base()
		{	
		}

		#endregion
	} // End of Class	
	#endregion
} // End of Namespace.
