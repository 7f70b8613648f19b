using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.SubProps
{
    /// <summary>
    /// The base of the sub-property panes: one tab a property type, holding the grid of its
    /// detail types.
    /// </summary>
    public class UserControlIndexDetail : UserControl
    {
    }
}
