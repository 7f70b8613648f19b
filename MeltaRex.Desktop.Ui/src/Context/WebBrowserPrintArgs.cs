namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to WebBrowserPrintView.
    /// </summary>
    public class WebBrowserPrintArgs {
        public string pathToPrint;
    }
}
