/*
 * Fills the control with the single PreviewInstance.Instance, docked to fill it.
 */
using System.Windows.Forms;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Shows the shared preview.
    /// </summary>
    public class UserControlPreview : UserControlView
    {
        protected override void AddViews()
        {
            AddView(PreviewInstance.Instance, DockStyle.Fill);
        }
    }
}
