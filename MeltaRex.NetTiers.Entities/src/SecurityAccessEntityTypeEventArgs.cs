#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the SecurityAccessEntityType event.
	/// </summary>
	public delegate void SecurityAccessEntityTypeEventHandler(object sender, SecurityAccessEntityTypeEventArgs e);
} // namespace
