namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentInfoLegacyRecord in the DataSource.
	/// </summary>
	public partial interface IDocumentInfoLegacyRecord
	{
		#region Properties
	
		int DocumentId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Loaded key, kept to locate the row if DocumentId changes.
		/// </summary>
		int OriginalDocumentId
		{
			get;
			set;
		}	
		
		int LegacyId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Nullable, so a legacy id may carry no type.
		/// </summary>
		System.Nullable<short> LegacyTypeId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
