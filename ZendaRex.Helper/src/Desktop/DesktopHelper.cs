/*
 * Answers two questions for WinForms code: whether a rectangle lies wholly inside one screen's
 * working area, and whether a control is showing a vertical or horizontal scroll bar, which is
 * read from the window's native style bits through user32 GetWindowLong.
 */
using NotificationWindow;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Timer = System.Threading.Timer;


namespace ZendaRex.Helper.Desktop
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class BoundsHelper
    {
        public static bool IsBoundsOnScreen(Rectangle bounds)
        {
            var screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                // Only a rectangle that fits entirely inside a single monitor counts, so a window
                // straddling two monitors returns false even if every pixel is visible.
                if (screen.WorkingArea.Contains(bounds))
                {
                    return true;
                }
            }

            return false;
        }
    }
    public class Helper
    {
        internal ListViewItem CurrentTopItem = null;

        private int _topItemPositionX = -1;
  private const int _WS_HSCROLL = 0x100000; //horizontal scroll mask
    private const int _WS_VSCROLL = 0x200000; //vertical scroll mask
    private const int _GWL_STYLE = -16;         // <<-- this constant I cannot retrieve through a framework class
    
    [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern int GetWindowLong(IntPtr hwnd, int nIndex);

    public bool IsVerticalScrollBarVisible(Control ctrl)
    {
        // The handle is checked first because reading ctrl.Handle would create it.
        if (!ctrl.IsHandleCreated) return false;
        return ((GetWindowLong(ctrl.Handle, _GWL_STYLE) & _WS_VSCROLL) != 0);
    }

    public bool IsHorizontalScrollBarVisible(Control ctrl)
    {
        if (!ctrl.IsHandleCreated) return false;
        return ((GetWindowLong(ctrl.Handle, _GWL_STYLE) & _WS_HSCROLL) != 0);
    }


    }




}
