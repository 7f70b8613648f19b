/*
 * Loads the additional XML of one document into a text box when the dialog opens. On OK it reads
 * the record again and stores the edited text only when it differs from what is stored. With no
 * stored record the box is empty and read-only, so nothing can be saved.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Shows and saves the additional XML kept with a document.
    /// </summary>
    public partial class AdditionalXmlView : MeltaRexDialogBox
    {
        private readonly int _documentId;

        public AdditionalXmlView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "AdditionalXmlView";
            _documentId = ((AdditionalXmlArgs) args).documentId;
            var additionalXml = new DocumentAdditionalXmlService().GetByDocumentId(_documentId);
            txtXml.Text = additionalXml == null ? string.Empty : additionalXml.Xml;
            // Read-only when no record exists, because btnOk_Click only saves into an existing
            // record.
            txtXml.ReadOnly = additionalXml == null;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var service = new DocumentAdditionalXmlService();
            var additionalXml = service.GetByDocumentId(_documentId);
            if (additionalXml != null && additionalXml.Xml != txtXml.Text)
            {
                additionalXml.Xml = txtXml.Text;
                service.Save(additionalXml);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
