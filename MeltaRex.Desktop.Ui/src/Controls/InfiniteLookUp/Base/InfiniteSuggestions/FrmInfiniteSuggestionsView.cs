/*
 * Wraps a suggestions user control in a borderless window that is filled by that control and never
 * activates when shown, so typing keeps going to the look-up box. Every public method forwards
 * straight to the inner control, which owns the paging, timer, selection and data. The window
 * itself adds only placement and visibility.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    /// <summary>
    /// The borderless window under a look-up box that holds its list of suggestions; it is shown
    /// without taking the focus from the box.
    /// </summary>
    public partial class FrmInfiniteSuggestionsView : Form
    {
        internal UcInfiniteSuggestionsView _control;

        public FrmInfiniteSuggestionsView(IInfiniteLookUpPresenter lookUpPresenter)
        {
            InitializeComponent();
            // The presenter is passed on to the inner control, which is created once here and kept
            // for the life of the window.
            _control = new UcInfiniteSuggestionsView(lookUpPresenter);
            _control.Dock = DockStyle.Fill;
            Controls.Add(_control);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void StartPaging(bool isNewSearch)
        {
            _control.StartPaging(isNewSearch);
        }

        public void StartLookUpTimer()
        {
            _control.StartLookUpTimer();
        }

        public void FocusSuggestions()
        {
            _control.FocusSuggestions();
        }

        public void SelectNextSuggestion()
        {
            _control.SelectNextSuggestion();
        }

        public void SelectPreviousSuggestion()
        {
            _control.SelectPreviousSuggestion();
        }

        public void SetSuggestionsBackColour(Color color)
        {
            _control.SetSuggestionsBackColour(color);
        }

        public void UpdateData(InfiniteLookUpData data)
        {
            _control.UpdateData(data);
        }
    }
}
