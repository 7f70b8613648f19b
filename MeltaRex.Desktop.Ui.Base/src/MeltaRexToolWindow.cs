using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// A dockable window that docks beside the documents rather than among them, as a tool window.
    /// </summary>
    public class MeltaRexToolWindow : MeltaRexDockableView
    {
        public MeltaRexToolWindow()
        {
            _defaultDockState = DockState.DockRight;
        }

        public MeltaRexToolWindow(DockState defaultDockState, MeltaRexUserControl userControl)
            : base(defaultDockState, userControl)
        {
        }
    }
}
