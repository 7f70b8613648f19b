#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the WordFooterTemplate event.
	/// </summary>
	public delegate void WordFooterTemplateEventHandler(object sender, WordFooterTemplateEventArgs e);
} // namespace
