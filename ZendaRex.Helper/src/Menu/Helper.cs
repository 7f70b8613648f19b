using System.Windows.Forms;

namespace ZendaRex.Helper.Menu
{
    /// <summary>
    /// Static helpers that pop a context menu open under a control.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Shows the menu.
        /// </summary>
        /// <param name="mnu">The MNU.</param>
        /// <param name="btn">The BTN.</param>
        public static void ShowMenu(ContextMenuStrip mnu, Button btn)
        {
            // The X offset is always zero and Y is the button height, so the menu opens at the
            // button's lower left corner.
            mnu.Show(btn, new System.Drawing.Point(btn.Width - btn.Width, btn.Height));
        }

        /// <summary>
        /// Shows the menu.
        /// </summary>
        /// <param name="mnu">The Context menu.</param>
        /// <param name="btn">The Button.</param>
        public static void ShowMenu(ContextMenuStrip mnu, Control btn)
        {
            // Same placement as the Button overload, for any control.
            mnu.Show(btn, new System.Drawing.Point(btn.Width - btn.Width, btn.Height));
        }
    }
}
