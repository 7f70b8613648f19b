#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionOptionOrdering
	///</summary>
	public interface IWorkflowActionOptionOrdering
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short WorkflowActionOptionId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalWorkflowActionOptionId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short Ordering {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. This is a single ordering row for each
		/// action option, and OriginalWorkflowActionOptionId keeps the key the row had before an
		/// edit.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
