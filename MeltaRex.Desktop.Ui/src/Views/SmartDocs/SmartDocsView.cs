using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.SmartDocs
{
    /// <summary>
    /// The documents of the selected folder or value, docked as a document tab.
    /// </summary>
    public partial class SmartDocsView : MeltaRexDockableView
    {
        public SmartDocsView()
            : base(DockState.Document, new UcSmartDocsView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SmartDocsView";
            TabText = "Smart View";
        }
    }
}
