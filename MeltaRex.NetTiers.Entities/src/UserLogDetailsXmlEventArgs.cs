#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the UserLogDetailsXml event.
	/// </summary>
	public delegate void UserLogDetailsXmlEventHandler(object sender, UserLogDetailsXmlEventArgs e);
} // namespace
