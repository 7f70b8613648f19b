using System;

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogOperationTypeEnumList

	/// <summary>
	/// Enumeration of items of the 'UserLogOperationTypeEnum' table, where the stored column is the primary key column of type <c>SByte</c>
	/// </summary>
	[Serializable]
	public enum UserLogOperationTypeEnumList
	{
        
		/// <summary>
		///  All Security Deleted
		/// </summary>
		[EnumTextValue("All Security Deleted")]
		ALL_SECURITY_DELETED = 47,

		/// <summary>
		///  Check File In
		/// </summary>
		[EnumTextValue("Check File In")]
		CHECK_IN = 29,

		/// <summary>
		///  Check File Out
		/// </summary>
		[EnumTextValue("Check File Out")]
		CHECK_OUT = 28,

		/// <summary>
		///  Classification Downgraded
		/// </summary>
		[EnumTextValue("Classification Downgraded")]
		CLASSIFICATION_DOWNGRADED = 46,

		/// <summary>
		///  Classification Upgraded
		/// </summary>
		[EnumTextValue("Classification Upgraded")]
		CLASSIFICATION_UPGRADED = 45,

		/// <summary>
		///  Content accessed
		/// </summary>
		[EnumTextValue("Content accessed")]
		CONTENT_ACCESSED = 35,

		/// <summary>
		///  Content change details
		/// </summary>
		[EnumTextValue("Content change details")]
		CONTENT_CHANGE_DETAILS = 32,

		/// <summary>
		///  Copied
		/// </summary>
		[EnumTextValue("Copied")]
		COPIED = 5,

		/// <summary>
		///  Copied from other database
		/// </summary>
		[EnumTextValue("Copied from other database")]
		COPIED_FROM_OTHER_DATABASE = 49,

		/// <summary>
		///  Copied to other database
		/// </summary>
		[EnumTextValue("Copied to other database")]
		COPIED_TO_OTHER_DATABASE = 48,

		/// <summary>
		///  Declassified
		/// </summary>
		[EnumTextValue("Declassified")]
		DECLASSIFIED = 44,

		/// <summary>
		///  Delete change details
		/// </summary>
		[EnumTextValue("Delete change details")]
		DELETE_CHANGE_DETAILS = 34,

		/// <summary>
		///  Delete permanently
		/// </summary>
		[EnumTextValue("Delete permanently")]
		DELETED_PERMANENTLY = 31,

		/// <summary>
		///  Delete permanently change details
		/// </summary>
		[EnumTextValue("Delete permanently change details")]
		DELETED_PERMANENTLY_CHANGE_DETAILS = 33,

		/// <summary>
		///  Deleted
		/// </summary>
		[EnumTextValue("Deleted")]
		DELETED = 2,

		/// <summary>
		///  Deleted and Contents
		/// </summary>
		[EnumTextValue("Deleted and Contents")]
		DELETED_AND_CONTENTS = 12,

		/// <summary>
		///  Deleted Folder Record
		/// </summary>
		[EnumTextValue("Deleted Folder Record")]
		DELETED_NODE_RECORD = 14,

		/// <summary>
		///  Deleted Group Profile
		/// </summary>
		[EnumTextValue("Deleted Group Profile")]
		DELETED_GROUP_PROFILE = 25,

		/// <summary>
		///  Deleted Group Record
		/// </summary>
		[EnumTextValue("Deleted Group Record")]
		DELETED_GROUP_RECORD = 20,

		/// <summary>
		///  Deleted User Profile
		/// </summary>
		[EnumTextValue("Deleted User Profile")]
		DELETED_USER_PROFILE = 22,

		/// <summary>
		///  Document Added to Folder
		/// </summary>
		[EnumTextValue("Document Added to Folder")]
		DOCUMENT_ADDED_TO_NODE = 7,

		/// <summary>
		///  IO7 File Added
		/// </summary>
		[EnumTextValue("IO7 File Added")]
		IO7_FILE_ADDED = 30,

		/// <summary>
		///  Inital Version Added'
		/// </summary>
		[EnumTextValue("Inital Version Added'")]
		INITAL_VERSION_ADDED = 8,

		/// <summary>
		///  Index added to document
		/// </summary>
		[EnumTextValue("Index added to document")]
		INDEX_ADDED_TO_DOCUMENT = 39,

		/// <summary>
		///  Index deleted from document
		/// </summary>
		[EnumTextValue("Index deleted from document")]
		INDEX_DELETED_FROM_DOCUMENT = 40,

		/// <summary>
		///  Indexes accessed
		/// </summary>
		[EnumTextValue("Indexes accessed")]
		INDEXES_ACCESSED = 36,

		/// <summary>
		///  Inserted
		/// </summary>
		[EnumTextValue("Inserted")]
		INSERTED = 1,

		/// <summary>
		///  Insert Nodes
		/// </summary>
		[EnumTextValue("Insert Nodes")]
		INSERT_NODES = 16,

		/// <summary>
		///  Inserted User Profile
		/// </summary>
		[EnumTextValue("Inserted User Profile")]
		INSERTED_USER_PROFILE = 21,

		/// <summary>
		///  Inserted View for Folder Tree
		/// </summary>
		[EnumTextValue("Inserted View for Folder Tree")]
		INSERTED_VIEW_FOR_TREE = 15,

		/// <summary>
		///  Inserted Version
		/// </summary>
		[EnumTextValue("Inserted Version")]
		INSERTED_VERSION = 13,

		/// <summary>
		///  Inserted Group Profile'
		/// </summary>
		[EnumTextValue("Inserted Group Profile'")]
		INSERTED_GROUP_PROFILE = 24,

		/// <summary>
		///  Moved
		/// </summary>
		[EnumTextValue("Moved")]
		MOVED = 3,

		/// <summary>
		///  Next Version Added
		/// </summary>
		[EnumTextValue("Next Version Added")]
		NEXT_VERSION_ADDED = 9,

		/// <summary>
		///  Reclassified
		/// </summary>
		[EnumTextValue("Reclassified")]
		RECLASSIFIED = 43,

		/// <summary>
		///  Save file out
		/// </summary>
		[EnumTextValue("Save file out")]
		SAVE_FILE_OUT = 38,

		/// <summary>
		///  Security Changed on Child Objects
		/// </summary>
		[EnumTextValue("Security Changed on Child Objects")]
		SECURITY_CHANGED_ON_CHILD_OBJECTS = 26,

		/// <summary>
		///  Security Deleted on Child Objects
		/// </summary>
		[EnumTextValue("Security Deleted on Child Objects")]
		SECURITY_DELETED_ON_CHILD_OBJECTS = 27,

		/// <summary>
		///  Security Changed
		/// </summary>
		[EnumTextValue("Security Changed")]
		SECURITY_CHANGED = 6,

		/// <summary>
		///  Security Deleted
		/// </summary>
		[EnumTextValue("Security Deleted")]
		SECURITY_DELETED = 23,

		/// <summary>
		///  Sentence Changed
		/// </summary>
		[EnumTextValue("Sentence Changed")]
		SENTENCE_CHANGED = 41,

		/// <summary>
		///  Sentenced
		/// </summary>
		[EnumTextValue("Sentenced")]
		SENTENCED = 42,

		/// <summary>
		///  Set Version Added
		/// </summary>
		[EnumTextValue("Set Version Added")]
		SET_VERSION_ADDED = 10,

		/// <summary>
		///  Updated Group Record
		/// </summary>
		[EnumTextValue("Updated Group Record")]
		UPDATED_GROUP_RECORD = 19,

		/// <summary>
		///  Updated
		/// </summary>
		[EnumTextValue("Updated")]
		UPDATED = 4,

		/// <summary>
		///  Updated Data
		/// </summary>
		[EnumTextValue("Updated Data")]
		UPDATED_DATA = 11,

		/// <summary>
		///  Updated Priority
		/// </summary>
		[EnumTextValue("Updated Priority")]
		UPDATED_PRIORITY = 17,

		/// <summary>
		///  Save out to veo
		/// </summary>
		[EnumTextValue("Save out to veo")]
		SAVE_OUT_TO_VEO = 37,

		/// <summary>
		///  User Added to Group
		/// </summary>
		[EnumTextValue("User Added to Group")]
		USER_ADDED_TO_GROUP = 18,

		// The names that the domain (001) gives these members.
		Inserted = INSERTED, CREATE = INSERTED, Create_1 = INSERTED, DocumentInserted = INSERTED, DOCUMENTPROPERTYCreated = INSERTED,
		Update = UPDATED, UPDATE = UPDATED, Updated = UPDATED, Modified = UPDATED, MODIFY = UPDATED, DOCUMENTPROPERTYUpdated = UPDATED, Record_Save = UPDATED,
		Replace = UPDATED_DATA, FileMetaUpdateData = UPDATED_DATA, Thumbnail_Add = UPDATED_DATA,
		Delete = DELETED, DELETE = DELETED, Deleted = DELETED, Delete_2 = DELETED, Deactivate = DELETED, Deactivated = DELETED, Record_Delete = DELETED,
		PermanentDelete = DELETED_PERMANENTLY, DESTROYED = DELETED_PERMANENTLY,
		MOVE = MOVED,
		Copy = COPIED, CopiedOrLinkedTo = COPIED,
		ImportedFrom = COPIED_FROM_OTHER_DATABASE,
		ExportedTo = COPIED_TO_OTHER_DATABASE,
		Attach_Node = DOCUMENT_ADDED_TO_NODE,
		NewVersionRelationship = NEXT_VERSION_ADDED,
		IncDocumentVersion = INSERTED_VERSION,
		ExportDocOut = SAVE_FILE_OUT,
		GENERATEVERSFILEONLY = SAVE_OUT_TO_VEO,
		DocumentAccessed = CONTENT_ACCESSED,
		ObjectCheckOut = CHECK_OUT, ObjectLock = CHECK_OUT,
		ObjectCheckIn = CHECK_IN,
		PropertyIndex = INDEX_ADDED_TO_DOCUMENT,
		PropertyIndexDeleted = INDEX_DELETED_FROM_DOCUMENT,
		NODE_ACCESS_CHANGE = SECURITY_CHANGED, OBJECT_ACCESS_CHANGED = SECURITY_CHANGED, ACCESSRULE_INSERT = SECURITY_CHANGED, ACCESSRULE_ACTIVE_UPDATE = SECURITY_CHANGED,
		NODE_ACCESS_REMOVAL = SECURITY_DELETED,
		ACCESSRULE_PRIORITY_UPDATE = UPDATED_PRIORITY,
		BULK_CHANGE_ACCESS = SECURITY_CHANGED_ON_CHILD_OBJECTS,
		BULK_DELETE_ACCESS = SECURITY_DELETED_ON_CHILD_OBJECTS,
		New_User = INSERTED_USER_PROFILE,
		New_User_Group_Record = USER_ADDED_TO_GROUP,
		Update_User_Group_Record = UPDATED_GROUP_RECORD,
		Delete_User_Group_Record = DELETED_GROUP_RECORD,
		Delete_Group_Profile = DELETED_GROUP_PROFILE,
		Sentence_Changed = SENTENCE_CHANGED, SENTENCECHANGED = SENTENCE_CHANGED,
		Sentenced = SENTENCED,
		Reclassified = RECLASSIFIED, Classification_Confirmed = RECLASSIFIED,
		Classification_Upgraded = CLASSIFICATION_UPGRADED, CLASSIFICATIONUPGRADED = CLASSIFICATION_UPGRADED,
		Classification_Downgraded = CLASSIFICATION_DOWNGRADED, CLASSIFICATIONDOWNGRADED = CLASSIFICATION_DOWNGRADED
	}
	#endregion UserLogOperationTypeEnumList
}
