using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Registry;

namespace MeltaRex.Desktop.Ui.Views.InfoLink
{
    /// <summary>
    /// Opens the document an IRL link names ("IRL:\12", "IRL://12", "meltarex:12" or the id alone),
    /// by its Document_ID, or by its Legacy_ID when the i-Link is set to use legacy ids.
    /// </summary>
    public partial class EnterILinkView : MeltaRexDialogBox
    {
        public EnterILinkView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            txtLink.Text = Clipboard.ContainsText() && ReadId(Clipboard.GetText()) != null ? Clipboard.GetText().Trim() : string.Empty;
        }

        private static int? ReadId(string link)
        {
            var match = Regex.Match(link ?? string.Empty, @"(\d+)\s*$");
            int id;
            if (match.Success && int.TryParse(match.Groups[1].Value, out id)) return id;
            return null;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            var id = ReadId(txtLink.Text);
            if (id == null)
            {
                MessageManager.Show_Warning("Enter an IRL link, for example IRL:\\123.");
                return;
            }
            IrlLinkManager.OpenIrLSearch(id.Value, RegistryConnector.UseLegacyIDForILink ? "Legacy_ID" : "Document_ID");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
