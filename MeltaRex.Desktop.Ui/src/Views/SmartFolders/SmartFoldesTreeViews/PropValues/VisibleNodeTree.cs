/*
 * Declares an empty LoadNodes class and VisibleNodeTree, a ZendaRexTreeView whose constructor adds
 * nothing to the base tree view.
 */
using System.Windows.Forms;
using ZendaRex.Helper.TreeView;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues
{
    class LoadNodes
    {

    }

    public class VisibleNodeTree : ZendaRexTreeView
    {


        public VisibleNodeTree()
        {
        }
    }
}
