namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to IndexValueToolTipView.
    /// </summary>
    public class IndexValueToolTipArgs {
        public int indexId;
    }
}
