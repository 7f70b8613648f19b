#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowLastProcesed
	///</summary>
	public interface IWorkflowLastProcesed
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short WorkflowId {get; set;}
		
		/// <summary>
		/// Used for mapping of primary key upon edit
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalWorkflowId {get; set;}
		
		/// <summary>
		/// Datetime of last time workflow has been processed
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> LastProcessed {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. LastProcessed is null until the workflow
		/// has been processed for the first time. OriginalWorkflowId keeps the key the row had
		/// before an edit.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
