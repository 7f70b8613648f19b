/*
 * Defines the suggestions list behind a look-up: paging, focus, timer start, back colour, data
 * updates and the user's stored selection.
 */
using System.Drawing;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    internal interface IInfiniteSuggestionsPresenter
    {
        bool ContainsFocus { get; }

        void LoadUserSelection();

        void SaveUserSelection();

        void StartPaging(bool isNewSearch);

        void FocusSuggestions();

        void StartTimer();

        void SetSuggestionsBackColour(Color color);

        void UpdateData(InfiniteLookUpData data);

        /// <summary>
        /// Moves the highlighted suggestion one step back; the next method steps forward.
        /// </summary>
        void SelectPreviousSuggestion();

        void SelectNextSuggestion();
    }
}
