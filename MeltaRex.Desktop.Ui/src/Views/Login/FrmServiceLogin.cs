/*
 * A borderless login dialog that fills itself with a UcServiceLogin control loaded with the
 * service connection settings read from the registry. The constructor wires the control's close
 * button and drag-capable controls back to the form and sizes the form to the control. Closing by
 * the user or by Windows shutdown exits the whole application through DesktopContext.
 * UcServiceLogin adapts UcLogin by saving settings on a login click and by logging in with the
 * remembered credentials.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZendaRex.Helper.UnManagedCode;

using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Registry;

namespace MeltaRex.Desktop.Ui.Views.Login
{
    public partial class FrmServiceLogin : MeltaRexDialogBox
    {
        private bool _isBlockAutoSignIn;
        private UcServiceLogin userControlLogin1;

        /// <summary>
        /// InitializeComponent must run first because it creates userControlLogin1, which every
        /// later step uses; AcceptButton makes Enter trigger the control's login button.
        /// </summary>
        public FrmServiceLogin()
        {
            InitializeComponent();
            userControlLogin1.SetConnectionSettings(RegistrySettingGetter.GetRegistryServiceConnectionSettings());
            ThemeState.ThemeSettings.SetIconForForm(this);
            AcceptButton = userControlLogin1.btnLoginIn;

            foreach (Control con in userControlLogin1.GetListOfDragableControls())
            {
                con.MouseDown += control_MouseDown;
            }

            userControlLogin1.GetBtnClose().Click += FormLogin_Click;
            // Copying the control's size makes the form match the docked control, which fills the
            // whole client area.
            Size = userControlLogin1.Size;
        }

        private void FormLogin_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only left-button presses act; mouse capture is released before the message is sent to
        /// this form's own handle.
        /// </summary>
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UnManagedCodeManager.ReleaseCapture();
                UnManagedCodeManager.SendMessage(Handle, 0xA1, 0x2, 0);
            }
        }

        private void Form_Login_Load(object sender, System.EventArgs e)
        {
            Text = ConstsToRefactor.Form_Login_Title;
        }
        /// <summary>
        /// Any other close reason returns without ending the application.
        /// </summary>
        private void FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.WindowsShutDown)
                DesktopContext.Context.ExitApplication();
        }

        public void Login()
        {
        }

        /// <summary>
        /// The setter keeps the form's field and the hosted control's flag equal; the getter reads
        /// only the field.
        /// </summary>
        public bool IsBlockAutoSignIn
        {
            get => _isBlockAutoSignIn;
            set
            {
                _isBlockAutoSignIn = value;
                userControlLogin1.IsBlockAutoSignIn = value;
            }
        }
    }

    public class UcServiceLogin : UcLogin
    {
        private IContainer components = null;

        public UcServiceLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Changed settings are saved before the login call, so the stored settings are already
        /// updated when it runs; the third argument is always an empty string.
        /// </summary>
        public void LoginToDatabase()
        {
            SaveSettingsIfChanged();
            LoginToDb(_connectionSettings.RememberedUserName, _connectionSettings.RememberedPassword, "");
        }

        /// <summary>
        /// Connection settings are saved before login settings.
        /// </summary>
        internal override void LoginClicked()
        {
            SaveConnectionSettings();
            SaveLoginSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
