/*
 * A WinForms user control that shows a suggestion list and hands its work to a presenter. The
 * public constructor lays out the designer panels, puts a list view into the upper fill panel,
 * creates the presenter with this view and the look-up presenter, and then applies the theme.
 * Paging, focus, timer, colour, data and selection calls all pass straight to that presenter,
 * which is held in a field set only by the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    public partial class UcInfiniteSuggestionsView : UserControl
    {
        private IInfiniteLookUpPresenter _lookUpPresenter;
        private IInfiniteSuggestionsPresenter _presenter;

        /// <summary>
        /// Runs only the designer setup and leaves the list view and both presenters unset; only
        /// the public constructor creates them.
        /// </summary>
        private UcInfiniteSuggestionsView()
        {
            InitializeComponent();
        }

        public UcInfiniteSuggestionsView(IInfiniteLookUpPresenter lookUpPresenter)
        {
            InitializeComponent();

            // The list view is built here, not in InitializeComponent, and docked to fill panel2
            // above the bottom item-count panel.
            _zendaRexListView = new ZendaRexVirtualListView();
            _zendaRexListView.Dock = DockStyle.Fill;
            panel2.Controls.Add(_zendaRexListView);

            _lookUpPresenter = lookUpPresenter;
            // Created after the list view is added, so the view handed to the presenter already
            // holds it.
            _presenter = new InfiniteSuggestionsPresenter(this, lookUpPresenter);

            // Applied last, once the list view is among the child controls.
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Hides the inherited Control.ContainsFocus, so callers get the presenter's answer instead
        /// of the control's own focus check.
        /// </summary>
        public bool ContainsFocus => _presenter.ContainsFocus;

        public void RefreshControl()
        {
        }

        public void StartPaging(bool isNewSearch)
        {
            _presenter.StartPaging(isNewSearch);
        }

        public void FocusSuggestions()
        {
            _presenter.FocusSuggestions();
        }

        public void StartLookUpTimer()
        {
            _presenter.StartTimer();
        }

        private void toolStripMenuItemFilter_Click(object sender, EventArgs e)
        {
        }

        private void btnIsOnlyStartsWithSearch_Click(object sender, EventArgs e)
        {
        }

        private void btnIsRelational_Click(object sender, EventArgs e)
        {
        }

        public void SetSuggestionsBackColour(Color color)
        {
            _presenter.SetSuggestionsBackColour(color);
        }

        public void UpdateData(InfiniteLookUpData data)
        {
            _presenter.UpdateData(data);
        }

        public void SelectPreviousSuggestion()
        {
            _presenter.SelectPreviousSuggestion();
        }

        public void SelectNextSuggestion()
        {
            _presenter.SelectNextSuggestion();
        }

        private void btnSeachOptions_Click(object sender, EventArgs e)
        {
            
        }

        private void btnPropertyMaintenance_Click(object sender, EventArgs e)
        {
            
        }

        private void searchMnuItem_Click(object sender, EventArgs e)
        {
        }

        public void SetMenuOptions()
        {
        }

        private void btnIsAutoRelational_Click(object sender, EventArgs e)
        {
        }

        private void btnFilterProperties_Click(object sender, EventArgs e)
        {
        }
    }
}
