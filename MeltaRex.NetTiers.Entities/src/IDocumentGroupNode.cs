/*
 * Declares a node in a document group tree. A node belongs to the tree given by TreeId, may sit
 * under a parent node, and reaches documents through DocumentGroupNodeDocumentRecord rows.
 * IDocumentInfo reaches the same link table from the document side.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupNode in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupNode
	{
		#region Properties
	
		int NodeId
		{
			get;
			set;
		}	
		
		string NodeSystemName
		{
			get;
			set;
		}	
		
		string NodeDisplayName
		{
			get;
			set;
		}	
		
		/// <summary>
		/// TreeId is byte, matching IDocumentGroupTree.TreeId.
		/// </summary>
		byte TreeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// The parent id is nullable, so a node can have no parent. NodeLevel and NodeOrder are
		/// plain int and cannot be null.
		/// </summary>
		System.Nullable<int> ParentNodeId
		{
			get;
			set;
		}	
		
		int NodeLevel
		{
			get;
			set;
		}	
		
		int NodeOrder
		{
			get;
			set;
		}	
		
		short UserIdCreator
		{
			get;
			set;
		}	
		
		bool NodeActive
		{
			get;
			set;
		}	
		
		bool NodeStatic
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
		
		DocumentGroupNodeUserGroupRecord DocumentGroupNodeUserGroupRecord
		{
			get;
			set;
		}
				
		DocumentGroupNodeIcon DocumentGroupNodeIcon
		{
			get;
			set;
		}
			
		/// <summary>
		/// These are the documents reached through the DocumentGroupNodeDocumentRecord link table.
		/// The mirror list on IDocumentInfo is
		/// NodeIdDocumentGroupNodeCollection_From_DocumentGroupNodeDocumentRecord.
		/// </summary>
		TList<DocumentInfo> DocumentIdDocumentInfoCollection_From_DocumentGroupNodeDocumentRecord
		{
			get;
			set;
		}
			
		TList<DocumentGroupNodeDocumentRecord> DocumentGroupNodeDocumentRecordCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
