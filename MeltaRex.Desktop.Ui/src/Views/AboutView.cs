using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Technical details of the running program: its version, the database it is connected to and
    /// that database's version, and the user logged in.
    /// </summary>
    public partial class AboutView : MeltaRexDialogBox
    {
        public AboutView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            var session = DesktopContextBase.CurrentSession;
            lblVersionValue.Text = SessionBase.ClientVersion == string.Empty ? Application.ProductVersion : SessionBase.ClientVersion;
            if (session == null) return;
            lblServerValue.Text = session.DbConnSettings.Server;
            lblDatabaseValue.Text = session.DbConnSettings.Database;
            lblDatabaseVersionValue.Text = new BLDocumentManager(session).ReadDatabaseVersion();
            lblUserValue.Text = session.Current_User_Login_Name;
        }
    }
}
