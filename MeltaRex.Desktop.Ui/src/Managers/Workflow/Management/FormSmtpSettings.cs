using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Hosts the e-mail (SMTP) profile settings; Save writes the selected profile.
    /// </summary>
    public partial class FormSmtpSettings : Form
    {
        public FormSmtpSettings()
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucSmtpSettings1.InitalizeControls();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ucSmtpSettings1.Save(false);
        }
    }
}
