using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// A view shown as a modal dialog; docked, it floats.
    /// </summary>
    public class MeltaRexDialogBox : MeltaRexDockableView
    {
        public MeltaRexDialogBox()
        {
            _defaultDockState = DockState.Float;
            DockAreas = DockAreas.Float;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }
    }
}
