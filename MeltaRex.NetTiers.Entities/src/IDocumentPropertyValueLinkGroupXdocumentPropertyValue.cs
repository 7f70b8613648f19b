/*
 * Declares a join row between a link group and a property value. Both ids form the key in
 * DocumentPropertyValueLinkGroupXdocumentPropertyValueColumn, and each has an Original counterpart
 * here.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueLinkGroupXdocumentPropertyValue in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueLinkGroupXdocumentPropertyValue
	{
		#region Properties
	
		/// <summary>
		/// This id is int, the same as IDocumentPropertyValueLinkGroup.Id.
		/// </summary>
		int DocumentPropertyValueLinkGroupId
		{
			get;
			set;
		}	
		
		int OriginalDocumentPropertyValueLinkGroupId
		{
			get;
			set;
		}	
		
		int DocumentPropertyValueId
		{
			get;
			set;
		}	
		
		int OriginalDocumentPropertyValueId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
