using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.SmartFolders;

namespace TelriLia
{
    /// <summary>
    /// Shows a folder tree of the store.
    /// </summary>
    public class UserControlFolderTree : UserControlView
    {
        protected override void AddViews()
        {
            AddView(new SmartFoldersView(), DockStyle.Fill);
        }
    }
}
