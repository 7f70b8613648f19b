/*
 * Enumerates the DocumentVersionRelationship table columns. The key is composite: Document_ID and
 * Document_Version are the only members whose first ColumnEnum boolean is true. They are also the
 * two properties that IDocumentVersionRelationship pairs with Original counterparts, so keep both
 * places in step when the key changes.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentVersionRelationshipColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentVersionRelationship table columns.
	/// </summary>
	[Serializable]
	public enum DocumentVersionRelationshipColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DocumentId = 1,
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Document Version")]
		[ColumnEnum("Document_Version", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		DocumentVersion = 2,
		/// <summary>
		/// The parent and initial document ids are Int32, like Document_ID, so they hold the same
		/// range of document ids.
		/// </summary>
		[EnumTextValue("Parent Document Id")]
		[ColumnEnum("Parent_Document_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ParentDocumentId = 3,
		[EnumTextValue("Initial Document Id")]
		[ColumnEnum("Initial_Document_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		InitialDocumentId = 4,
		/// <summary>
		/// Document_Type uses DbType.String, which is Unicode, with a length argument of 50. The
		/// interface exposes it as a plain string with no length.
		/// </summary>
		[EnumTextValue("Document Type")]
		[ColumnEnum("Document_Type", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		DocumentType = 5,
	}
	#endregion DocumentVersionRelationshipColumn Enumerations
}
