#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLogDetails event.
	/// </summary>
	public delegate void UserLogDetailsEventHandler(object sender, UserLogDetailsEventArgs e);
} // namespace
