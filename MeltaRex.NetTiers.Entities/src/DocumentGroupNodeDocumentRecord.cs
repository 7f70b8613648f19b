using System;
using MeltaRex.NetTiers.Entities;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers;

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// The type safe Entity for DocumentGroupNodeDocumentRecord.
   /// </summary>
   [Serializable]
   [CLSCompliant(true)]
	public class DocumentGroupNodeDocumentRecord : DocumentGroupNodeDocumentRecordBase
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeDocumentRecord"/> class.
		/// </summary>
		public DocumentGroupNodeDocumentRecord()
		{
		}
	}
	
}
