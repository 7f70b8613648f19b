/*
 * Declares an XML payload attached to a document, keyed by DocumentId. Its TypeId has the short
 * width of IDocumentAdditionalXmlType.TypeId.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentAdditionalXml in the DataSource.
	/// </summary>
	public partial interface IDocumentAdditionalXml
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
		
		short TypeId
		{
			get;
			set;
		}	
		
		string Xml
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties
							
		/// <summary>
		/// This navigation property has the same type as the entity that declares it.
		/// </summary>
		DocumentAdditionalXml DocumentAdditionalXml
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
