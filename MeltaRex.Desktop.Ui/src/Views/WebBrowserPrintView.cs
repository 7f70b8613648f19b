using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Loads a page or file in a browser and shows the print dialog for it once loaded.
    /// </summary>
    public partial class WebBrowserPrintView : MeltaRexDialogBox
    {
        public WebBrowserPrintView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "WebBrowserPrintView";
            webBrowser1.Navigate(((WebBrowserPrintArgs) args).pathToPrint);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
