using System.Windows.Forms;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Shows the shared search view.
    /// </summary>
    public class UserControlSearch : UserControlView
    {
        protected override void AddViews()
        {
            AddView(SearchInstance.Instance, DockStyle.Fill);
        }
    }
}
