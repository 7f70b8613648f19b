#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the Sequence event.
	/// </summary>
	public delegate void SequenceEventHandler(object sender, SequenceEventArgs e);
} // namespace
