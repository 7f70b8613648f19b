#region Using directives

using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the <see cref="CacheUpdate"/> service.
	/// </summary>
	[CLSCompliant(true)]
	public class CacheUpdateService : CacheUpdateServiceBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateService"/> class.
		/// </summary>
		public CacheUpdateService()
		{
		}

		#endregion
	}
}
