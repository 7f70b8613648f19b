using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches
{
    /// <summary>
    /// The saved search management: the user's own searches and those that others share.
    /// </summary>
    public partial class UcSavedSearchView : MeltaRexUserControl
    {
        public UcSavedSearchView()
            : base(new SavedSearchPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void SetTabIndex(int index)
        {
            tabControl1.SelectedIndex = index;
        }
    }
}
