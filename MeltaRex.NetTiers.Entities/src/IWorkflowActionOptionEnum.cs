#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionOptionEnum
	///</summary>
	public interface IWorkflowActionOptionEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalActionOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The actions that may use this option come
		/// through WorkflowActionEnumXactionOptionEnum. WorkflowActionOptionCollection holds the
		/// stored values of this option, so changing its key affects both of these relations.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowActionEnumXactionOptionEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowActionEnumXactionOptionEnum> WorkflowActionEnumXactionOptionEnumCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowActionEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowActionEnumXactionOptionEnum {get; set;}
		/// <summary>
		/// Gets the TList&lt; WorkflowActionOption &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowActionOption> WorkflowActionOptionCollection {get; set;}

 		#endregion
	}
}
