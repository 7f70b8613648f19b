/*
 * Declares a document group tree with system and display names and the nodes that belong to it.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupTree in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupTree
	{
		#region Properties
	
		/// <summary>
		/// TreeId is byte, so at most 256 trees, 0 to 255, can be told apart.
		/// </summary>
		byte TreeId
		{
			get;
			set;
		}	
		
		string TreeSystemName
		{
			get;
			set;
		}	
		
		string TreeDisplayName
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		TList<DocumentGroupNode> DocumentGroupNodeCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
