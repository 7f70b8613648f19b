using System;
using System.Data.Common;
using System.Data.Sql;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The Data Service class for the Document table.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentDataService : DocumentDataServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the DocumentDataService class.
		/// </summary>
		public DocumentDataService()
		{
		}
	}
}
