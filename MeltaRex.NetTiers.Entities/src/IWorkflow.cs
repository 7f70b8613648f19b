#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object Workflow
	///</summary>
	public interface IWorkflow
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short WorkflowId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> TriggerEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> UserId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// If disabled will not execute even if triggered.
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Enabled {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. A workflow with Enabled set to false does
		/// nothing even when it is triggered. TriggerEnumId and UserId are nullable.
		/// WorkflowOrdering and WorkflowLastProcesed are single rows that share this WorkflowId.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets single derived property of type WorkflowOrdering.
		/// </summary>
		WorkflowOrdering WorkflowOrdering {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerOption &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection {get; set;}
		/// <summary>
		/// Gets single derived property of type WorkflowLastProcesed.
		/// </summary>
		WorkflowLastProcesed WorkflowLastProcesed {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowAction &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowAction> WorkflowActionCollection {get; set;}

 		#endregion
	}
}
