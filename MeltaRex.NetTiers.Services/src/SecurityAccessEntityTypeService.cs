#region  using directives

using System;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provide an implementation for the Services methods for <see cref="MeltaRex.NetTiers.Entities.SecurityAccessEntityType"/> and defines Custom Service Methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class SecurityAccessEntityTypeService : SecurityAccessEntityTypeServiceBase
	{
	}
}
