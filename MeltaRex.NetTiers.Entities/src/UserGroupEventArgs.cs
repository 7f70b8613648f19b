#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserGroup event.
	/// </summary>
	public delegate void UserGroupEventHandler(object sender, UserGroupEventArgs e);
} // namespace
