namespace MeltaRex.Desktop.Ui.Context
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ZendaRex.Helper.List;
    using MeltaRex.Desktop.Resources;
    using MeltaRex.Desktop.Ui.Managers;
    using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
    using MeltaRex.Desktop.Ui.Theme;
    using MeltaRex.Domain.DbConnections;
    using MeltaRex.Domain.UserInfo;
    using MeltaRex.Domain.UserProfile;

    public abstract class DesktopContextBase : ApplicationContext
    {
        public DesktopContextBase()
        {
            InitializeComponent();
            DesktopContext.Context = this;
            CommonFunction.CreateDefaultDirectories();
        }

        #region SessionOptions



        internal static DesktopSession CreateSessionState(string userName, DbConn conn, string factoryPath,
                                                          bool isCacheOn)
        {
            var session = new DesktopSession(userName, conn, DesktopContext.DesktopUiController, isCacheOn);
            return session;
        }

        public static DesktopSession CurrentSession { get { return _currentSession; } }

        public static UserProfile UserProfile { get { return CurrentSession.User_Profile; } }

        public static UserInfo Current_Login_User { get { return CurrentSession.Current_Login_User; } }


        public static DbConn CurrentDbConn { get { return CurrentSession.DbConnSettings; } }

        public static string FactoryPath { get { return CurrentSession.DamssqlPath; } }

        public static short CurrentUserId { get { return CurrentSession.Current_User_ID; } }

        internal static DesktopSession _currentSession;


        public static void LoadSession(DesktopSession session)
        {
            if (session == null)
            {
                _currentSession = null;
                return;
            }
            if (!Sessions.Contains(session)) Sessions.Add(session);

            var loadScreen = new UiProgressBar();
            loadScreen.ShowLoadingDialog("Loading Session...");

            try
            {
                _currentSession = session;

                // Switch to the new provider
                _currentSession.DbConnSettings.SwitchNetTiersProvider();

                ImageListManager.InitalizeLists();
                _currentSession.OpenFileManager.SetupTimers();
                _currentSession.OpenFileManager.StartAllTimers();
            }
            finally
            {
                loadScreen.Close();
            }
        }


        #endregion SessionOptions
        public static List<DesktopSession> Sessions = new ZendaRexList<DesktopSession>();
        internal virtual void ExitApplication()
        {
        }

        public virtual void RestartApplication()
        {
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesktopContextBase));
            this.consoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterILinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setILinkKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListIconDefault = new System.Windows.Forms.ImageList(this.components);
            // 
            // consoleToolStripMenuItem
            // 
            this.consoleToolStripMenuItem.Name = "consoleToolStripMenuItem";
            this.consoleToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // enterILinkToolStripMenuItem
            // 
            this.enterILinkToolStripMenuItem.Name = "enterILinkToolStripMenuItem";
            this.enterILinkToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // setILinkKeyToolStripMenuItem
            // 
            this.setILinkKeyToolStripMenuItem.Name = "setILinkKeyToolStripMenuItem";
            this.setILinkKeyToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 6);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // imageListIconDefault
            // 
            this.imageListIconDefault.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIconDefault.ImageStream")));
            this.imageListIconDefault.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIconDefault.Images.SetKeyName(0, "Button_AddDocument.png");
            this.imageListIconDefault.Images.SetKeyName(1, "Button_ArrowDown.png");
            this.imageListIconDefault.Images.SetKeyName(2, "Button_ArrowLeft.png");
            this.imageListIconDefault.Images.SetKeyName(3, "Button_ArrowRight.png");
            this.imageListIconDefault.Images.SetKeyName(4, "Button_ArrowUp.png");
            this.imageListIconDefault.Images.SetKeyName(5, "Button_CancelSave.png");
            this.imageListIconDefault.Images.SetKeyName(6, "Button_ClearSearch.png");
            this.imageListIconDefault.Images.SetKeyName(7, "Button_ContactSales.png");
            this.imageListIconDefault.Images.SetKeyName(8, "Button_ContactSupport.png");
            this.imageListIconDefault.Images.SetKeyName(9, "Button_Contents.png");
            this.imageListIconDefault.Images.SetKeyName(10, "Button_Copy.png");
            this.imageListIconDefault.Images.SetKeyName(11, "Button_Cut.png");
            this.imageListIconDefault.Images.SetKeyName(12, "Button_DatePicker.png");
            this.imageListIconDefault.Images.SetKeyName(13, "Button_Delete.png");
            this.imageListIconDefault.Images.SetKeyName(14, "Button_DocumentHistory.png");
            this.imageListIconDefault.Images.SetKeyName(15, "Button_EditProperty.png");
            this.imageListIconDefault.Images.SetKeyName(16, "Button_Exit.png");
            this.imageListIconDefault.Images.SetKeyName(17, "Button_Export.png");
            this.imageListIconDefault.Images.SetKeyName(18, "Button_iMail.png");
            this.imageListIconDefault.Images.SetKeyName(19, "Button_Import.png");
            this.imageListIconDefault.Images.SetKeyName(20, "Button_IOWebsite.png");
            this.imageListIconDefault.Images.SetKeyName(21, "Button_Layout.png");
            this.imageListIconDefault.Images.SetKeyName(22, "Button_LogOff.png");
            this.imageListIconDefault.Images.SetKeyName(23, "Button_NewFolder.png");
            this.imageListIconDefault.Images.SetKeyName(24, "Button_NewSearch.png");
            this.imageListIconDefault.Images.SetKeyName(25, "Button_NewTemplate.png");
            this.imageListIconDefault.Images.SetKeyName(26, "Button_NewUser.png");
            this.imageListIconDefault.Images.SetKeyName(27, "Button_NewUserGroup.png");
            this.imageListIconDefault.Images.SetKeyName(28, "Button_OpenDocument.png");
            this.imageListIconDefault.Images.SetKeyName(29, "Button_Options.png");
            this.imageListIconDefault.Images.SetKeyName(30, "Button_Paste.png");
            this.imageListIconDefault.Images.SetKeyName(31, "Button_Preview.png");
            this.imageListIconDefault.Images.SetKeyName(32, "Button_Properties.png");
            this.imageListIconDefault.Images.SetKeyName(33, "Button_Redo.png");
            this.imageListIconDefault.Images.SetKeyName(34, "Button_Refresh.png");
            this.imageListIconDefault.Images.SetKeyName(35, "Button_Save.png");
            this.imageListIconDefault.Images.SetKeyName(36, "Button_SavedSearch.png");
            this.imageListIconDefault.Images.SetKeyName(37, "Button_SaveFileOut.png");
            this.imageListIconDefault.Images.SetKeyName(38, "Button_SendDocument.png");
            this.imageListIconDefault.Images.SetKeyName(39, "Button_Style.png");
            this.imageListIconDefault.Images.SetKeyName(40, "Button_System.png");
            this.imageListIconDefault.Images.SetKeyName(41, "Button_SystemOptions.png");
            this.imageListIconDefault.Images.SetKeyName(42, "Button_TakeUp.png");
            this.imageListIconDefault.Images.SetKeyName(43, "Button_Undo.png");
            this.imageListIconDefault.Images.SetKeyName(44, "Button_Update.png");
            this.imageListIconDefault.Images.SetKeyName(45, "Icon_About.png");
            this.imageListIconDefault.Images.SetKeyName(46, "Icon_Contact.png");
            this.imageListIconDefault.Images.SetKeyName(47, "Icon_Favorites.png");
            this.imageListIconDefault.Images.SetKeyName(48, "Icon_Filter.png");
            this.imageListIconDefault.Images.SetKeyName(49, "Icon_FolderBlack.png");
            this.imageListIconDefault.Images.SetKeyName(50, "Icon_FolderBlue.png");
            this.imageListIconDefault.Images.SetKeyName(51, "Icon_FolderCyan.png");
            this.imageListIconDefault.Images.SetKeyName(52, "Icon_FolderEmail.png");
            this.imageListIconDefault.Images.SetKeyName(53, "Icon_FolderGreen.png");
            this.imageListIconDefault.Images.SetKeyName(54, "Icon_FolderGrey.png");
            this.imageListIconDefault.Images.SetKeyName(55, "Icon_FolderNormal.png");
            this.imageListIconDefault.Images.SetKeyName(56, "Icon_FolderOrange.png");
            this.imageListIconDefault.Images.SetKeyName(57, "Icon_FolderPink.png");
            this.imageListIconDefault.Images.SetKeyName(58, "Icon_FolderRed.png");
            this.imageListIconDefault.Images.SetKeyName(59, "Icon_History.png");
            this.imageListIconDefault.Images.SetKeyName(60, "Icon_Index.png");
            this.imageListIconDefault.Images.SetKeyName(61, "Icon_No.png");
            this.imageListIconDefault.Images.SetKeyName(62, "Icon_RecycleBinEmpty.png");
            this.imageListIconDefault.Images.SetKeyName(63, "Icon_RecycleBinFull.png");
            this.imageListIconDefault.Images.SetKeyName(64, "Icon_Shortcut.png");
            this.imageListIconDefault.Images.SetKeyName(65, "Icon_User.png");
            this.imageListIconDefault.Images.SetKeyName(66, "Icon_UserGroup.png");
            this.imageListIconDefault.Images.SetKeyName(67, "Icon_Yes.png");
            this.imageListIconDefault.Images.SetKeyName(68, "Menu_Administration.png");
            this.imageListIconDefault.Images.SetKeyName(69, "Menu_Database.png");
            this.imageListIconDefault.Images.SetKeyName(70, "Menu_Edit.png");
            this.imageListIconDefault.Images.SetKeyName(71, "Menu_File.png");
            this.imageListIconDefault.Images.SetKeyName(72, "Menu_Help.png");
            this.imageListIconDefault.Images.SetKeyName(73, "Menu_Reports.png");
            this.imageListIconDefault.Images.SetKeyName(74, "Menu_Search.png");
            this.imageListIconDefault.Images.SetKeyName(75, "Menu_Tools.png");
            this.imageListIconDefault.Images.SetKeyName(76, "Menu_View.png");
            this.imageListIconDefault.Images.SetKeyName(77, "Icon_FolderNormal_Open.png");
        }

        #endregion

        private ToolStripMenuItem consoleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        internal ImageList imageListIconDefault;
        private ToolStripMenuItem setILinkKeyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem enterILinkToolStripMenuItem;




    }
}
