#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserViewAccessToDocumentInfo event.
	/// </summary>
	public delegate void UserViewAccessToDocumentInfoEventHandler(object sender, UserViewAccessToDocumentInfoEventArgs e);
} // namespace
