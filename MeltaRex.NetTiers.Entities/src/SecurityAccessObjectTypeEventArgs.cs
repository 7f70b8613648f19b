#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the SecurityAccessObjectType event.
	/// </summary>
	public delegate void SecurityAccessObjectTypeEventHandler(object sender, SecurityAccessObjectTypeEventArgs e);
} // namespace
