using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers
{
    /// <summary>
    /// Raises s_KeyEventHandler with a KeyEventArgs for each key pressed in any of the program's
    /// windows, and tells whether Shift is held down.
    /// </summary>
    internal static class KeyboardListenerManager
    {
        internal static event EventHandler s_KeyEventHandler;

        static KeyboardListenerManager()
        {
            Application.AddMessageFilter(new KeyDownFilter());
        }

        internal static bool ShiftPresssed
        {
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        private class KeyDownFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_SYSKEYDOWN = 0x104;

            public bool PreFilterMessage(ref Message m)
            {
                var handler = s_KeyEventHandler;
                if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && handler != null)
                    handler(null, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
                return false;
            }
        }
    }
}
