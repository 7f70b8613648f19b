#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserGroup
	///</summary>
	public interface IUserGroup
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short GroupId {get; set;}
		
		/// <summary>
		/// Duplicate of name, minus spaces, can be used for developer app logic.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string GroupSystemName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string GroupDisplayName {get; set;}
		
		/// <summary>
		/// Description of user group functionality.
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string GroupDescription {get; set;}
		
		/// <summary>
		/// Indicator wheter group is active or not.
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		Nullable<bool> GroupActive {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. GroupActive is nullable, so a null value
		/// is distinct from false. GroupSystemName is meant to match GroupDisplayName with the
		/// spaces taken out. Users reach this group through UserGroupRecord rows, and
		/// UserGroupProfile is a single row that shares this GroupId.
		/// </summary>
		object Clone();
		
		/// <summary>
		/// Gets the TList&lt; DocumentPropertyValueXuserGroup &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserInfo &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<UserInfo> UserIdUserInfoCollection_From_UserGroupRecord {get; set;}
		/// <summary>
		/// Gets single derived property of type UserGroupProfile.
		/// </summary>
		UserGroupProfile UserGroupProfile {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentPropertyValue &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserGroup {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserGroupRecord &gt; collection of properties related to this type.
		/// </summary>
		TList<UserGroupRecord> UserGroupRecordCollection {get; set;}

 		#endregion
	}
}
