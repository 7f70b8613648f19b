#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionOption
	///</summary>
	public interface IWorkflowActionOption
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionOptionId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Value {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. Value is free text, read according to
		/// ActionOptionEnumId. The option belongs to its action through ActionId, and its position
		/// comes from the single WorkflowActionOptionOrdering row.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets single derived property of type WorkflowActionOptionOrdering.
		/// </summary>
		WorkflowActionOptionOrdering WorkflowActionOptionOrdering {get; set;}

 		#endregion
	}
}
