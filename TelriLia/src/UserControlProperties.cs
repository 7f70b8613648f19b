using System.Windows.Forms;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Shows the shared properties view, where the selected items are indexed and filed.
    /// </summary>
    public class UserControlProperties : UserControlView
    {
        protected override void AddViews()
        {
            AddView(PropertiesInstance.Instance, DockStyle.Fill);
        }

        public void LoadView()
        {
            LoadDocumentView();
        }
    }
}
