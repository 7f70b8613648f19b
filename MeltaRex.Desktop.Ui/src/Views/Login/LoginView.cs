/*
 * A borderless login dialog that hosts one login user control and passes connection settings, the
 * EULA flag, the factory path and login calls through to it. The Login overloads call the
 * control's login routines and turn a LogonException into a warning, so a failed login returns
 * null instead of throwing. The settings constructor must run InitializeComponent before touching
 * the control, then wires Enter, window dragging and the close button. Closing the dialog exits
 * the application unless that is blocked or the dialog closed with OK.
 */
namespace MeltaRex.Desktop.Ui.Views.Login
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using MeltaRex.Desktop.Ui.Base;
    using MeltaRex.Desktop.Ui.Context;
    using MeltaRex.Desktop.Ui.Managers;

    using ZendaRex.Helper.UnManagedCode;

    using MeltaRex.Domain;

    using MeltaRex.Domain.Connection;
    using MeltaRex.Domain.Context;

    public class LoginView : MeltaRexDialogBox
    {
        private bool _isBlockAutoSignIn;

        private UcLogin userControlLogin1;

        private void Form_Login_Load(object sender, EventArgs e)
        {
            this.Text = ConstsToRefactor.Form_Login_Title;
        }

        private void FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When set, closing only hides this dialog and leaves the application running. A login
            // closes it through DialogResult OK, which Mono reports as UserClosing: it never exits.
            if (IsBlockAppExitOnCLose || DialogResult == DialogResult.OK) return;


            // Other close reasons, such as closing from code or by an owner, leave the application
            // running.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.WindowsShutDown)
                DesktopContext.Context.ExitApplication();
        }

        /// <summary>
        /// The setter copies the value into the control, but the getter reads only the form's own
        /// copy.
        /// </summary>
        public bool IsBlockAutoSignIn
        {
            get { return _isBlockAutoSignIn; }
            set
            {
                _isBlockAutoSignIn = value;
                userControlLogin1.IsBlockAutoSignIn = value;
            }
        }

        /// <summary>
        /// Write-only; the value lives only on the control.
        /// </summary>
        public bool IsShowEula { set { userControlLogin1._isShowEula = value; } }

        public bool IsBlockAppExitOnCLose { get; set; }

        /// <summary>
        /// Runs the same path as the login button; only a LogonException is caught and shown, and
        /// any other exception reaches the caller.
        /// </summary>
        public void Login()
        {
            try
            {
                userControlLogin1.LoginClicked();
            }
            catch (LogonException ex)
            {
                MessageManager.Show_Warning(ex.Message);
            }
        }

        /// <summary>
        /// Chains to the settings constructor first so the control exists before the factory path
        /// and EULA flag are stored on it.
        /// </summary>
        public LoginView(IConnectionSettings connectionSettings, string factoryPath, bool isIsShowEula) : this(connectionSettings)
        {
            this.userControlLogin1._factoryPath = factoryPath;
            userControlLogin1._isShowEula = isIsShowEula;
        }

        /// <summary>
        /// Returns null when a LogonException is caught, so callers must check the result.
        /// </summary>
        public SessionBase Login(string user, string pass, string factoryPath)
        {
            SessionBase session = null;
            try
            {
                session = userControlLogin1.LoginToDb(user, pass, factoryPath);
            }
            catch (LogonException ex)
            {
                MessageManager.Show_Warning(ex.Message);
            }
            return session;
        }

        public DesktopSession Login(string user, string pass)
        {
            DesktopSession session = null;
            try
            {
                // Uses the factory path stored by the three-argument constructor.
                session = userControlLogin1.LoginToDb(user, pass, userControlLogin1._factoryPath);
            }
            catch (LogonException ex)
            {
                MessageManager.Show_Warning(ex.Message);
            }
            return session;
        }

        public IConnectionSettings GetConnectionSettings()
        {
            return userControlLogin1.GetConnectionSettings();
        }
        public void SetConnectionSettings(IConnectionSettings settings)
        {
            userControlLogin1.SetConnectionSettings(settings);
        }
        /// <summary>
        /// Reads the control's stored session field directly; no login is attempted.
        /// </summary>
        public DesktopSession GetSessionState()
        {
            return userControlLogin1._session;
        }

        #region Constructors
        private System.ComponentModel.IContainer components = null;

        public LoginView(IConnectionSettings connectionSettings)
        {
            InitializeComponent();
            //CAN'T SET IN DESIGNER BECAUSE WE DON"T NEED THE DESIGNER TO USE SETTINGS OBJECT
            userControlLogin1.SetConnectionSettings(connectionSettings);
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetIconForForm(this);

            // Pressing Enter triggers the control's login button.
            this.AcceptButton = userControlLogin1.btnLoginIn;
            // Each drag surface forwards mouse presses here so the borderless form can be moved.
            foreach (Control c in userControlLogin1.GetListOfDragableControls()) c.MouseDown += new MouseEventHandler(control_MouseDown);

            userControlLogin1.GetBtnClose().Click += new EventHandler(FormLogin_Click);
            // The form takes the control's size, 367 by 480 as set in InitializeComponent.
            this.Size = userControlLogin1.Size;

        }

        private void FormLogin_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Only Windows moves a window on a caption click sent to it.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Releasing capture and then sending a non-client left-button-down on the caption
                // makes the system start moving the form as if its title bar were dragged.
                UnManagedCodeManager.ReleaseCapture();
                UnManagedCodeManager.SendMessage(this.Handle, UnManagedCodeManager.WM_NCLBUTTONDOWN, UnManagedCodeManager.HT_CAPTION, 0);
            }
        }


        private void LoginView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FormBorderStyle None removes the title bar, which is why dragging and closing are
        /// handled through the control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginView));
            this.userControlLogin1 = new UcLogin();
            this.SuspendLayout();

            //  
            // userControlLogin1 
            //  
            this.userControlLogin1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))));
            this.userControlLogin1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userControlLogin1.Cursor = System.Windows.Forms.Cursors.Default;
            this.userControlLogin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlLogin1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userControlLogin1.Location = new System.Drawing.Point(0, 0);
            this.userControlLogin1.Name = "userControlLogin1";
            this.userControlLogin1.Size = new System.Drawing.Size(367, 480);
            this.userControlLogin1.TabIndex = 0;
            //  
            // LoginView 
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(367, 480);
            this.Controls.Add(this.userControlLogin1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoginView";
            this.Text = "MeltaRex";
            this.FormClosed += new FormClosedEventHandler(this.FormLogin_FormClosed);
            this.Load += new EventHandler(this.Form_Login_Load);
            this.KeyPress += new KeyPressEventHandler(this.LoginView_KeyPress);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
