#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserInfo
	///</summary>
	public interface IUserInfo
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short UserId {get; set;}
		
		/// <summary>
		/// Unique user login name
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string UserLoginName {get; set;}
		
		/// <summary>
		/// Password
		/// If ADps password null, if not Active directory authetication authenity to ADps server
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string UserPassword {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string FirstName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string MiddleName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string LastName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string DisplayName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Title {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: CHAR.</remarks>
		/// </summary>
		string Gender {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		DateTime Dob {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool UserActive {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> LoginTime {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: BIT.</remarks>
		/// </summary>
		bool IsPasswordEncrypted {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string EmailAddress {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ActiveDirectoryLogonName {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Salt {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. UserPassword is null for Active Directory
		/// accounts. IsPasswordEncrypted and Salt decide how the stored password is read. Dob and
		/// UserActive are not nullable, so both must always be given a value. There are two
		/// Notification collections, one filtered by SentByUserId and one by SentToUserId, so pick
		/// the one that matches the role you need. DocumentInfo appears three times, once for the
		/// creator, once for the last download and once through UserViewAccessToDocumentInfo, and
		/// these lists are not the same. LicenseXuser is a single row for each user, while
		/// LicenseSlotCollection may hold many rows. UserGroup is reached through UserGroupRecord
		/// rows rather than directly. Because every one of these relations keys on UserId, changing
		/// UserId affects all of the collections listed here.
		/// </summary>
		object Clone();
		
		/// <summary>
		/// Gets the TList&lt; DocumentPropertyValueXuserInfo &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserViewAccessToDocumentInfo &gt; collection of properties related to this type.
		/// </summary>
		TList<UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentNote &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentNote> DocumentNoteCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; SavedView &gt; collection of properties related to this type.
		/// </summary>
		TList<SavedView> SavedViewCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserGroup &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<UserGroup> GroupIdUserGroupCollection_From_UserGroupRecord {get; set;}
		/// <summary>
		/// Gets the TList&lt; Notification &gt; collection of properties related to this type, relation acts as sender part
		/// </summary>
		TList<Notification> NotificationCollectionGetBySentByUserId {get; set;}
		/// <summary>
		/// Gets the TList&lt; Notification &gt; collection of properties related to this type, relation acts as reciever part
		/// </summary>
		TList<Notification> NotificationCollectionGetBySentToUserId {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentLog &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentLog> DocumentLogCollection {get; set;}
		/// <summary>
		/// Gets single derived property of type LicenseXuser.
		/// </summary>
		LicenseXuser LicenseXuser {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentLock &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentLock> DocumentLockCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentPropertyValue &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<DocumentPropertyValue> ValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueXuserInfo {get; set;}
		/// <summary>
		/// Gets the TList&lt; LicenseSlot &gt; collection of properties related to this type.
		/// </summary>
		TList<LicenseSlot> LicenseSlotCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserGroupRecord &gt; collection of properties related to this type.
		/// </summary>
		TList<UserGroupRecord> UserGroupRecordCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; Search &gt; collection of properties related to this type.
		/// </summary>
		TList<Search> SearchCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentInfo &gt; collection of properties related to this type, relation is DocumentInfo.UserIdLastDownloaded = UserInfo.UserId
		/// </summary>
		TList<DocumentInfo> DocumentInfoCollectionGetByUserIdLastDownloaded {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentGroupNode &gt; collection of properties related to this type, relation is DocumentGroupNode.UserIdLastModified = UserInfo.UserId
		/// </summary>
		TList<DocumentGroupNode> DocumentGroupNodeCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentInfo &gt; collection of properties related to this type.
		/// </summary>
		TList<DocumentInfo> DocumentInfoCollectionGetByUserIdCreator {get; set;}
		/// <summary>
		/// Gets the TList&lt; DocumentInfo &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_UserViewAccessToDocumentInfo {get; set;}

 		#endregion
	}
}
