using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentGroupNodeUserGroupRecord.
	/// </summary>
	[System.Serializable]
	public enum DocumentGroupNodeUserGroupRecordColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeUserGroupRecord].[Node_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Node Id")]
		[ColumnEnum("Node_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		NodeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeUserGroupRecord].[User_Group_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("User Group Id")]
		[ColumnEnum("User_Group_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		UserGroupId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentGroups DocumentGroupNodeUserGroupRecord].[Is_User], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Is User")]
		[ColumnEnum("Is_User", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsUser = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentGroupNodeUserGroupRecord events.
	/// </summary>
	public delegate void DocumentGroupNodeUserGroupRecordEventHandler(object sender, DocumentGroupNodeUserGroupRecordEventArgs e);

	///<summary>
	/// A record of the Document_Group_Node_User_Group_Record table; its columns and behaviour are in
	/// <see cref="DocumentGroupNodeUserGroupRecordBase"/>.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecord : DocumentGroupNodeUserGroupRecordBase
	{
		///<summary>
		/// Creates a new record.
		///</summary>
		public DocumentGroupNodeUserGroupRecord()
		{
		}
	}
}//End namespace
