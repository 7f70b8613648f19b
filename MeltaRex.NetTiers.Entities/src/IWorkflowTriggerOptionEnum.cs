#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowTriggerOptionEnum
	///</summary>
	public interface IWorkflowTriggerOptionEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short TriggerOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalTriggerOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short TriggerEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Required {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. TriggerEnumId ties this option to a
		/// trigger directly, and the option is also linked to triggers through
		/// WorkflowTriggerEnumXtriggerOptionEnum. Required on this type and Required on that link
		/// table are two separate flags.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerOption &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowTriggerEnumXtriggerOptionEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection {get; set;}

 		#endregion
	}
}
