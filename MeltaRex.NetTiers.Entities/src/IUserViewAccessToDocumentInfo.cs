#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserViewAccessToDocumentInfo
	///</summary>
	public interface IUserViewAccessToDocumentInfo
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int DocumentId {get; set;}
		
		/// <summary>
		/// Wont transfer to DTO.
		/// Used if we mark PK fields with SetModified flag and change thier value,
		/// otherwise new row will be inserted in db instead of update.
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int OriginalDocumentId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short UserId {get; set;}
		
		/// <summary>
		/// Wont transfer to DTO.
		/// Used if we mark PK fields with SetModified flag and change thier value,
		/// otherwise new row will be inserted in db instead of update.
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalUserId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is DocumentId together with
		/// UserId. When a key field is marked modified and changed, the Original values are what
		/// turn the save into an update rather than an insert of a new row.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
