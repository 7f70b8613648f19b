#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserLogObjectTypeEnumXoperationTypeEnum
	///</summary>
	public interface IUserLogObjectTypeEnumXoperationTypeEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte ObjectTypeEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field ObjectTypeEnumId upon edit to child tables
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OriginalObjectTypeEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OperationTypeEnumId {get; set;}
		
		/// <summary>
		/// Used for mapping of PK field OperationTypeEnumId upon edit to child tables
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte OriginalOperationTypeEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsVisibleInSearch {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is the pair of object type and
		/// operation type, and each half keeps an Original value for edits. IsVisibleInSearch
		/// decides whether this pair can be used in log searches.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
