using System;

using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// DocumentPreview Service layer.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPreviewService : DocumentPreviewServiceBase
	{	
	}
}
