#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object WorkflowActionTypeEnum
	///</summary>
	public interface IWorkflowActionTypeEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short ActionTypeEnumId {get; set;}
		
		/// <summary>
		/// Used for key mapping upon edit
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalActionTypeEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. WorkflowActionEnumCollection holds the
		/// actions whose parent is this type, so changing ActionTypeEnumId affects those rows.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; WorkflowActionEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<WorkflowActionEnum> WorkflowActionEnumCollection {get; set;}

 		#endregion
	}
}
