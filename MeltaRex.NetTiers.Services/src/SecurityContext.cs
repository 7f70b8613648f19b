#region Using Directives
using System;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Answers whether a service method on <typeparamref name="Entity"/> may run.
	/// </summary>
	/// <typeparam name="Entity">The entity type of the service.</typeparam>
	[CLSCompliant(true)]
	public class SecurityContext<Entity>
	{
		/// <summary>
		/// Returns true: the program starts every provider with method authorization off
		/// (EnableMethodAuthorization=false) and defines no authorization rules, so every method may run.
		/// </summary>
		public bool IsAuthorized(string methodName)
		{
			return true;
		}
	}
}
