#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserGroupRecord event.
	/// </summary>
	public delegate void UserGroupRecordEventHandler(object sender, UserGroupRecordEventArgs e);
} // namespace
