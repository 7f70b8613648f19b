namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to AddValueView.
    /// </summary>
    public class AddValueArgs {
        public MeltaRex.Desktop.Ui.Controls.IndexTools.UcIndexToolLine line;
    }
}
