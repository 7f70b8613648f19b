/*
 * Dockable window, starting docked on the left, that wraps a new UcMultiDbView and shows "Multi
 * Database" as both its caption and its tab text.
 */
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
    /// <summary>
    /// The multi-database window, docked on the left.
    /// </summary>
    public class MultiDbView : MeltaRexDockableView
    {
        public MultiDbView()
            : base(DockState.DockLeft, new UcMultiDbView())
        {
            Name = "MultiDbView";
            Text = "Multi Database";
            TabText = Text;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
