using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders
{
    /// <summary>
    /// The folder and property value tree, docked on the left.
    /// </summary>
    public partial class SmartFoldersView : MeltaRexDockableView
    {
        public SmartFoldersView()
            : base(DockState.DockLeft, new UcSmartFoldersView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SmartFoldersView";
            TabText = "Smart Folders";
        }
    }
}
