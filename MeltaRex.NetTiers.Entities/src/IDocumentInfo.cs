/*
 * Declares the main document record: file names and extension, summary, size, archive and download
 * dates, the creating user and an active flag. Single navigation properties reach the legacy
 * record, preview, lock and sequence. List properties reach version relationships, user view
 * access, group node memberships, notes and log entries.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentInfo in the DataSource.
	/// </summary>
	public partial interface IDocumentInfo
	{
		#region Properties
	
		int DocumentId
		{
			get;
			set;
		}	
		
		string DocumentTitle
		{
			get;
			set;
		}	
		
		string OriginalFileName
		{
			get;
			set;
		}	
		
		string OutputFileName
		{
			get;
			set;
		}	
		
		string FileExtension
		{
			get;
			set;
		}	
		
		string DocumentSummary
		{
			get;
			set;
		}	
		
		/// <summary>
		/// DocumentSizeBytes is long, so sizes above 2 GB fit, while DocumentId itself is int.
		/// </summary>
		long DocumentSizeBytes
		{
			get;
			set;
		}	
		
		System.DateTime DateArchived
		{
			get;
			set;
		}	
		
		/// <summary>
		/// DateArchived is a non-null DateTime, but the last-download date and user are nullable
		/// and may be unset.
		/// </summary>
		System.Nullable<System.DateTime> DateLastDownloaded
		{
			get;
			set;
		}	
		
		short UserIdCreator
		{
			get;
			set;
		}	
		
		System.Nullable<short> UserIdLastDownloaded
		{
			get;
			set;
		}	
		
		bool DocumentActive
		{
			get;
			set;
		}	
		
		System.Nullable<System.DateTime> DateLastWriteTime
		{
			get;
			set;
		}	
		
		string DisplayFileName
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		

		DocumentInfoLegacyRecord DocumentInfoLegacyRecord
		{
			get;
			set;
		}
		
		DocumentPreview DocumentPreview
		{
			get;
			set;
		}
				
		DocumentLock DocumentLock
		{
			get;
			set;
		}
				
		Sequence Sequence
		{
			get;
			set;
		}
			
		TList<DocumentVersionRelationship> DocumentVersionRelationshipCollection
		{
			get;
			set;
		}
			
		/// <summary>
		/// This list and UserViewAccessToDocumentInfoCollection are two views of one link: the
		/// UserInfo entities reached, and the link rows themselves.
		/// </summary>
		TList<UserInfo> UserIdUserInfoCollection_From_UserViewAccessToDocumentInfo
		{
			get;
			set;
		}
			
		TList<UserViewAccessToDocumentInfo> UserViewAccessToDocumentInfoCollection
		{
			get;
			set;
		}
			
		TList<DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
		{
			get;
			set;
		}
			
		/// <summary>
		/// This list pairs with DocumentGroupNodeDocumentRecordCollection in the same way, giving
		/// the nodes reached rather than the link rows.
		/// </summary>
		TList<DocumentGroupNode> NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord
		{
			get;
			set;
		}
			
		TList<DocumentNote> DocumentNoteCollection
		{
			get;
			set;
		}
			
		TList<DocumentLog> DocumentLogCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
