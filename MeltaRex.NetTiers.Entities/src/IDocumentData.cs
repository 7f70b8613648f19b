/*
 * Declares stored document content: the raw bytes, a type string, a byte-array timestamp and a
 * GUID.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentData in the DataSource.
	/// </summary>
	public partial interface IDocumentData
	{
		#region Properties
	
		/// <summary>
		/// DocumentId is long here but int in IDocumentInfo, so passing this value to int-based
		/// code needs a checked narrowing conversion.
		/// </summary>
		long DocumentId
		{
			get;
			set;
		}	
		
		long OriginalDocumentId
		{
			get;
			set;
		}	
		
		byte[] DocumentData
		{
			get;
			set;
		}	
		
		string DocumentType
		{
			get;
			set;
		}	
		
		byte[] Timestamp
		{
			get;
			set;
		}	
		
		System.Guid DocumentDataGuid
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
