using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using TelriLia.UiInstances;

namespace TelriLia
{
    /// <summary>
    /// One pane with the folder tree on the left, the document list and the properties on the right: the panes that AddinModule hides when this one opens.
    /// </summary>
    public class UserControlMultiSingleLayout1 : UserControlView
    {
        protected override void AddViews()
        {
            AddView(DocumentViewInstance.Instance, DockStyle.Fill);
            AddView(new SmartFoldersView(), DockStyle.Left);
            AddView(PropertiesInstance.Instance, DockStyle.Right);
        }
    }
}
