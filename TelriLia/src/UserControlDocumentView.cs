using System.Windows.Forms;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Shows the shared document list.
    /// </summary>
    public class UserControlDocumentView : UserControlView
    {
        protected override void AddViews()
        {
            AddView(DocumentViewInstance.Instance, DockStyle.Fill);
        }
    }
}
