#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionEnum
	///</summary>
	public interface IWorkflowActionEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionEnumId {get; set;}
		
		/// <summary>
		/// Supports pk field value change upon edit
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalActionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// Parent type
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionTypeEnumId {get; set;}
		
		/// <summary>
		/// For internal changes not visible to user
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Hidden {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. Hidden marks internal actions that should
		/// not be shown to the user. ActionTypeEnumId is the parent type of this action. The
		/// triggers allowed for this action come through WorkflowTriggerXaction, and its allowed
		/// options come through WorkflowActionEnumXactionOptionEnum. OriginalActionEnumId keeps the
		/// key from before an edit so that rows in both of those link tables can be mapped to the
		/// new key.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerXaction &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowActionOptionEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowActionOptionEnum> ActionOptionEnumIdWorkflowActionOptionEnumCollection_From_WorkflowActionEnumXactionOptionEnum {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerXaction {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowAction &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowAction> WorkflowActionCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowActionEnumXactionOptionEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection {get; set;}

 		#endregion
	}
}
