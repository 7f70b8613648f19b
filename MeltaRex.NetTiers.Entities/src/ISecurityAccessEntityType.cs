#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object SecurityAccessEntityType
	///</summary>
	public interface ISecurityAccessEntityType
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte EntityTypeId {get; set;}
		
		/// <summary>
		/// Provides mapping for multiple entityId's when EntityId is being updated (edit cascade)
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OriginalEntityTypeId {get; set;}
		
		/// <summary>
		/// Friendly entity name
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string EntityTypeDisplayName {get; set;}
		
		/// <summary>
		/// System entity name
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string EntityTypeSystemName {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. OriginalEntityTypeId keeps the key the
		/// row had before an edit, so that a changed EntityTypeId can be carried on to the rows
		/// that refer to it.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
