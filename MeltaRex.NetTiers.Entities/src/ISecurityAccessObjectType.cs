#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object SecurityAccessObjectType
	///</summary>
	public interface ISecurityAccessObjectType
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte ObjectTypeId {get; set;}
		
		/// <summary>
		/// Provides mapping for multiple ObjectTypeId's when ObjectTypeId is being updated (Edit Cascade)
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OriginalObjectTypeId {get; set;}
		
		/// <summary>
		/// Friendly name of object instance on which access rule is applied
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ObjectTypeDisplayName {get; set;}
		
		/// <summary>
		/// System name of object instance on which access rule is applied
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ObjectTypeSystemName {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. OriginalObjectTypeId keeps the key the
		/// row had before an edit, so that a changed ObjectTypeId can be carried on to the rows
		/// that refer to it.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
