using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.SavedViews
{
    /// <summary>
    /// The saved window layouts, docked as a document tab.
    /// </summary>
    public partial class SavedViewsView : MeltaRexDockableView
    {
        public SavedViewsView()
            : base(DockState.Document, new UcSavedViewsView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SavedViewsView";
            TabText = "View Management";
        }
    }
}
