/*
 * Reads the licence registration from the session's licensor into the users and expiry labels, and
 * the count of licences in use into a third label. Saving hands the trimmed key to the same
 * licensor, empties the box and rereads all three labels, so they show what the licensor reports
 * after the save rather than what was typed.
 */
using System;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Licensing;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Shows the licence of the session's database, as its licensor reads it, and stores a new
    /// key through that licensor, which checks it.
    /// </summary>
    public partial class LicenseView : MeltaRexDialogBox
    {
        private readonly SessionBase _session;

        public LicenseView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            // Any argument that is not a SessionBase makes this cast throw; ShowLicense reads
            // _session, so it must come after this assignment.
            _session = (SessionBase)args;
            ShowLicense();
        }

        private void ShowLicense()
        {
            var rego = _session.DomainGateway.Licensor.GetLicenseKeyRego();
            // Validity is judged on Number_Users, but the label shows Number_Users_ExceptBuiltIn.
            if (rego == null || rego.Value.Number_Users <= 0)
            {
                lblUsersValue.Text = "No valid licence";
                lblExpiryValue.Text = string.Empty;
            }
            else
            {
                lblUsersValue.Text = rego.Value.Number_Users_ExceptBuiltIn.ToString();
                lblExpiryValue.Text = rego.Value.ICareOrTrialExpiryDate.ToShortDateString();
            }
            lblUsedValue.Text = new LicensorRegisteredUsersChecker(_session).GetNumberOfLicenesUsedAsString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtLicenseKey.Text.Trim().Length == 0) return;
            _session.DomainGateway.Licensor.SaveNewLicense(txtLicenseKey.Text.Trim());
            txtLicenseKey.Text = string.Empty;
            ShowLicense();
            MessageManager.Show_Information("License key saved.");
        }
    }
}
