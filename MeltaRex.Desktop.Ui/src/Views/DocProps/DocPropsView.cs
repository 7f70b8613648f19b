using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.DocProps
{
    /// <summary>
    /// The document property tabs of the selection, floating by default.
    /// </summary>
    public partial class DocPropsView : MeltaRexDockableView
    {
        /// <summary>
        /// Set when the program starts closing, so that work still loading documents stops.
        /// </summary>
        public static bool ApplicationClosing;

        public DocPropsView()
            : base(DockState.Float, new UcDocPropsView())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "DocPropsView";
            TabText = "Properties";
        }
    }
}
