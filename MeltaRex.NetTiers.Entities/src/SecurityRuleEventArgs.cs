#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the SecurityRule event.
	/// </summary>
	public delegate void SecurityRuleEventHandler(object sender, SecurityRuleEventArgs e);
} // namespace
