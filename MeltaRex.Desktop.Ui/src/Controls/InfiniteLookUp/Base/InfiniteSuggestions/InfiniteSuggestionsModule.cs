/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    internal class InfiniteSuggestionsModule
    {
    }
}
