/*
 * Defines the presenter behind a look-up box with a paged suggestion list. It holds the look-up
 * data, pages results for new or continued searches, shows and hides the list, and reports the
 * selected PropValue. Text, selection, colour and focus calls pass through it to the view, and the
 * user's selection is stored and restored through the Save/Load pair.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    public interface IInfiniteLookUpPresenter
    {
        void LoadUserSelection();

        void SaveUserSelection();

        InfiniteLookUpData GetData();

        string GetNonSelectedText();

        bool IsLookupVisible();

        void StartPaging(bool isNewSearch);

        void ShowLookUp();

        ZendaRexVirtualListView GetListView();

        string GetTextNotSelected();

        string GetText();

        void SetSelectionLength(int differenceLen);

        void SetText(string s);

        void SetSelectionStart(int orgtextLen);

        void HideLookUp();

        void FocusSuggestions();

        void SetData(InfiniteLookUpData data);

        void GetUpdatedInfiniteLookUpData();

        List<SearchCriteria> GetSavedSearchCriteria();

        void SetSuggestionsBackColour(Color color);

        void SetBackColour(Color color);

        /// <summary>
        /// The isIgnoreCase flag comes from the caller and governs case handling when the selected
        /// PropValue is resolved.
        /// </summary>
        PropValue GetSelectedPropValue(bool isIgnoreCase);

        void SelectAllText();

        void SetFocus();

        bool ContainsFocus();

        Button GetDropDownButton();
    }
}
