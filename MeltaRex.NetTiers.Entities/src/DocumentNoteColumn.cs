using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentNote.
	/// </summary>
	[System.Serializable]
	public enum DocumentNoteColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[Note_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Note Id")]
		[ColumnEnum("Note_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		NoteId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		DocumentId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[User_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("User_ID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		UserId = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[Date_Created], Not Null = True, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Date Created")]
		[ColumnEnum("Date_Created", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		DateCreated = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[Note_Text], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Note Text")]
		[ColumnEnum("Note_Text", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		NoteText = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo DocumentNote].[RawText], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Raw Text")]
		[ColumnEnum("RawText", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		RawText = 6
	}//End enum

	/// <summary>
	/// Handler for DocumentNote events.
	/// </summary>
	public delegate void DocumentNoteEventHandler(object sender, DocumentNoteEventArgs e);
}//End namespace
