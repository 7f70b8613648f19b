using System;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the service class for the <see cref="WordFooterTemplate"/> type.
	/// </summary>
	[CLSCompliant(true)]
    public class WordFooterTemplateService : WordFooterTemplateServiceBase
    {
	}
}
