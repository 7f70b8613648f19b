/*
 * Filters the window messages of a MenuStrip. With SuppressHighlighting, which is on by default,
 * mouse moves are dropped while the strip's top-level window lacks focus, so items don't highlight
 * on hover. With ClickThrough, which is off by default, a click that activates the window also
 * reaches the strip.
 */
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Base
{
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// Win32 message ids and the codes a WM_MOUSEACTIVATE handler can return.
    /// </summary>
    public class WinConst
    {
        public const uint WM_MOUSEMOVE = 0x200;
        public const uint WM_LBUTTONDOWN = 0x201;
        public const uint WM_MOUSEACTIVATE = 0x0021;
        public const uint MA_ACTIVATE = 1;
        public const uint MA_ACTIVATEANDEAT = 0x0002;
        public const uint MA_NOACTIVATE = 0x0003;
        public const uint MA_NOACTIVATEANDEAT = 0x0004;
    }

    public class MenuStripEx : MenuStrip
    {
        private bool clickThrough = false;
        private bool suppressHighlighting = true;

        public bool ClickThrough
        {
            get { return clickThrough; }
            set { clickThrough = value; }
        }

        public bool SuppressHighlighting
        {
            get { return suppressHighlighting; }
            set { suppressHighlighting = value; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WinConst.WM_MOUSEMOVE
              && suppressHighlighting
              && !TopLevelControl.ContainsFocus)
                return;
            base.WndProc(ref m);
            // This check runs after base so it can read the result the strip chose.
            // MA_ACTIVATEANDEAT activates the window and discards the click, while MA_ACTIVATE
            // activates it and keeps the click.
            if (m.Msg == WinConst.WM_MOUSEACTIVATE
              && clickThrough
              && m.Result == (IntPtr)WinConst.MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)WinConst.MA_ACTIVATE;
        }
    }
}
