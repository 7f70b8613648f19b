#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserGroupRecord
	///</summary>
	public interface IUserGroupRecord
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short UserId {get; set;}
		
		/// <summary>
		/// Used for mapping of new UserId upon edit to child tables.
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalUserId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short GroupId {get; set;}
		
		/// <summary>
		/// Used for mapping of new GroupId upon edit to child tables.
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short OriginalGroupId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		DateTime DateStart {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> DateEnd {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The key is the pair of UserId and
		/// GroupId, and each half keeps an Original value so that an edit to either one can be
		/// mapped to child rows. DateStart is required, while a null DateEnd leaves the membership
		/// with no end.
		/// </summary>
		object Clone();
		
 		#endregion
	}
}
