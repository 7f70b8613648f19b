#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowTriggerXaction
	///</summary>
	public interface IWorkflowTriggerXaction
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short TriggerEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field TriggerEnumId upon edit to child tables
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalTriggerEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field ActionEnumId upon edit to child tables
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalActionEnumId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is the pair of trigger and
		/// action, and each half keeps an Original value so that an edit can be mapped to child
		/// rows.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
