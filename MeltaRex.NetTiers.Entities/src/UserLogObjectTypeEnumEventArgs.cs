#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLogObjectTypeEnum event.
	/// </summary>
	public delegate void UserLogObjectTypeEnumEventHandler(object sender, UserLogObjectTypeEnumEventArgs e);
} // namespace
