using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentInfo.
	/// </summary>
	[System.Serializable]
	public enum DocumentInfoColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Document_ID], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Document Id")]
		[ColumnEnum("Document_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		DocumentId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Document_Title], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Document Title")]
		[ColumnEnum("Document_Title", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		DocumentTitle = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Original_File_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Original File Name")]
		[ColumnEnum("Original_File_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 400)]
		OriginalFileName = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Output_File_Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Output File Name")]
		[ColumnEnum("Output_File_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 400)]
		OutputFileName = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[File_Extension], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("File Extension")]
		[ColumnEnum("File_Extension", typeof(System.String), System.Data.DbType.String, false, false, false, 20)]
		FileExtension = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Document_Summary], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Document Summary")]
		[ColumnEnum("Document_Summary", typeof(System.String), System.Data.DbType.String, false, false, true, 2000)]
		DocumentSummary = 6,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Document_Size_Bytes], Not Null = True, Data Type = System.Int64
		/// </summary>
		[EnumTextValue("Document Size Bytes")]
		[ColumnEnum("Document_Size_Bytes", typeof(System.Int64), System.Data.DbType.Int64, false, false, false)]
		DocumentSizeBytes = 7,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Date_Archived], Not Null = True, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Date Archived")]
		[ColumnEnum("Date_Archived", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		DateArchived = 8,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Date_Last_Downloaded], Not Null = False, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Date Last Downloaded")]
		[ColumnEnum("Date_Last_Downloaded", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		DateLastDownloaded = 9,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[User_ID_Creator], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("User Id Creator")]
		[ColumnEnum("User_ID_Creator", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		UserIdCreator = 10,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[User_ID_Last_Downloaded], Not Null = False, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("User Id Last Downloaded")]
		[ColumnEnum("User_ID_Last_Downloaded", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		UserIdLastDownloaded = 11,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Document_Active], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Document Active")]
		[ColumnEnum("Document_Active", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		DocumentActive = 12,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Date_Last_Write_Time], Not Null = False, Data Type = System.DateTime
		/// </summary>
		[EnumTextValue("Date Last Write Time")]
		[ColumnEnum("Date_Last_Write_Time", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		DateLastWriteTime = 13,
		
		/// <summary>
		/// DB column: [XDocs DocumentInfo].[Display_File_Name], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Display File Name")]
		[ColumnEnum("Display_File_Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		DisplayFileName = 14
	}//End enum

	/// <summary>
	/// Handler for DocumentInfo events.
	/// </summary>
	public delegate void DocumentInfoEventHandler(object sender, DocumentInfoEventArgs e);
}//End namespace
