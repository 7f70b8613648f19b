#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLog event.
	/// </summary>
	public delegate void UserLogEventHandler(object sender, UserLogEventArgs e);
} // namespace
