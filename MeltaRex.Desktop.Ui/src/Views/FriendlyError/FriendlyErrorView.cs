/*
 * Wraps a UcFriendlyErrorView built from the exception in a floating dockable window of 520x330,
 * matching the control's own size. The window has a fixed dialog border, no maximize or minimize
 * box and no taskbar entry, and the theme is applied last.
 */
using System;
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.FriendlyError
{
    /// <summary>
    /// The dialog that shows an error to the user.
    /// </summary>
    public class FriendlyErrorView : MeltaRexDockableView
    {
        public FriendlyErrorView(Exception exception)
            : base(DockState.Float, new UcFriendlyErrorView(exception))
        {
            Name = "FriendlyErrorView";
            Text = "MeltaRex";
            ClientSize = new System.Drawing.Size(520, 330);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
