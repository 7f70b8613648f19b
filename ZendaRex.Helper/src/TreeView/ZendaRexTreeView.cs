namespace ZendaRex.Helper.TreeView
{
    /// <summary>
    /// The tree view that the desktop's own tree views derive from.
    /// </summary>
    public class ZendaRexTreeView : System.Windows.Forms.TreeView
    {
    }
}
