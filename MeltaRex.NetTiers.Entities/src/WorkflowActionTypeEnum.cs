#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;	

using MeltaRex.NetTiers.Entities; 
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class represents an object that is mapped to the 'WorkflowActionTypeEnum' table.
	/// </summary>
	public partial class WorkflowActionTypeEnum : WorkflowActionTypeEnumBase
	{		
		///<summary>
		/// Constructs a new <see cref="WorkflowActionTypeEnum"/> instance.
		/// </summary>
		public WorkflowActionTypeEnum():base()
		{
		}
		
		/// <summary>
		/// Constructs a new instance of the<see cref="WorkflowActionTypeEnum"/> class.
		/// </summary>
		public WorkflowActionTypeEnum(System.Int16 _actionTypeEnumId, System.String _name):base(_actionTypeEnumId, _name)
		{
		}
		
		#region Helper methods
		#endregion // Helper methods

	}
}
