namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPreview in the DataSource.
	/// </summary>
	public partial interface IDocumentPreview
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
		/// Preview bytes, held in an entity of their own keyed by DocumentId.
		/// </summary>
		byte[] DocumentPreviewData
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
