using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Base
{
    using System;
    using System.Windows.Forms;
    using System.Security.Cryptography;

    /// <summary>
    /// Tool strip with the same first-click and hover-suppression behaviour as MenuStripEx.
    /// </summary>
    public class ToolStripEx : ToolStrip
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
            // The null check lets the strip handle mouse moves before it is placed in a form, for
            // example in the designer.
            if ((m.Msg == WinConst.WM_MOUSEMOVE || m.Msg == WinConst.WM_LBUTTONDOWN)
              && suppressHighlighting
              && TopLevelControl != null
              && !TopLevelControl.ContainsFocus)
            {
                if (m.Msg == WinConst.WM_MOUSEMOVE)
                    return;
                // Mono's strip clicks the item that the last mouse move found, where .NET's takes
                // it from the click, so a click whose moves were dropped hands its position on as
                // a move first.
                var move = Message.Create(m.HWnd, (int) WinConst.WM_MOUSEMOVE, IntPtr.Zero, m.LParam);
                base.WndProc(ref move);
            }
            base.WndProc(ref m);
            // Changing activate-and-eat to activate lets the click that focuses the window also
            // press a button.
            if (m.Msg == WinConst.WM_MOUSEACTIVATE
              && clickThrough
              && m.Result == (IntPtr)WinConst.MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)WinConst.MA_ACTIVATE;
        }

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Disposes the designer container only when it was created, then defers to the base strip.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
