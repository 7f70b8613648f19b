using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Tells the user that the licence's period for updates has ended, and when.
    /// </summary>
    public partial class ICareExpiredForUpdatesView : MeltaRexDialogBox
    {
        public ICareExpiredForUpdatesView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            var expiredArgs = (ICareExpiredForUpdatesArgs)args;
            var rego = expiredArgs.Session.DomainGateway.Licensor.GetLicenseKeyRego();
            lblExpiryValue.Text = rego == null ? string.Empty : rego.Value.ICareOrTrialExpiryDate.ToShortDateString();
        }
    }
}
