namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to SelectIconView.
    /// </summary>
    public class SelectIconArgs {
        public System.Windows.Forms.TreeNode selectedNode;
    }
}
