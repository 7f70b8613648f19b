#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the TextCasingEnum event.
	/// </summary>
	public delegate void TextCasingEnumEventHandler(object sender, TextCasingEnumEventArgs e);
} // namespace
