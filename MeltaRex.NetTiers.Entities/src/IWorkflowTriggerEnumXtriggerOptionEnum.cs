#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowTriggerEnumXtriggerOptionEnum
	///</summary>
	public interface IWorkflowTriggerEnumXtriggerOptionEnum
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
		short TriggerOptionEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field TriggerOptionEnumId upon edit to child tables
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalTriggerOptionEnumId {get; set;}
		
		/// <summary>
		/// Will this attribute/property be disabled/not visible...
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Required {get; set;}
		
		/// <summary>
		/// Can there be more than one selected option of this type within wf rule
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsAllowMultiple {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is the pair of trigger and
		/// option, and each half keeps an Original value for edits. IsAllowMultiple lets a single
		/// workflow rule select this option more than once.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
