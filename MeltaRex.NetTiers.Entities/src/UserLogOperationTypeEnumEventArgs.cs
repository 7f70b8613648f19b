#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLogOperationTypeEnum event.
	/// </summary>
	public delegate void UserLogOperationTypeEnumEventHandler(object sender, UserLogOperationTypeEnumEventArgs e);
} // namespace
