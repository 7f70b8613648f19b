namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupTreeStructure in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupTreeStructure
	{
		#region Properties
	
		long TreeStructureId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// The whole structure is held as one string, with no typed model here.
		/// </summary>
		string TreeStructure
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
