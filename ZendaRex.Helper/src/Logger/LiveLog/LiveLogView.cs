using System.Windows.Forms;

namespace ZendaRex.Helper.Logger.LiveLog
{
    /// <summary>
    /// The window of the live log, shown by LiveLogPresenter.
    /// </summary>
    public class LiveLogView : Form
    {
    }
}
