/*
 * Declares a concrete, CLS-compliant service class that adds nothing to its base class's behavior.
 */
#region using directives

using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	[CLSCompliant(true)]
	public class UserLogDetailsXmlService : UserLogDetailsXmlServiceBase
	{
		/// <summary>
		/// Has an empty body, so only the base class's parameterless constructor runs.
		/// </summary>
		public UserLogDetailsXmlService()
		{
		}
	}
}
