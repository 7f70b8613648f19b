/*
 * Declares a document property value with its id, display name and short PropertyTypeId. Single
 * navigation properties reach the typed scalar, file, icon, grade and tooltip rows for the value.
 * List properties reach detail records, relationship and link group rows, and user and group
 * assignments.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValue in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValue
	{
		#region Properties
	
		int PropertyValueId
		{
			get;
			set;
		}	
		
		string PropertyValueDisplayName
		{
			get;
			set;
		}	
		
		/// <summary>
		/// PropertyTypeId is short, matching IDocumentPropertyType.PropertyTypeId.
		/// </summary>
		short PropertyTypeId
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		

		DocumentPropertyValueDataTypeFile DocumentPropertyValueDataTypeFile
		{
			get;
			set;
		}
				
		DocumentPropertyValueIcon DocumentPropertyValueIcon
		{
			get;
			set;
		}
				
		DocumentPropertyValueDataType DocumentPropertyValueDataType
		{
			get;
			set;
		}
				
		DocumentPropertyValueGrade DocumentPropertyValueGrade
		{
			get;
			set;
		}
				
		DocumentPropertyValueToolTip DocumentPropertyValueToolTip
		{
			get;
			set;
		}
			
		/// <summary>
		/// IDocumentPropertyTypeDetailRecord holds two int ids, ParentPropertyValueId and
		/// PropertyValueId. This list and
		/// ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
		/// give the values reached through each of those columns.
		/// </summary>
		TList<DocumentPropertyValue> PropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
		{
			get;
			set;
		}
			
		/// <summary>
		/// These are the detail record rows themselves.
		/// DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId is the matching list for
		/// the other id column.
		/// </summary>
		TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByParentPropertyValueId
		{
			get;
			set;
		}
			
		TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> DocumentPropertyTypeRelationshipXdocumentPropertyValueCollection
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
		{
			get;
			set;
		}
			
		/// <summary>
		/// IDocumentPropertyValueXuserGroup.GroupId is short, and those are the group ids linking
		/// values to the groups in this list.
		/// </summary>
		TList<UserGroup> GroupIdUserGroupCollection_From_DocumentPropertyValueXuserGroup
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValueLinkGroup> DocumentPropertyValueLinkGroupIdDocumentPropertyValueLinkGroupCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValueXuserInfo> DocumentPropertyValueXuserInfoCollection
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValueXuserGroup> DocumentPropertyValueXuserGroupCollection
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValue> ParentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyTypeDetailRecord
		{
			get;
			set;
		}
			
		/// <summary>
		/// Users are reached through IDocumentPropertyValueXuserInfo, whose UserId is short and
		/// whose ValueId is int like PropertyValueId.
		/// </summary>
		TList<UserInfo> UserIdUserInfoCollection_From_DocumentPropertyValueXuserInfo
		{
			get;
			set;
		}
			
		TList<DocumentPropertyTypeDetailRecord> DocumentPropertyTypeDetailRecordCollectionGetByPropertyValueId
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
