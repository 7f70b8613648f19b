#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionEnumXactionOptionEnum
	///</summary>
	public interface IWorkflowActionEnumXactionOptionEnum
	{
		#region Properties
	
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
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionOptionEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field ActionOptionEnumId upon edit to child tables
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalActionOptionEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool Required {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is the pair of action and option,
		/// and each half keeps an Original value for edits. Required marks an option that the
		/// action must be given.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
