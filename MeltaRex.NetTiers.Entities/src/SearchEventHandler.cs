#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the Search event.
	/// </summary>
	public delegate void SearchEventHandler(object sender, SearchEventArgs e);
} // namespace
