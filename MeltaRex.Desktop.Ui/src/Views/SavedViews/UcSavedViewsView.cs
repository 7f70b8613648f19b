using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SavedViews
{
    /// <summary>
    /// The saved view management: the user's own window layouts and those that others share.
    /// </summary>
    public partial class UcSavedViewsView : MeltaRexUserControl
    {
        public UcSavedViewsView()
            : base(new SavedViewsPresenter())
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
