#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object SecurityRule
	///</summary>
	public interface ISecurityRule
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: BIGINT.</remarks>
		/// </summary>
		long Id {get; set;}
		
		/// <summary>
		/// Bit coded access mask:
		/// "1" equals read access,
		/// "2" write (edit) access,
		/// "4" delete,
		/// "8" copy.
		/// For more rights, use: Bit &lt;&lt; 2
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		Nullable<int> BitAccessMask {get; set;}
		
		/// <summary>
		/// Document, DocumentGroup, ....
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte EntityType {get; set;}
		
		/// <summary>
		/// Is access allowed or denied
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		Nullable<bool> HasAccess {get; set;}
		
		/// <summary>
		/// Deny or allow should be calculated as per this sequence
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		Nullable<byte> PriorityOrder {get; set;}
		
		/// <summary>
		/// Eg DocumentId, DocumentGroupId, ...
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		Nullable<byte> ObjectType {get; set;}
		
		/// <summary>
		/// Additional accesst to known objects and entities 
		/// beyond what is expressed by inheritance
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		Nullable<bool> Active {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. In BitAccessMask the rights combine by
		/// OR, so read and write together give 1 | 2 = 3, and all four rights together give 15.
		/// HasAccess, PriorityOrder and Active are nullable, so code that reads them must handle a
		/// null value.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
