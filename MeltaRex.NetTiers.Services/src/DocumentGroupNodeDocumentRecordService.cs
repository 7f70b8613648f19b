using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
    

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the Service object for the <see cref="DocumentGroupNodeDocumentRecord"/> entity.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeDocumentRecordService : DocumentGroupNodeDocumentRecordServiceBase
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="DocumentGroupNodeDocumentRecordService"/> class.
		/// </summary>
		public DocumentGroupNodeDocumentRecordService()
		{
		}

		#endregion Constructors
	}
} // end namespace
