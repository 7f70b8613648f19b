#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserGroupProfile event.
	/// </summary>
	public delegate void UserGroupProfileEventHandler(object sender, UserGroupProfileEventArgs e);
} // namespace
