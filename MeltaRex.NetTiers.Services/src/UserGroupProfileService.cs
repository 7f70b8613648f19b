/*
 * Declares a service class with no members of its own, so all its behavior comes from its base
 * class.
 */
namespace MeltaRex.NetTiers.Services
{
	using System;
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;
	
	#region UserGroupProfileService
	
	[CLSCompliant(true)]
	public class UserGroupProfileService : MeltaRex.NetTiers.Services.UserGroupProfileServiceBase
	{
		/// <summary>
		/// Implicitly calls the base class's parameterless constructor.
		/// </summary>
		public UserGroupProfileService() { }
	}
	#endregion UserGroupProfileService
	
} // end namespace
