#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the SystemInformation event.
	/// </summary>
	public delegate void SystemInformationEventHandler(object sender, SystemInformationEventArgs e);
} // namespace
