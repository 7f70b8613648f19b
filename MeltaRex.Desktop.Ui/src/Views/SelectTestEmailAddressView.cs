using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Asks for the address a test e-mail goes to; it starts on the user's own address.
    /// </summary>
    public partial class SelectTestEmailAddressView : MeltaRexDialogBox
    {
        public SelectTestEmailAddressView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            var session = DesktopContextBase.CurrentSession;
            if (session != null)
                txtEmailAddress.Text = new BLUserManager(session).Read_User_Info_ByID_FromDb(session.Current_User_ID).EmailAddress;
        }

        internal string GetEmailAddress()
        {
            return txtEmailAddress.Text.Trim();
        }
    }
}
