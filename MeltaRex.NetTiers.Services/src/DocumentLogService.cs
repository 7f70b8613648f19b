#region Using Directives

using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using DA = MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	Represents the Service class for the 'DocumentLog' table.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentLogService : MeltaRex.NetTiers.Services.DocumentLogServiceBase
	{	
		#region Constructors

		/// <summary>
		/// 	Initializes a new instance of the DocumentLogService class.
		/// </summary>
		public DocumentLogService() : base()
		{
		}
		#endregion Constructors

	}
}
