using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// The grid that the management and notification views list their rows in, double-buffered
    /// so that it does not flicker while rows are moved.
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        public MyDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
