using System;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// DbVersionService adds additional business functionality to that provided in the base DbVersionServiceBase
    /// </summary>
    [CLSCompliant(true)]
    public class DbVersionService : DbVersionServiceBase
    {
		/// <summary>
		/// Parameterless constructor adds no setup; all initialization comes from
		/// DbVersionServiceBase's constructor.
		/// </summary>
		public DbVersionService()
		{
		}
    }
}
