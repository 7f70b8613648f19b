using System;
using System.Windows.Forms;

namespace ZendaRex.Helper.DebugTools
{
    public class Helper
    {
        /// <summary>
        /// Use of this method specifically relates to debugging purposes when trying to ascertain what control has got focus.
        /// </summary>
        public static Control GetFocusedControl()
        {
            Control focusedControl = null;
            // Off Windows there is no user32: the focus is followed down the active form's active
            // controls.
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                focusedControl = Form.ActiveForm;
                while (focusedControl is ContainerControl && ((ContainerControl)focusedControl).ActiveControl != null)
                    focusedControl = ((ContainerControl)focusedControl).ActiveControl;
                return focusedControl;
            }
            // To get hold of the focused control:
            IntPtr focusedHandle = GetFocus();
            if (focusedHandle != IntPtr.Zero)
                // Note that if the focused Control is not a .Net control, then this will return null.
                focusedControl = Control.FromHandle(focusedHandle);
            return focusedControl;
        }
        /// <summary>
        /// GetFocus only reports focus for windows owned by the calling thread's message queue, so
        /// call this from the UI thread.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr GetFocus();
    }
}
