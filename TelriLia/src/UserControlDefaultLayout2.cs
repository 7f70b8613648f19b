using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Layout 2 in one form: the document list, preview, properties and folders stacked.
    /// </summary>
    public class UserControlDefaultLayout2 : UserControlView
    {
        protected override void AddViews()
        {
            AddView(new SmartFoldersView(), DockStyle.Fill);
            AddView(PropertiesInstance.Instance, DockStyle.Top);
            AddView(PreviewInstance.Instance, DockStyle.Top);
            AddView(DocumentViewInstance.Instance, DockStyle.Top);
        }
    }
}
