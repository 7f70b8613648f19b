#region Using Directives
using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The DocumentInfoLegacyRecordService object.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentInfoLegacyRecordService : DocumentInfoLegacyRecordServiceBase
	{
	
	} // End Class
} // End Namespace
