#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowTriggerEnum
	///</summary>
	public interface IWorkflowTriggerEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short TriggerEnumId {get; set;}
		
		/// <summary>
		/// Used for key mapping upon edit
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalTriggerEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Hidden {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. Hidden marks triggers that should not be
		/// shown. The actions allowed for this trigger come through WorkflowTriggerXaction, and its
		/// allowed options come through WorkflowTriggerEnumXtriggerOptionEnum. WorkflowCollection
		/// holds the workflows that use this trigger, so changing TriggerEnumId affects all three
		/// of these relations.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerXaction &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerOptionEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowTriggerOptionEnum> TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum {get; set;}
		/// <summary>
		/// Gets the TList&lt; Workflow &gt; collection of properties related to this type.
		/// </summary>
		TList<Workflow> WorkflowCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowActionEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerEnumXtriggerOptionEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection {get; set;}

 		#endregion
	}
}
