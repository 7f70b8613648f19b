#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLogObjectTypeEnumXoperationTypeEnum event.
	/// </summary>
	public delegate void UserLogObjectTypeEnumXoperationTypeEnumEventHandler(object sender, UserLogObjectTypeEnumXoperationTypeEnumEventArgs e);
} // namespace
