/*
 * Wraps the message control in a floating, fixed-size dialog with no maximize or minimize box and
 * no taskbar entry, themed like other forms.
 */
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.FriendlyMessage
{
    /// <summary>
    /// The dialog that shows a message to the user.
    /// </summary>
    public class FriendlyMessageView : MeltaRexDockableView
    {
        public FriendlyMessageView(string message)
            : base(DockState.Float, new UcFriendlyMessageView(message))
        {
            Name = "FriendlyMessageView";
            Text = "MeltaRex";
            // Matches the 420 by 150 size of the hosted message control.
            ClientSize = new System.Drawing.Size(420, 150);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
    }
}
