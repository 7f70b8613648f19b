namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupNodeDocumentRecord in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupNodeDocumentRecord
	{
		#region Properties
	
		int NodeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Both key parts keep their loaded values, so either can be changed and the row still
		/// found.
		/// </summary>
		int OriginalNodeId
		{
			get;
			set;
		}	
		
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
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
