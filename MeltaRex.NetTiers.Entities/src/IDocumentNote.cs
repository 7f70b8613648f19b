/*
 * Declares a note written by a user on a document, holding both NoteText and RawText with its
 * creation date.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentNote in the DataSource.
	/// </summary>
	public partial interface IDocumentNote
	{
		#region Properties
	
		int NoteId
		{
			get;
			set;
		}	
		
		int DocumentId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// UserId is short, the width used for user ids in the other entities here, such as
		/// UserIdCreator and LockingUserId.
		/// </summary>
		short UserId
		{
			get;
			set;
		}	
		
		System.DateTime DateCreated
		{
			get;
			set;
		}	
		
		string NoteText
		{
			get;
			set;
		}	
		
		string RawText
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties
							
		/// <summary>
		/// The navigation property is typed as DocumentNote, the same entity this interface
		/// describes.
		/// </summary>
		DocumentNote DocumentNote
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
