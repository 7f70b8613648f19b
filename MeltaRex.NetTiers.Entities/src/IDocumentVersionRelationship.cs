/*
 * Declares a document's version relationship: its id and version, a parent document id, an initial
 * document id and a type string.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentVersionRelationship in the DataSource.
	/// </summary>
	public partial interface IDocumentVersionRelationship
	{
		#region Properties
	
		int DocumentId
		{
			get;
			set;
		}	
		
		int OriginalDocumentId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// DocumentVersion is short, so versions go up to 32767. Together with DocumentId, each
		/// with an Original counterpart, it forms the composite key in
		/// DocumentVersionRelationshipColumn.
		/// </summary>
		short DocumentVersion
		{
			get;
			set;
		}	
		
		short OriginalDocumentVersion
		{
			get;
			set;
		}	
		
		int ParentDocumentId
		{
			get;
			set;
		}	
		
		int InitialDocumentId
		{
			get;
			set;
		}	
		
		string DocumentType
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
