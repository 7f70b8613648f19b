namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeRelationshipChain in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeRelationshipChain
	{
		#region Properties
	
		/// <summary>
		/// Int id that IDocumentPropertyTypeRelationship.ChainId refers to.
		/// </summary>
		int Id
		{
			get;
			set;
		}	
		
		string Name
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
