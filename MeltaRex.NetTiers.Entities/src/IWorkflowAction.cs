#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowAction
	///</summary>
	public interface IWorkflowAction
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short WorkflowId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		Nullable<short> ParentActionId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. ParentActionId is nullable, and a null
		/// value marks a top level action. Its options are held in WorkflowActionOptionCollection,
		/// and its position comes from the single WorkflowActionOrdering row.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowActionOption &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowActionOption> WorkflowActionOptionCollection {get; set;}
		/// <summary>
		/// Gets single derived property of type WorkflowActionOrdering.
		/// </summary>
		WorkflowActionOrdering WorkflowActionOrdering {get; set;}

 		#endregion
	}
}
