using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Registry;

namespace MeltaRex.Desktop.Ui.Views.InfoLink
{
    /// <summary>
    /// Sets the key (with its modifiers) that opens the i-Link window from anywhere in the program,
    /// and whether links name documents by their legacy id. Both are kept in the user's registry.
    /// </summary>
    public partial class AssignILinkKeyView : MeltaRexDialogBox
    {
        private Keys _key;

        public AssignILinkKeyView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            txtKey.Text = RegistryConnector.ILinkKey;
            chkUseLegacyId.Checked = RegistryConnector.UseLegacyIDForILink;
        }

        /// <summary>
        /// The key pressed is shown as the key listener reports it, e.g. "I, Control".
        /// </summary>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu) return;
            _key = e.KeyData;
            txtKey.Text = _key.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RegistryConnector.ILinkKey = txtKey.Text;
            RegistryConnector.UseLegacyIDForILink = chkUseLegacyId.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
