using System;

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogObjectTypeEnumList

	/// <summary>
	/// Enumeration of items of the 'UserLogObjectTypeEnum' table, where the stored column is the primary key column of type <c>SByte</c>
	/// </summary>
	[Serializable]
	public enum UserLogObjectTypeEnumList
	{
        
		/// <summary>
		///  Document
		/// </summary>
		[EnumTextValue("Document")]
		DOCUMENT = 2,

		/// <summary>
		///  Document Legacy Id
		/// </summary>
		[EnumTextValue("Document Legacy Id")]
		DOCUMENT_LEGACY_ID = 3,

		/// <summary>
		///  Everyone
		/// </summary>
		[EnumTextValue("Everyone")]
		EVERYONE = 6,

		/// <summary>
		///  Group
		/// </summary>
		[EnumTextValue("Group")]
		GROUP = 5,

		/// <summary>
		///  Group Tree
		/// </summary>
		[EnumTextValue("Group Tree")]
		GROUP_TREE = 11,

		/// <summary>
		///  Index Type
		/// </summary>
		[EnumTextValue("Index Type")]
		INDEX_TYPE = 9,

		/// <summary>
		///  Index Value
		/// </summary>
		[EnumTextValue("Index Value")]
		INDEX_VALUE = 10,

		/// <summary>
		///  Folder
		/// </summary>
		[EnumTextValue("Folder")]
		NODE = 1,

		/// <summary>
		///  Owner
		/// </summary>
		[EnumTextValue("Owner")]
		OWNER = 7,

		/// <summary>
		///  Security Rule
		/// </summary>
		[EnumTextValue("Security Rule")]
		SECURITY_RULE = 14,

		/// <summary>
		///  System Information
		/// </summary>
		[EnumTextValue("System Information")]
		SYSTEM_INFORMATION = 13,

		/// <summary>
		///  Thumbnail
		/// </summary>
		[EnumTextValue("Thumbnail")]
		THUMBNAIL = 8,

		/// <summary>
		///  User
		/// </summary>
		[EnumTextValue("User")]
		USER = 4,

		/// <summary>
		///  View
		/// </summary>
		[EnumTextValue("View")]
		VIEW = 12,

		// The names that the domain (001) gives these members.
		Document = DOCUMENT, Doc = DOCUMENT, DocInfo = DOCUMENT, DOCUMENTINFO = DOCUMENT, IODocumentVersionRelationship = DOCUMENT,
		User = USER,
		Group = GROUP,
		Node = NODE, FOLDER = NODE, DocGroupNode = NODE,
		SystemInformation_SYSINFO = SYSTEM_INFORMATION,
		ACCESSRULE = SECURITY_RULE,
		Property_Value = INDEX_VALUE, PropertyValue = INDEX_VALUE, PROPERTYVALUE = INDEX_VALUE,
		PROPERTY_TYPE = INDEX_TYPE, DOCUMENT_PROPERTY_TYPE = INDEX_TYPE,
		TabularData = THUMBNAIL,
		// The audit history's pay-statement search.
		Statement = 15, PayStatement = 16
	}
	#endregion UserLogObjectTypeEnumList
}
