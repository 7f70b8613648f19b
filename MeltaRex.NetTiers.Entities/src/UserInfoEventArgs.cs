#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserInfo event.
	/// </summary>
	public delegate void UserInfoEventHandler(object sender, UserInfoEventArgs e);
} // namespace
