/*
 * Hosts the saved-search user control in a dockable window that opens as a document tab and is
 * themed and titled when it is constructed.
 */
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches
{
    /// <summary>
    /// The saved searches, docked as a document tab.
    /// </summary>
    public partial class SavedSearchView : MeltaRexDockableView
    {
        public SavedSearchView()
            : base(DockState.Document, new UcSavedSearchView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SavedSearchView";
            // TabText, not Text, is the caption shown on the dock tab.
            TabText = "Search Management";
        }
    }
}
