using System;
using System.Drawing;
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

        /// <summary>
        /// A dialog centred on its parent is kept inside the screen's working area, as Windows keeps
        /// it; Mono's centring leaves it where it falls.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            var area = Screen.FromControl(this).WorkingArea;
            Location = new Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
            base.OnShown(e);
        }
    }
}
