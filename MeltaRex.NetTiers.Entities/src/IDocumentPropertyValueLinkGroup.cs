/*
 * Declares a named link group of property values, exposing both the join rows and the values they
 * reach as lists.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueLinkGroup in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueLinkGroup
	{
		#region Properties
	
		/// <summary>
		/// Id is int, the same type as DocumentPropertyValueLinkGroupId in the join interface. In
		/// DocumentPropertyValueLinkGroupColumn this Id sets the second ColumnEnum boolean.
		/// </summary>
		int Id
		{
			get;
			set;
		}	
		
		/// <summary>
		/// DocumentPropertyValueLinkGroupColumn maps Name to AnsiString with a length argument of
		/// 500.
		/// </summary>
		string Name
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		TList<DocumentPropertyValue> DocumentPropertyValueIdDocumentPropertyValueCollection_From_DocumentPropertyValueLinkGroupXdocumentPropertyValue
		{
			get;
			set;
		}
			
		TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> DocumentPropertyValueLinkGroupXdocumentPropertyValueCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
