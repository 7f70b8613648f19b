using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// Layout 1 in one form: folders on the left, the document list, preview and properties on the right.
    /// </summary>
    public class UserControlDefaultLayout1 : UserControlView
    {
        protected override void AddViews()
        {
            AddView(DocumentViewInstance.Instance, DockStyle.Fill);
            AddView(new SmartFoldersView(), DockStyle.Left);
            AddView(PreviewInstance.Instance, DockStyle.Right);
            AddView(PropertiesInstance.Instance, DockStyle.Right);
        }
    }
}
