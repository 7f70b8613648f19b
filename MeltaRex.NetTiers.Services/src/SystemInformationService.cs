#region using directives

using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    /// Represents the SystemInformation service on a high level.
	/// </summary>
    [System.CLSCompliant(true)]
	public class SystemInformationService : SystemInformationServiceBase
	{
		#region Constructors
		
        /// <summary>
		/// Initializes a new instance of the <see cref="SystemInformationService"/> class.
		/// </summary>
        public SystemInformationService()
        {
        }
        #endregion Constructors
    } // End of Class
} // End of Namespace
