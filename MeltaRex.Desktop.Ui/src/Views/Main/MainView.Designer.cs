using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Main {
    public partial class MainView {
        private void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof (MainView));
            dockPanel_Main = new DockPanel();
            panel2 = new Panel();
            ribbon1 = new Ribbon();
            ribbonButton4 = new RibbonButton();
            ribbonButton5 = new RibbonButton();
            ribbonTabHome = new RibbonTab();
            ribbonPnlHome = new RibbonPanel();
            ribbonTabDocument = new RibbonTab();
            ribbonPanel31 = new RibbonPanel();
            ribbonButton57 = new RibbonButton();
            btAddDocumentsUseLastLocation = new RibbonButton();
            btnAboutHelp = new RibbonButton();
            ribbonButton20 = new RibbonButton();
            ribbonButton32 = new RibbonButton();
            ribbonButton51 = new RibbonButton();
            ribbonButton50 = new RibbonButton();
            ribbonPanel4 = new RibbonPanel();
            ribbonButton41 = new RibbonButton();
            ribbonButton42 = new RibbonButton();
            ribbonButton43 = new RibbonButton();
            ribbonButton59 = new RibbonButton();
            ribbonButton44 = new RibbonButton();
            ribbonPanel28 = new RibbonPanel();
            ribbonButton18 = new RibbonButton();
            ribbonButton19 = new RibbonButton();
            ribbonButton36 = new RibbonButton();
            ribbonButton78 = new RibbonButton();
            ribbonPanel29 = new RibbonPanel();
            ribbonButton12 = new RibbonButton();
            ribbonButton31 = new RibbonButton();
            ribbonButton24 = new RibbonButton();
            ribbonButton15 = new RibbonButton();
            ribbonButton22 = new RibbonButton();
            ribbonPanel30 = new RibbonPanel();
            ribbonButton17 = new RibbonButton();
            ribbonButton49 = new RibbonButton();
            ribbonButton23 = new RibbonButton();
            ribbonButton70 = new RibbonButton();
            ribbonPanel26 = new RibbonPanel();
            ribbonButton13 = new RibbonButton();
            ribbonButton14 = new RibbonButton();
            ribbonPanel32 = new RibbonPanel();
            ribbonButton26 = new RibbonButton();
            ribbonButton27 = new RibbonButton();
            ribbonButton28 = new RibbonButton();
            ribbonTakeUp = new RibbonTab();
            ribbonPanel6 = new RibbonPanel();
            ribbonButton40 = new RibbonButton();
            ribbonPanelTakeUpAuto = new RibbonPanel();
            ribbonButtonTakeUpStart = new RibbonButton();
            ribbonButtonTakeUpStop = new RibbonButton();
            ribbonPanelTakeupConfig = new RibbonPanel();
            ribbonUpDownSharedTakeUpAmount = new RibbonUpDown();
            ribbonButton46 = new RibbonButton();
            ribbonTabAdd = new RibbonTab();
            ribbonPanel2 = new RibbonPanel();
            btnAddDocument = new RibbonButton();
            btnAddDocumentsInFolder = new RibbonButton();
            btnAddDocumentsInFolderAndSubFolders = new RibbonButton();
            ribbonButton61 = new RibbonButton();
            ribbonPanel3 = new RibbonPanel();
            btnSaveToPublicDocuments = new RibbonButton();
            btnSaveToMyDocuments = new RibbonButton();
            btnSaveToCustomLocation = new RibbonButton();
            ribbonButton52 = new RibbonButton();
            ribbonButton53 = new RibbonButton();
            ribbonPanel22 = new RibbonPanel();
            ribbonButton7 = new RibbonButton();
            ribbonButton8 = new RibbonButton();
            ribbonTabSearch = new RibbonTab();
            ribbonPanel7 = new RibbonPanel();
            btnNewSearch = new RibbonButton();
            ribbonPanel8 = new RibbonPanel();
            ribbonButton67 = new RibbonButton();
            ribbonButton65 = new RibbonButton();
            ribbonButton66 = new RibbonButton();
            btnSavedSearch = new RibbonButton();
            ribbonTabPdf = new RibbonTab();
            ribbonTabHistory = new RibbonTab();
            ribbonTabWorkflow = new RibbonTab();
            ribbonPanelWorkflowButtons = new RibbonPanel();
            ribbonTabView = new RibbonTab();
            ribbonPanel10 = new RibbonPanel();
            btnRefresh = new RibbonButton();
            ribbonPanel11 = new RibbonPanel();
            btnLayout = new RibbonButton();
            ribbonButton48 = new RibbonButton();
            ribbonButton74 = new RibbonButton();
            ribbonButton76 = new RibbonButton();
            ribbonButton77 = new RibbonButton();
            ribbonPanel12 = new RibbonPanel();
            ribbonButtonNotificationsSent = new RibbonButton();
            btnFolder = new RibbonButton();
            ribbonButton16 = new RibbonButton();
            btnPreview = new RibbonButton();
            ribbonButton35 = new RibbonButton();
            ribbonButton79 = new RibbonButton();
            ribbonButton39 = new RibbonButton();
            ribbonButton34 = new RibbonButton();
            ribbonButton37 = new RibbonButton();
            ribbonButton9 = new RibbonButton();
            ribbonButton62 = new RibbonButton();
            ribbonButton63 = new RibbonButton();
            ribbonButtonNotificationsRecieved = new RibbonButton();
            ribbonButtonWindowsExplorer = new RibbonButton();
            ribbonPanel24 = new RibbonPanel();
            ribbonButton11 = new RibbonButton();
            ribbonButton6 = new RibbonButton();
            ribbonButton54 = new RibbonButton();
            ribbonButton55 = new RibbonButton();
            ribbonButton56 = new RibbonButton();
            ribbonTabAdmin = new RibbonTab();
            ribbonPanel14 = new RibbonPanel();
            btnGeneral = new RibbonButton();
            ribbonPanel5 = new RibbonPanel();
            ribbonButton71 = new RibbonButton();
            ribbonButton72 = new RibbonButton();
            ribbonPanel15 = new RibbonPanel();
            btnSystem = new RibbonButton();
            btnIndex = new RibbonButton();
            ribbonButton69 = new RibbonButton();
            ribbonPanel16 = new RibbonPanel();
            btnNewUserGroup = new RibbonButton();
            ribbonPanelAdminWorkflow = new RibbonPanel();
            btnWorkflowSelect = new RibbonButton();
            btnWorkflowCreate = new RibbonButton();
            btnWorkflowTextBlock = new RibbonButton();
            btnWorkflowTemplates = new RibbonButton();
            btnWorkflowBulkSend = new RibbonButton();
            btnWorkflowMessage = new RibbonButton();
            btnWorkflowProfile = new RibbonButton();
            btnWorkflowDataSource = new RibbonButton();
            btnWorkflowConsole = new RibbonButton();
            ribbonTabHelp = new RibbonTab();
            ribbonPanel18 = new RibbonPanel();
            btnManualHelp = new RibbonButton();
            ribbonButton73 = new RibbonButton();
            ribbonPanel19 = new RibbonPanel();
            btnEmailSupportHelp = new RibbonButton();
            btnEmailSalesHelp = new RibbonButton();
            ribbonPanel20 = new RibbonPanel();
            btnSupportTicketing = new RibbonButton();
            btnWebsiteHelp = new RibbonButton();
            btnDownloadOfficeAddinsHelp = new RibbonButton();
            ribbonPanel21 = new RibbonPanel();
            btnLicesnse = new RibbonButton();
            ribbonButton21 = new RibbonButton();
            ribbonTab1 = new RibbonTab();
            ribbonPanel1 = new RibbonPanel();
            ribbonButton45 = new RibbonButton();
            ribbonButton80 = new RibbonButton();
            ribbonPanel9 = new RibbonPanel();
            ribbonButton81 = new RibbonButton();
            ribbonButton82 = new RibbonButton();
            pnlTitleBar = new Panel();
            button1 = new Button();
            Exit = new Button();
            LogOff = new Button();
            lblTitle = new Label();
            minimise = new Button();
            maximise = new Button();
            contextMenuRibbonTab = new ContextMenuStrip(components);
            copyButtonToHomeMenuToolStripMenuItem = new ToolStripMenuItem();
            copyShortcutToToolbarToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStrip1 = new ContextMenuStrip(components);
            consoleToolStripMenuItem = new ToolStripMenuItem();
            enterILinkToolStripMenuItem = new ToolStripMenuItem();
            setILinkKeyToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            versionToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            notifyIcon1 = new NotifyIcon(components);
            ribbonButton1 = new RibbonButton();
            ribbonButton2 = new RibbonButton();
            ribbonButton3 = new RibbonButton();
            openFileDialog1 = new OpenFileDialog();
            ribbonButton25 = new RibbonButton();
            ribbonButton30 = new RibbonButton();
            contextMenuRibbonTabHome = new ContextMenuStrip(components);
            moveToolStripMenuItem = new ToolStripMenuItem();
            moveRightToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            copyShortcutToToolbarToolStripMenuItem1 = new ToolStripMenuItem();
            ribbonButton33 = new RibbonButton();
            ribbonButton58 = new RibbonButton();
            ribbonButton64 = new RibbonButton();
            ribbonButton68 = new RibbonButton();
            ribbonButton75 = new RibbonButton();
            ribbonButton60 = new RibbonButton();
            ribbonUpDown1 = new RibbonUpDown();
            ribbonButton10 = new RibbonButton();
            ribbonButton29 = new RibbonButton();
            ribbonButton38 = new RibbonButton();
            ribbonButton47 = new RibbonButton();
            panel2.SuspendLayout();
            pnlTitleBar.SuspendLayout();
            contextMenuRibbonTab.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            contextMenuRibbonTabHome.SuspendLayout();
            SuspendLayout();
            // 
            // dockPanel_Main
            // 
            dockPanel_Main.Theme = new Base.MeltaRexDockPanelTheme();
            dockPanel_Main.BackColor = Color.Transparent;
            dockPanel_Main.Dock = DockStyle.Fill;
            dockPanel_Main.DockBackColor = Color.Transparent;
            dockPanel_Main.DockLeftPortion = 0.2;
            dockPanel_Main.DockRightPortion = 0.2D;
            dockPanel_Main.Location = new Point(0, 151);
            dockPanel_Main.MinimumSize = new Size(50, 0);
            dockPanel_Main.Name = "dockPanel_Main";
            dockPanel_Main.Size = new Size(1186, 459);
            dockPanel_Main.TabIndex = 25;
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(ribbon1);
            panel2.Controls.Add(pnlTitleBar);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(1186, 151);
            panel2.TabIndex = 0;
            // 
            // ribbon1
            // 
            ribbon1.BackColor = Color.PaleTurquoise;
            ribbon1.CaptionBarVisible = false;
            ribbon1.Font = new Font("Segoe UI", 8F);
            ribbon1.ForeColor = Color.White;
            ribbon1.Location = new Point(0, 26);
            ribbon1.Minimized = false;
            ribbon1.Name = "ribbon1";
            // 
            // 
            // 
            ribbon1.OrbDropDown.AutoSizeContentButtons = false;
            ribbon1.OrbDropDown.BackColor = Color.White;
            ribbon1.OrbDropDown.BackgroundImageLayout = ImageLayout.None;
            ribbon1.OrbDropDown.BorderRoundness = 8;
            ribbon1.OrbDropDown.ForeColor = Color.White;
            ribbon1.OrbDropDown.Location = new Point(0, 0);
            ribbon1.OrbDropDown.Name = "";
            ribbon1.OrbDropDown.Size = new Size(527, 447);
            ribbon1.OrbDropDown.TabIndex = 0;
            ribbon1.OrbImage = null;
            ribbon1.OrbStyle = RibbonOrbStyle.Office_2013;
            ribbon1.OrbVisible = false;
            // 
            // 
            // 
            ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(ribbonButton4);
            ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(ribbonButton5);
            ribbon1.QuickAcessToolbar.Visible = false;
            ribbon1.RibbonTabFont = new Font("Segoe UI", 10F);
            ribbon1.Size = new Size(1186, 125);
            ribbon1.TabIndex = 0;
            ribbon1.Tabs.Add(ribbonTabHome);
            ribbon1.Tabs.Add(ribbonTabDocument);
            ribbon1.Tabs.Add(ribbonTakeUp);
            ribbon1.Tabs.Add(ribbonTabAdd);
            ribbon1.Tabs.Add(ribbonTabSearch);
            ribbon1.Tabs.Add(ribbonTabPdf);
            ribbon1.Tabs.Add(ribbonTabHistory);
            ribbon1.Tabs.Add(ribbonTabWorkflow);
            ribbon1.Tabs.Add(ribbonTabView);
            ribbon1.Tabs.Add(ribbonTabAdmin);
            ribbon1.Tabs.Add(ribbonTabHelp);
            ribbon1.Tabs.Add(ribbonTab1);
            ribbon1.TabsMargin = new Padding(20, 2, 20, 0);
            ribbon1.Text = "ribbon1";
            ribbon1.ThemeColor = RibbonTheme.Blue;
            ribbon1.ActiveTabChanged += ribbon1_ActiveTabChanged;
            // 
            // ribbonButton4
            // 
            ribbonButton4.Image = ((Image) (resources.GetObject("ribbonButton4.Image")));
            ribbonButton4.SmallImage = ((Image) (resources.GetObject("ribbonButton4.SmallImage")));
            // 
            // ribbonButton5
            // 
            ribbonButton5.Image = ((Image) (resources.GetObject("ribbonButton5.Image")));
            ribbonButton5.SmallImage = ((Image) (resources.GetObject("ribbonButton5.SmallImage")));
            // 
            // ribbonTabHome
            // 
            ribbonTabHome.Panels.Add(ribbonPnlHome);
            ribbonTabHome.Text = "FAVOURITES";
            // 
            // ribbonPnlHome
            // 
            ribbonPnlHome.ButtonMoreEnabled = false;
            ribbonPnlHome.ButtonMoreVisible = false;
            ribbonPnlHome.Text = "Common";
            // 
            // ribbonTabDocument
            // 
            ribbonTabDocument.Panels.Add(ribbonPanel31);
            ribbonTabDocument.Panels.Add(ribbonPanel4);
            ribbonTabDocument.Panels.Add(ribbonPanel28);
            ribbonTabDocument.Panels.Add(ribbonPanel29);
            ribbonTabDocument.Panels.Add(ribbonPanel30);
            ribbonTabDocument.Panels.Add(ribbonPanel26);
            ribbonTabDocument.Panels.Add(ribbonPanel32);
            ribbonTabDocument.Text = "DOCS";
            // 
            // ribbonPanel31
            // 
            ribbonPanel31.ButtonMoreEnabled = false;
            ribbonPanel31.ButtonMoreVisible = false;
            ribbonPanel31.Items.Add(ribbonButton57);
            ribbonPanel31.Items.Add(ribbonButton20);
            ribbonPanel31.Items.Add(ribbonButton32);
            ribbonPanel31.Items.Add(ribbonButton51);
            ribbonPanel31.Items.Add(ribbonButton50);
            ribbonPanel31.Text = "Operation";
            // 
            // ribbonButton57
            // 
            ribbonButton57.DropDownItems.Add(btAddDocumentsUseLastLocation);
            ribbonButton57.DropDownItems.Add(btnAboutHelp);
            ribbonButton57.Image = ((Image) (resources.GetObject("ribbonButton57.Image")));
            ribbonButton57.SmallImage = ((Image) (resources.GetObject("ribbonButton57.SmallImage")));
            ribbonButton57.Text = "Save ";
            ribbonButton57.ToolTip = "";
            ribbonButton57.ToolTipTitle = "Save document(s) properties";
            ribbonButton57.Value = "SaveDocument";
            // 
            // btAddDocumentsUseLastLocation
            // 
            btAddDocumentsUseLastLocation.Image = ((Image) (resources.GetObject("btAddDocumentsUseLastLocation.Image")));
            btAddDocumentsUseLastLocation.SmallImage = ((Image) (resources.GetObject("btAddDocumentsUseLastLocation.SmallImage")));
            btAddDocumentsUseLastLocation.Tag = "btAddDocumentsUseLastLocation";
            btAddDocumentsUseLastLocation.Text = "Last Location";
            btAddDocumentsUseLastLocation.ToolTip = " ";
            btAddDocumentsUseLastLocation.ToolTipTitle = "Add documents to the last folder used";
            btAddDocumentsUseLastLocation.Value = "UseLastLocationWhenAdding";
            // 
            // btnAboutHelp
            // 
            btnAboutHelp.Image = ((Image) (resources.GetObject("btnAboutHelp.Image")));
            btnAboutHelp.SmallImage = ((Image) (resources.GetObject("btnAboutHelp.SmallImage")));
            btnAboutHelp.Tag = "btnAboutHelp";
            btnAboutHelp.Text = "About ";
            btnAboutHelp.ToolTip = " ";
            btnAboutHelp.ToolTipTitle = "Open about";
            btnAboutHelp.Value = "About";
            // 
            // ribbonButton20
            // 
            ribbonButton20.Image = ((Image) (resources.GetObject("ribbonButton20.Image")));
            ribbonButton20.SmallImage = ((Image) (resources.GetObject("ribbonButton20.SmallImage")));
            ribbonButton20.Text = "Open ";
            ribbonButton20.ToolTip = " ";
            ribbonButton20.ToolTipTitle = "Open document(s)";
            ribbonButton20.Value = "OpenDocument";
            // 
            // ribbonButton32
            // 
            ribbonButton32.Image = ((Image) (resources.GetObject("ribbonButton32.Image")));
            ribbonButton32.SmallImage = ((Image) (resources.GetObject("ribbonButton32.SmallImage")));
            ribbonButton32.Text = "Update ";
            ribbonButton32.ToolTip = " ";
            ribbonButton32.ToolTipTitle = "Update document";
            ribbonButton32.Value = "UpdateDocument";
            // 
            // ribbonButton51
            // 
            ribbonButton51.Image = ((Image) (resources.GetObject("ribbonButton51.Image")));
            ribbonButton51.SmallImage = ((Image) (resources.GetObject("ribbonButton51.SmallImage")));
            ribbonButton51.Text = "Select All";
            ribbonButton51.ToolTip = " ";
            ribbonButton51.ToolTipTitle = "Select all documents";
            ribbonButton51.Value = "SelectAllObjects";
            // 
            // ribbonButton50
            // 
            ribbonButton50.Image = ((Image) (resources.GetObject("ribbonButton50.Image")));
            ribbonButton50.SmallImage = ((Image) (resources.GetObject("ribbonButton50.SmallImage")));
            ribbonButton50.Tag = CheckedInOutStatusEnum.UnLocked;
            ribbonButton50.Text = "Check Out";
            ribbonButton50.ToolTip = " ";
            ribbonButton50.ToolTipTitle = "Check out/in document(s)";
            ribbonButton50.Value = "CheckInOut";
            // 
            // ribbonPanel4
            // 
            ribbonPanel4.ButtonMoreEnabled = false;
            ribbonPanel4.ButtonMoreVisible = false;
            ribbonPanel4.Items.Add(ribbonButton41);
            ribbonPanel4.Items.Add(ribbonButton42);
            ribbonPanel4.Items.Add(ribbonButton43);
            ribbonPanel4.Items.Add(ribbonButton59);
            ribbonPanel4.Items.Add(ribbonButton44);
            ribbonPanel4.Text = "Edit";
            // 
            // ribbonButton41
            // 
            ribbonButton41.Image = ((Image) (resources.GetObject("ribbonButton41.Image")));
            ribbonButton41.SmallImage = ((Image) (resources.GetObject("ribbonButton41.SmallImage")));
            ribbonButton41.Text = "Copy ";
            ribbonButton41.ToolTip = " ";
            ribbonButton41.ToolTipTitle = "Copy document(s)";
            ribbonButton41.Value = "CopyObject";
            // 
            // ribbonButton42
            // 
            ribbonButton42.Image = ((Image) (resources.GetObject("ribbonButton42.Image")));
            ribbonButton42.SmallImage = ((Image) (resources.GetObject("ribbonButton42.SmallImage")));
            ribbonButton42.Text = "Cut ";
            ribbonButton42.ToolTip = " ";
            ribbonButton42.ToolTipTitle = "Cut document(s)";
            ribbonButton42.Value = "CutObject";
            // 
            // ribbonButton43
            // 
            ribbonButton43.Image = ((Image) (resources.GetObject("ribbonButton43.Image")));
            ribbonButton43.SmallImage = ((Image) (resources.GetObject("ribbonButton43.SmallImage")));
            ribbonButton43.Text = "Paste ";
            ribbonButton43.ToolTip = " ";
            ribbonButton43.ToolTipTitle = "Paste document(s)";
            ribbonButton43.Value = "PasteObject";
            // 
            // ribbonButton59
            // 
            ribbonButton59.Image = ((Image) (resources.GetObject("ribbonButton59.Image")));
            ribbonButton59.SmallImage = ((Image) (resources.GetObject("ribbonButton59.SmallImage")));
            ribbonButton59.Text = "Delete ";
            ribbonButton59.ToolTip = " ";
            ribbonButton59.ToolTipTitle = "Delete document(s)";
            ribbonButton59.Value = "DeleteObject";
            // 
            // ribbonButton44
            // 
            ribbonButton44.Image = ((Image) (resources.GetObject("ribbonButton44.Image")));
            ribbonButton44.SmallImage = ((Image) (resources.GetObject("ribbonButton44.SmallImage")));
            ribbonButton44.Text = "Recover ";
            ribbonButton44.ToolTip = " ";
            ribbonButton44.ToolTipTitle = "Recover document(s)";
            ribbonButton44.Value = "RecoverDocument";
            // 
            // ribbonPanel28
            // 
            ribbonPanel28.ButtonMoreEnabled = false;
            ribbonPanel28.ButtonMoreVisible = false;
            ribbonPanel28.Items.Add(ribbonButton18);
            ribbonPanel28.Items.Add(ribbonButton19);
            ribbonPanel28.Items.Add(ribbonButton36);
            ribbonPanel28.Items.Add(ribbonButton78);
            ribbonPanel28.Text = "Properties";
            // 
            // ribbonButton18
            // 
            ribbonButton18.Image = ((Image) (resources.GetObject("ribbonButton18.Image")));
            ribbonButton18.SmallImage = ((Image) (resources.GetObject("ribbonButton18.SmallImage")));
            ribbonButton18.Text = "Clear ";
            ribbonButton18.ToolTip = " ";
            ribbonButton18.ToolTipTitle = "Clear properties on document(s)";
            ribbonButton18.Value = "ClearProperties";
            // 
            // ribbonButton19
            // 
            ribbonButton19.Image = ((Image) (resources.GetObject("ribbonButton19.Image")));
            ribbonButton19.SmallImage = ((Image) (resources.GetObject("ribbonButton19.SmallImage")));
            ribbonButton19.Text = "Reuse ";
            ribbonButton19.ToolTip = " ";
            ribbonButton19.ToolTipTitle = "Reuse properties from last saved document";
            ribbonButton19.Value = "ReuseProperties";
            // 
            // ribbonButton36
            // 
            ribbonButton36.Image = ((Image) (resources.GetObject("ribbonButton36.Image")));
            ribbonButton36.SmallImage = ((Image) (resources.GetObject("ribbonButton36.SmallImage")));
            ribbonButton36.Text = "Properties ";
            ribbonButton36.ToolTip = " ";
            ribbonButton36.ToolTipTitle = "Open properties for document(s)";
            ribbonButton36.Value = "Properties";
            // 
            // ribbonButton78
            // 
            ribbonButton78.Image = ((Image) (resources.GetObject("ribbonButton78.Image")));
            ribbonButton78.SmallImage = ((Image) (resources.GetObject("ribbonButton78.SmallImage")));
            ribbonButton78.Text = "Csv Auto-Complete";
            ribbonButton78.Value = "CsvAutoComplete";
            ribbonButton78.Visible = false;
            // 
            // ribbonPanel29
            // 
            ribbonPanel29.ButtonMoreEnabled = false;
            ribbonPanel29.ButtonMoreVisible = false;
            ribbonPanel29.Items.Add(ribbonButton12);
            ribbonPanel29.Items.Add(ribbonButton31);
            ribbonPanel29.Items.Add(ribbonButton24);
            ribbonPanel29.Items.Add(ribbonButton15);
            ribbonPanel29.Items.Add(ribbonButton22);
            ribbonPanel29.Text = "Export";
            // 
            // ribbonButton12
            // 
            ribbonButton12.Image = ((Image) (resources.GetObject("ribbonButton12.Image")));
            ribbonButton12.SmallImage = ((Image) (resources.GetObject("ribbonButton12.SmallImage")));
            ribbonButton12.Text = "Save Out";
            ribbonButton12.ToolTip = " ";
            ribbonButton12.ToolTipTitle = "Save document(s) out to explorer";
            ribbonButton12.Value = "SaveDocumentOut";
            // 
            // ribbonButton31
            // 
            ribbonButton31.Image = ((Image) (resources.GetObject("ribbonButton31.Image")));
            ribbonButton31.MinimumSize = new Size(75, 0);
            ribbonButton31.SmallImage = ((Image) (resources.GetObject("ribbonButton31.SmallImage")));
            ribbonButton31.Text = "Save Out With Xml";
            ribbonButton31.ToolTip = " ";
            ribbonButton31.ToolTipTitle = "Save document(s) out to explorer with property xml file";
            ribbonButton31.Value = "SaveDocumentOutWithXml";
            // 
            // ribbonButton24
            // 
            ribbonButton24.Image = ((Image) (resources.GetObject("ribbonButton24.Image")));
            ribbonButton24.SmallImage = ((Image) (resources.GetObject("ribbonButton24.SmallImage")));
            ribbonButton24.Text = "Email ";
            ribbonButton24.ToolTip = " ";
            ribbonButton24.ToolTipTitle = "Email document(s) via outlook";
            ribbonButton24.Value = "EmailDocument";
            // 
            // ribbonButton15
            // 
            ribbonButton15.DropDownResizable = true;
            ribbonButton15.Image = ((Image) (resources.GetObject("ribbonButton15.Image")));
            ribbonButton15.SmallImage = ((Image) (resources.GetObject("ribbonButton15.SmallImage")));
            ribbonButton15.Style = RibbonButtonStyle.DropDown;
            ribbonButton15.Text = "Send To";
            ribbonButton15.ToolTip = " ";
            ribbonButton15.ToolTipTitle = "Send document(s) to...";
            ribbonButton15.Value = "SendDocumentTo";
            // 
            // ribbonButton22
            // 
            ribbonButton22.Image = ((Image) (resources.GetObject("ribbonButton22.Image")));
            ribbonButton22.SmallImage = ((Image) (resources.GetObject("ribbonButton22.SmallImage")));
            ribbonButton22.Text = "Print ";
            ribbonButton22.ToolTip = " ";
            ribbonButton22.ToolTipTitle = "Print document(s) with default printer";
            ribbonButton22.Value = "PrintDocument";
            // 
            // ribbonPanel30
            // 
            ribbonPanel30.ButtonMoreEnabled = false;
            ribbonPanel30.ButtonMoreVisible = false;
            ribbonPanel30.Items.Add(ribbonButton17);
            ribbonPanel30.Items.Add(ribbonButton49);
            ribbonPanel30.Items.Add(ribbonButton23);
            ribbonPanel30.Items.Add(ribbonButton70);
            ribbonPanel30.Text = "Info";
            // 
            // ribbonButton17
            // 
            ribbonButton17.Image = ((Image) (resources.GetObject("ribbonButton17.Image")));
            ribbonButton17.SmallImage = ((Image) (resources.GetObject("ribbonButton17.SmallImage")));
            ribbonButton17.Text = "Security ";
            ribbonButton17.ToolTip = " ";
            ribbonButton17.ToolTipTitle = "Open security for document(s)";
            ribbonButton17.Value = "Security";
            // 
            // ribbonButton49
            // 
            ribbonButton49.Image = ((Image) (resources.GetObject("ribbonButton49.Image")));
            ribbonButton49.SmallImage = ((Image) (resources.GetObject("ribbonButton49.SmallImage")));
            ribbonButton49.Text = "Versions ";
            ribbonButton49.ToolTip = " ";
            ribbonButton49.ToolTipTitle = "View all versions for document";
            ribbonButton49.Value = "DocumentVersions";
            // 
            // ribbonButton23
            // 
            ribbonButton23.Image = ((Image) (resources.GetObject("ribbonButton23.Image")));
            ribbonButton23.SmallImage = ((Image) (resources.GetObject("ribbonButton23.SmallImage")));
            ribbonButton23.Text = "History ";
            ribbonButton23.ToolTip = " ";
            ribbonButton23.ToolTipTitle = "View history for document";
            ribbonButton23.Value = "History";
            // 
            // ribbonButton70
            // 
            ribbonButton70.Image = ((Image) (resources.GetObject("ribbonButton70.Image")));
            ribbonButton70.SmallImage = ((Image) (resources.GetObject("ribbonButton70.SmallImage")));
            ribbonButton70.Text = "Password Protect";
            ribbonButton70.ToolTip = "Add a password to a document which is requried when opening it.";
            ribbonButton70.ToolTipTitle = "Password Protect";
            ribbonButton70.Value = "PasswordProtect";
            // 
            // ribbonPanel26
            // 
            ribbonPanel26.ButtonMoreEnabled = false;
            ribbonPanel26.ButtonMoreVisible = false;
            ribbonPanel26.Items.Add(ribbonButton13);
            ribbonPanel26.Items.Add(ribbonButton14);
            ribbonPanel26.Text = "Navigation";
            // 
            // ribbonButton13
            // 
            ribbonButton13.Image = ((Image) (resources.GetObject("ribbonButton13.Image")));
            ribbonButton13.SmallImage = ((Image) (resources.GetObject("ribbonButton13.SmallImage")));
            ribbonButton13.Text = "Previous ";
            ribbonButton13.ToolTip = " ";
            ribbonButton13.ToolTipTitle = "Move to previous document";
            ribbonButton13.Value = "PreviousObject";
            // 
            // ribbonButton14
            // 
            ribbonButton14.Image = ((Image) (resources.GetObject("ribbonButton14.Image")));
            ribbonButton14.SmallImage = ((Image) (resources.GetObject("ribbonButton14.SmallImage")));
            ribbonButton14.Text = "Next ";
            ribbonButton14.ToolTip = " ";
            ribbonButton14.ToolTipTitle = "Move to next document";
            ribbonButton14.Value = "NextObject";
            // 
            // ribbonPanel32
            // 
            ribbonPanel32.ButtonMoreEnabled = false;
            ribbonPanel32.ButtonMoreVisible = false;
            ribbonPanel32.Items.Add(ribbonButton26);
            ribbonPanel32.Items.Add(ribbonButton27);
            ribbonPanel32.Items.Add(ribbonButton28);
            ribbonPanel32.Text = "Clipboard";
            // 
            // ribbonButton26
            // 
            ribbonButton26.Image = ((Image) (resources.GetObject("ribbonButton26.Image")));
            ribbonButton26.SmallImage = ((Image) (resources.GetObject("ribbonButton26.SmallImage")));
            ribbonButton26.Text = "Copy Text";
            ribbonButton26.ToolTip = " ";
            ribbonButton26.ToolTipTitle = "Copy highlighted properties to the clipboard";
            ribbonButton26.Value = "CopyObjectText";
            // 
            // ribbonButton27
            // 
            ribbonButton27.Image = ((Image) (resources.GetObject("ribbonButton27.Image")));
            ribbonButton27.MinimumSize = new Size(75, 0);
            ribbonButton27.SmallImage = ((Image) (resources.GetObject("ribbonButton27.SmallImage")));
            ribbonButton27.Text = "Copy IRL Link";
            ribbonButton27.ToolTip = " ";
            ribbonButton27.ToolTipTitle = "Copy highlighted document IRL(s) to the clipboard";
            ribbonButton27.Value = "CopyObjectIrlLinkToClipboard";
            // 
            // ribbonButton28
            // 
            ribbonButton28.Image = ((Image) (resources.GetObject("ribbonButton28.Image")));
            ribbonButton28.MinimumSize = new Size(70, 0);
            ribbonButton28.SmallImage = ((Image) (resources.GetObject("ribbonButton28.SmallImage")));
            ribbonButton28.Text = "Copy IRL Legacy Link";
            ribbonButton28.ToolTip = " ";
            ribbonButton28.ToolTipTitle = "Copy highlighted document legacy IRL(s) to the clipboard";
            ribbonButton28.Value = "CopyLegacyIdIrlLinkToClipboard";
            // 
            // ribbonTakeUp
            // 
            ribbonTakeUp.Panels.Add(ribbonPanel6);
            ribbonTakeUp.Panels.Add(ribbonPanelTakeUpAuto);
            ribbonTakeUp.Panels.Add(ribbonPanelTakeupConfig);
            ribbonTakeUp.Text = "TAKEUP";
            // 
            // ribbonPanel6
            // 
            ribbonPanel6.Items.Add(ribbonButton40);
            ribbonPanel6.Tag = "";
            ribbonPanel6.Text = "";
            // 
            // ribbonButton40
            // 
            ribbonButton40.Image = ((Image) (resources.GetObject("ribbonButton40.Image")));
            ribbonButton40.MinimumSize = new Size(60, 0);
            ribbonButton40.SmallImage = ((Image) (resources.GetObject("ribbonButton40.SmallImage")));
            ribbonButton40.Text = "TakeUp ";
            ribbonButton40.Value = "TakeUp";
            // 
            // ribbonPanelTakeUpAuto
            // 
            ribbonPanelTakeUpAuto.Items.Add(ribbonButtonTakeUpStart);
            ribbonPanelTakeUpAuto.Items.Add(ribbonButtonTakeUpStop);
            ribbonPanelTakeUpAuto.Text = "Auto";
            // 
            // ribbonButtonTakeUpStart
            // 
            ribbonButtonTakeUpStart.CheckedGroup = "AutoTakeup";
            ribbonButtonTakeUpStart.CheckOnClick = true;
            ribbonButtonTakeUpStart.Image = ((Image) (resources.GetObject("ribbonButtonTakeUpStart.Image")));
            ribbonButtonTakeUpStart.MinimumSize = new Size(50, 0);
            ribbonButtonTakeUpStart.SmallImage = ((Image) (resources.GetObject("ribbonButtonTakeUpStart.SmallImage")));
            ribbonButtonTakeUpStart.Text = "Start ";
            ribbonButtonTakeUpStart.Value = "StartTakeUp";
            // 
            // ribbonButtonTakeUpStop
            // 
            ribbonButtonTakeUpStop.Checked = true;
            ribbonButtonTakeUpStop.CheckedGroup = "AutoTakeup";
            ribbonButtonTakeUpStop.CheckOnClick = true;
            ribbonButtonTakeUpStop.Image = ((Image) (resources.GetObject("ribbonButtonTakeUpStop.Image")));
            ribbonButtonTakeUpStop.MinimumSize = new Size(50, 0);
            ribbonButtonTakeUpStop.SmallImage = ((Image) (resources.GetObject("ribbonButtonTakeUpStop.SmallImage")));
            ribbonButtonTakeUpStop.Text = "Stop ";
            ribbonButtonTakeUpStop.Value = "StopTakeUp";
            // 
            // ribbonPanelTakeupConfig
            // 
            ribbonPanelTakeupConfig.Items.Add(ribbonUpDownSharedTakeUpAmount);
            ribbonPanelTakeupConfig.Items.Add(ribbonButton46);
            ribbonPanelTakeupConfig.Tag = "";
            ribbonPanelTakeupConfig.Text = "Additional Folders";
            // 
            // ribbonUpDownSharedTakeUpAmount
            // 
            ribbonUpDownSharedTakeUpAmount.Image = ((Image) (resources.GetObject("ribbonUpDownSharedTakeUpAmount.Image")));
            ribbonUpDownSharedTakeUpAmount.LabelWidth = 80;
            ribbonUpDownSharedTakeUpAmount.Text = "Grab Amount ";
            ribbonUpDownSharedTakeUpAmount.TextBoxText = "";
            ribbonUpDownSharedTakeUpAmount.TextBoxWidth = 30;
            ribbonUpDownSharedTakeUpAmount.Value = "TakeUpProcessAmount";
            // 
            // ribbonButton46
            // 
            ribbonButton46.Image = ((Image) (resources.GetObject("ribbonButton46.Image")));
            ribbonButton46.MinimumSize = new Size(50, 0);
            ribbonButton46.SmallImage = ((Image) (resources.GetObject("ribbonButton46.SmallImage")));
            ribbonButton46.Text = "Grab Next Set";
            ribbonButton46.Value = "TakeNextSet";
            // 
            // ribbonTabAdd
            // 
            ribbonTabAdd.Panels.Add(ribbonPanel2);
            ribbonTabAdd.Panels.Add(ribbonPanel3);
            ribbonTabAdd.Panels.Add(ribbonPanel22);
            ribbonTabAdd.Text = "ADD";
            // 
            // ribbonPanel2
            // 
            ribbonPanel2.ButtonMoreEnabled = false;
            ribbonPanel2.ButtonMoreVisible = false;
            ribbonPanel2.Items.Add(btnAddDocument);
            ribbonPanel2.Items.Add(btnAddDocumentsInFolder);
            ribbonPanel2.Items.Add(btnAddDocumentsInFolderAndSubFolders);
            ribbonPanel2.Items.Add(ribbonButton61);
            ribbonPanel2.Text = "Add";
            // 
            // btnAddDocument
            // 
            btnAddDocument.Image = ((Image) (resources.GetObject("btnAddDocument.Image")));
            btnAddDocument.SmallImage = ((Image) (resources.GetObject("btnAddDocument.SmallImage")));
            btnAddDocument.Tag = "btnAddDocument";
            btnAddDocument.Text = "Add Document";
            btnAddDocument.ToolTip = " ";
            btnAddDocument.ToolTipTitle = "Add document into MeltaRex";
            btnAddDocument.Value = "AddDocuments";
            // 
            // btnAddDocumentsInFolder
            // 
            btnAddDocumentsInFolder.Image = ((Image) (resources.GetObject("btnAddDocumentsInFolder.Image")));
            btnAddDocumentsInFolder.SmallImage = ((Image) (resources.GetObject("btnAddDocumentsInFolder.SmallImage")));
            btnAddDocumentsInFolder.Tag = "btnAddDocumentsInFolder";
            btnAddDocumentsInFolder.Text = "From Folder";
            btnAddDocumentsInFolder.ToolTip = " ";
            btnAddDocumentsInFolder.ToolTipTitle = "Add all document(s) from a folder into MeltaRex";
            btnAddDocumentsInFolder.Value = "AddDocumentsFromFolder";
            // 
            // btnAddDocumentsInFolderAndSubFolders
            // 
            btnAddDocumentsInFolderAndSubFolders.Image = ((Image) (resources.GetObject("btnAddDocumentsInFolderAndSubFolders.Image")));
            btnAddDocumentsInFolderAndSubFolders.MinimumSize = new Size(70, 0);
            btnAddDocumentsInFolderAndSubFolders.SmallImage = ((Image) (resources.GetObject("btnAddDocumentsInFolderAndSubFolders.SmallImage")));
            btnAddDocumentsInFolderAndSubFolders.Tag = "btnAddDocumentsInFolderAndSubFolders";
            btnAddDocumentsInFolderAndSubFolders.Text = "Include Sub Folders";
            btnAddDocumentsInFolderAndSubFolders.ToolTip = " ";
            btnAddDocumentsInFolderAndSubFolders.ToolTipTitle = "Includ sub folders when adding document(s) from a folder";
            btnAddDocumentsInFolderAndSubFolders.Value = "IncludeSubFoldersWhenAdding";
            // 
            // ribbonButton61
            // 
            ribbonButton61.Image = ((Image) (resources.GetObject("ribbonButton61.Image")));
            ribbonButton61.SmallImage = ((Image) (resources.GetObject("ribbonButton61.SmallImage")));
            ribbonButton61.Text = "Paper Document";
            ribbonButton61.ToolTip = " ";
            ribbonButton61.ToolTipTitle = "Add a document which represents a physical/hard-copy document";
            ribbonButton61.Value = "AddPaperDocument";
            // 
            // ribbonPanel3
            // 
            ribbonPanel3.ButtonMoreEnabled = false;
            ribbonPanel3.ButtonMoreVisible = false;
            ribbonPanel3.Items.Add(btAddDocumentsUseLastLocation);
            ribbonPanel3.Items.Add(btnSaveToPublicDocuments);
            ribbonPanel3.Items.Add(btnSaveToMyDocuments);
            ribbonPanel3.Items.Add(btnSaveToCustomLocation);
            ribbonPanel3.Items.Add(ribbonButton52);
            ribbonPanel3.Items.Add(ribbonButton53);
            ribbonPanel3.Text = "Save To";
            // 
            // btnSaveToPublicDocuments
            // 
            btnSaveToPublicDocuments.Image = ((Image) (resources.GetObject("btnSaveToPublicDocuments.Image")));
            btnSaveToPublicDocuments.SmallImage = ((Image) (resources.GetObject("btnSaveToPublicDocuments.SmallImage")));
            btnSaveToPublicDocuments.Tag = "btnSaveToPublicDocuments";
            btnSaveToPublicDocuments.Text = "Public Documents";
            btnSaveToPublicDocuments.ToolTip = " ";
            btnSaveToPublicDocuments.ToolTipTitle = "Add documents to the public documents folder";
            btnSaveToPublicDocuments.Value = "AddToPublicDocuments";
            // 
            // btnSaveToMyDocuments
            // 
            btnSaveToMyDocuments.Image = ((Image) (resources.GetObject("btnSaveToMyDocuments.Image")));
            btnSaveToMyDocuments.SmallImage = ((Image) (resources.GetObject("btnSaveToMyDocuments.SmallImage")));
            btnSaveToMyDocuments.Tag = "btnSaveToMyDocuments";
            btnSaveToMyDocuments.Text = "My Documents";
            btnSaveToMyDocuments.ToolTip = " ";
            btnSaveToMyDocuments.ToolTipTitle = "Add documents to your personal documents folder";
            btnSaveToMyDocuments.Value = "AddToMyDocuments";
            // 
            // btnSaveToCustomLocation
            // 
            btnSaveToCustomLocation.Image = ((Image) (resources.GetObject("btnSaveToCustomLocation.Image")));
            btnSaveToCustomLocation.SmallImage = ((Image) (resources.GetObject("btnSaveToCustomLocation.SmallImage")));
            btnSaveToCustomLocation.Tag = "btnSaveToCustomLocation";
            btnSaveToCustomLocation.Text = "Custom Location";
            btnSaveToCustomLocation.ToolTip = " ";
            btnSaveToCustomLocation.ToolTipTitle = "Add documents to the folder you have selected in folder view";
            btnSaveToCustomLocation.Value = "AddToCustomLocation";
            // 
            // ribbonButton52
            // 
            ribbonButton52.Image = ((Image) (resources.GetObject("ribbonButton52.Image")));
            ribbonButton52.SmallImage = ((Image) (resources.GetObject("ribbonButton52.SmallImage")));
            ribbonButton52.Text = "Office Documents";
            ribbonButton52.ToolTip = " ";
            ribbonButton52.ToolTipTitle = "Add documents to the office documents folder";
            ribbonButton52.Value = "AddToOfficeDocuments";
            // 
            // ribbonButton53
            // 
            ribbonButton53.Image = ((Image) (resources.GetObject("ribbonButton53.Image")));
            ribbonButton53.SmallImage = ((Image) (resources.GetObject("ribbonButton53.SmallImage")));
            ribbonButton53.Text = "Index Later";
            ribbonButton53.ToolTip = " ";
            ribbonButton53.ToolTipTitle = "Add documents to your personal index queue folder";
            ribbonButton53.Value = "AddToPropertyQueue";
            // 
            // ribbonPanel22
            // 
            ribbonPanel22.ButtonMoreEnabled = false;
            ribbonPanel22.ButtonMoreVisible = false;
            ribbonPanel22.Items.Add(ribbonButton7);
            ribbonPanel22.Items.Add(ribbonButton8);
            ribbonPanel22.Text = "Options";
            // 
            // ribbonButton7
            // 
            ribbonButton7.Image = ((Image) (resources.GetObject("ribbonButton7.Image")));
            ribbonButton7.MinimumSize = new Size(88, 0);
            ribbonButton7.SmallImage = ((Image) (resources.GetObject("ribbonButton7.SmallImage")));
            ribbonButton7.Text = "Load Properties From File";
            ribbonButton7.ToolTip = " ";
            ribbonButton7.ToolTipTitle = "After adding files to the add documents screen you can load properties from a csv file";
            ribbonButton7.Value = "LoadPropertiesFromFile";
            // 
            // ribbonButton8
            // 
            ribbonButton8.Image = ((Image) (resources.GetObject("ribbonButton8.Image")));
            ribbonButton8.MinimumSize = new Size(88, 0);
            ribbonButton8.SmallImage = ((Image) (resources.GetObject("ribbonButton8.SmallImage")));
            ribbonButton8.Text = "Copy IRL To Clipboard";
            ribbonButton8.ToolTip = " ";
            ribbonButton8.ToolTipTitle = "Copy IRL to clipboard after adding document";
            ribbonButton8.Value = "CopyIRLToClipboardAfterAddingDocument";
            // 
            // ribbonTabSearch
            // 
            ribbonTabSearch.Panels.Add(ribbonPanel7);
            ribbonTabSearch.Panels.Add(ribbonPanel8);
            ribbonTabSearch.Text = "SEARCH";
            // 
            // ribbonPanel7
            // 
            ribbonPanel7.ButtonMoreEnabled = false;
            ribbonPanel7.ButtonMoreVisible = false;
            ribbonPanel7.Items.Add(btnNewSearch);
            ribbonPanel7.Text = "Search";
            // 
            // btnNewSearch
            // 
            btnNewSearch.DropDownArrowSize = new Size(10, 10);
            btnNewSearch.Image = ((Image) (resources.GetObject("btnNewSearch.Image")));
            btnNewSearch.SmallImage = ((Image) (resources.GetObject("btnNewSearch.SmallImage")));
            btnNewSearch.Tag = "btnNewSearch";
            btnNewSearch.Text = "New Search";
            btnNewSearch.ToolTip = " ";
            btnNewSearch.ToolTipTitle = "Open new search";
            btnNewSearch.Value = "NewSearch";
            // 
            // ribbonPanel8
            // 
            ribbonPanel8.ButtonMoreEnabled = false;
            ribbonPanel8.ButtonMoreVisible = false;
            ribbonPanel8.Items.Add(ribbonButton67);
            ribbonPanel8.Items.Add(ribbonButton65);
            ribbonPanel8.Items.Add(ribbonButton66);
            ribbonPanel8.Items.Add(btnSavedSearch);
            ribbonPanel8.Text = "Saved";
            // 
            // ribbonButton67
            // 
            ribbonButton67.DropDownResizable = true;
            ribbonButton67.Image = ((Image) (resources.GetObject("ribbonButton67.Image")));
            ribbonButton67.SmallImage = ((Image) (resources.GetObject("ribbonButton67.SmallImage")));
            ribbonButton67.Style = RibbonButtonStyle.DropDown;
            ribbonButton67.Text = "My Searches";
            ribbonButton67.ToolTip = " ";
            ribbonButton67.ToolTipTitle = "Select a saved search";
            ribbonButton67.Value = "MySavedSearches";
            // 
            // ribbonButton65
            // 
            ribbonButton65.DropDownResizable = true;
            ribbonButton65.Image = ((Image) (resources.GetObject("ribbonButton65.Image")));
            ribbonButton65.SmallImage = ((Image) (resources.GetObject("ribbonButton65.SmallImage")));
            ribbonButton65.Style = RibbonButtonStyle.DropDown;
            ribbonButton65.Text = "Shared Searches";
            ribbonButton65.ToolTip = " ";
            ribbonButton65.ToolTipTitle = "Select a shared saved search";
            ribbonButton65.Value = "SharedSavedSearches";
            // 
            // ribbonButton66
            // 
            ribbonButton66.Image = ((Image) (resources.GetObject("ribbonButton66.Image")));
            ribbonButton66.SmallImage = ((Image) (resources.GetObject("ribbonButton66.SmallImage")));
            ribbonButton66.Text = "Save ";
            ribbonButton66.ToolTip = " ";
            ribbonButton66.ToolTipTitle = "Save a shared saved search";
            ribbonButton66.Value = "AddSavedSearch";
            // 
            // btnSavedSearch
            // 
            btnSavedSearch.Image = ((Image) (resources.GetObject("btnSavedSearch.Image")));
            btnSavedSearch.SmallImage = ((Image) (resources.GetObject("btnSavedSearch.SmallImage")));
            btnSavedSearch.Tag = "btnSavedSearch";
            btnSavedSearch.Text = "Search Management";
            btnSavedSearch.ToolTip = " ";
            btnSavedSearch.ToolTipTitle = "Open search mangement";
            btnSavedSearch.Value = "SavedSearchManagement";
            // 
            // ribbonTabPdf
            // 
            ribbonTabPdf.Text = "PDF";
            ribbonTabPdf.Visible = false;
            // 
            // ribbonTabHistory
            // 
            ribbonTabHistory.Text = "HISTORY";
            ribbonTabHistory.Visible = false;
            // 
            // ribbonTabWorkflow
            // 
            ribbonTabWorkflow.Panels.Add(ribbonPanelWorkflowButtons);
            ribbonTabWorkflow.Text = "WORKFLOW";
            // 
            // ribbonPanelWorkflowButtons
            // 
            ribbonPanelWorkflowButtons.Text = "Custom";
            // 
            // ribbonTabView
            // 
            ribbonTabView.Panels.Add(ribbonPanel10);
            ribbonTabView.Panels.Add(ribbonPanel11);
            ribbonTabView.Panels.Add(ribbonPanel12);
            ribbonTabView.Panels.Add(ribbonPanel24);
            ribbonTabView.Text = "VIEW";
            // 
            // ribbonPanel10
            // 
            ribbonPanel10.ButtonMoreEnabled = false;
            ribbonPanel10.ButtonMoreVisible = false;
            ribbonPanel10.Items.Add(btnRefresh);
            ribbonPanel10.Text = "";
            // 
            // btnRefresh
            // 
            btnRefresh.Image = ((Image) (resources.GetObject("btnRefresh.Image")));
            btnRefresh.SmallImage = ((Image) (resources.GetObject("btnRefresh.SmallImage")));
            btnRefresh.Tag = "btnRefresh";
            btnRefresh.Text = "Refresh ";
            btnRefresh.ToolTip = " ";
            btnRefresh.ToolTipTitle = "Refresh windows";
            btnRefresh.Value = "Refresh";
            // 
            // ribbonPanel11
            // 
            ribbonPanel11.ButtonMoreEnabled = false;
            ribbonPanel11.ButtonMoreVisible = false;
            ribbonPanel11.Items.Add(btnLayout);
            ribbonPanel11.Items.Add(ribbonButton48);
            ribbonPanel11.Items.Add(ribbonButton74);
            ribbonPanel11.Items.Add(ribbonButton76);
            ribbonPanel11.Items.Add(ribbonButton77);
            ribbonPanel11.Text = "Saved";
            // 
            // btnLayout
            // 
            btnLayout.Image = ((Image) (resources.GetObject("btnLayout.Image")));
            btnLayout.SmallImage = ((Image) (resources.GetObject("btnLayout.SmallImage")));
            btnLayout.Tag = "btnLayout";
            btnLayout.Text = "Default ";
            btnLayout.ToolTip = " ";
            btnLayout.ToolTipTitle = "Start windows to default layout";
            btnLayout.Value = "DefaultView";
            // 
            // ribbonButton48
            // 
            ribbonButton48.Image = ((Image) (resources.GetObject("ribbonButton48.Image")));
            ribbonButton48.SmallImage = ((Image) (resources.GetObject("ribbonButton48.SmallImage")));
            ribbonButton48.Style = RibbonButtonStyle.DropDown;
            ribbonButton48.Text = "My Views";
            ribbonButton48.Value = "MySavedViews";
            // 
            // ribbonButton74
            // 
            ribbonButton74.Image = ((Image) (resources.GetObject("ribbonButton74.Image")));
            ribbonButton74.SmallImage = ((Image) (resources.GetObject("ribbonButton74.SmallImage")));
            ribbonButton74.Style = RibbonButtonStyle.DropDown;
            ribbonButton74.Text = "Shared Views";
            ribbonButton74.Value = "SharedSavedViews";
            // 
            // ribbonButton76
            // 
            ribbonButton76.Image = ((Image) (resources.GetObject("ribbonButton76.Image")));
            ribbonButton76.SmallImage = ((Image) (resources.GetObject("ribbonButton76.SmallImage")));
            ribbonButton76.Text = "View Management";
            ribbonButton76.Value = "ViewManagement";
            // 
            // ribbonButton77
            // 
            ribbonButton77.Image = ((Image) (resources.GetObject("ribbonButton77.Image")));
            ribbonButton77.SmallImage = ((Image) (resources.GetObject("ribbonButton77.SmallImage")));
            ribbonButton77.Text = "Save ";
            ribbonButton77.Value = "SaveView";
            // 
            // ribbonPanel12
            // 
            ribbonPanel12.ButtonMoreEnabled = false;
            ribbonPanel12.ButtonMoreVisible = false;
            ribbonPanel12.Items.Add(ribbonButtonNotificationsSent);
            ribbonPanel12.Items.Add(btnFolder);
            ribbonPanel12.Items.Add(ribbonButton16);
            ribbonPanel12.Items.Add(btnPreview);
            ribbonPanel12.Items.Add(ribbonButton35);
            ribbonPanel12.Items.Add(ribbonButton79);
            ribbonPanel12.Items.Add(ribbonButton39);
            ribbonPanel12.Items.Add(ribbonButton34);
            ribbonPanel12.Items.Add(ribbonButton37);
            ribbonPanel12.Items.Add(ribbonButton9);
            ribbonPanel12.Items.Add(ribbonButton62);
            ribbonPanel12.Items.Add(ribbonButton63);
            ribbonPanel12.Items.Add(ribbonButtonNotificationsRecieved);
            ribbonPanel12.Items.Add(ribbonButtonWindowsExplorer);
            ribbonPanel12.Text = "Window";
            // 
            // ribbonButtonNotificationsSent
            // 
            ribbonButtonNotificationsSent.Image = ((Image) (resources.GetObject("ribbonButtonNotificationsSent.Image")));
            ribbonButtonNotificationsSent.SmallImage = ((Image) (resources.GetObject("ribbonButtonNotificationsSent.SmallImage")));
            ribbonButtonNotificationsSent.Text = "Notifications ";
            ribbonButtonNotificationsSent.Value = "NotificationsWindow";
            ribbonButtonNotificationsSent.Visible = false;
            // 
            // btnFolder
            // 
            btnFolder.Image = ((Image) (resources.GetObject("btnFolder.Image")));
            btnFolder.SmallImage = ((Image) (resources.GetObject("btnFolder.SmallImage")));
            btnFolder.Tag = "btnFolder";
            btnFolder.Text = "Smart View";
            btnFolder.ToolTip = " ";
            btnFolder.ToolTipTitle = "Open document window";
            btnFolder.Value = "DocumentWindow";
            // 
            // ribbonButton16
            // 
            ribbonButton16.Image = ((Image) (resources.GetObject("ribbonButton16.Image")));
            ribbonButton16.SmallImage = ((Image) (resources.GetObject("ribbonButton16.SmallImage")));
            ribbonButton16.Text = "Smart Folders";
            ribbonButton16.ToolTip = " ";
            ribbonButton16.ToolTipTitle = "Open folder tree window";
            ribbonButton16.Value = "FolderTreeWindow";
            // 
            // btnPreview
            // 
            btnPreview.Image = ((Image) (resources.GetObject("btnPreview.Image")));
            btnPreview.SmallImage = ((Image) (resources.GetObject("btnPreview.SmallImage")));
            btnPreview.Tag = "btnPreview";
            btnPreview.Text = "Preview ";
            btnPreview.ToolTip = " ";
            btnPreview.ToolTipTitle = "Open preview window";
            btnPreview.Value = "PreviewWindow";
            // 
            // ribbonButton35
            // 
            ribbonButton35.Image = ((Image) (resources.GetObject("ribbonButton35.Image")));
            ribbonButton35.SmallImage = ((Image) (resources.GetObject("ribbonButton35.SmallImage")));
            ribbonButton35.Text = "User-Defined Properties ";
            ribbonButton35.ToolTipTitle = "Open user-defined properties window";
            ribbonButton35.Value = "UserDefinedPropertiesWindow";
            // 
            // ribbonButton79
            // 
            ribbonButton79.Image = ((Image) (resources.GetObject("ribbonButton79.Image")));
            ribbonButton79.MinimumSize = new Size(55, 0);
            ribbonButton79.SmallImage = ((Image) (resources.GetObject("ribbonButton79.SmallImage")));
            ribbonButton79.Text = "Add Docs ";
            ribbonButton79.Value = "AddDocsWindow";
            // 
            // ribbonButton39
            // 
            ribbonButton39.Image = ((Image) (resources.GetObject("ribbonButton39.Image")));
            ribbonButton39.SmallImage = ((Image) (resources.GetObject("ribbonButton39.SmallImage")));
            ribbonButton39.Text = "Workflow Properties";
            ribbonButton39.Value = "WorkflowPropertiesWindow";
            // 
            // ribbonButton34
            // 
            ribbonButton34.Image = ((Image) (resources.GetObject("ribbonButton34.Image")));
            ribbonButton34.MinimumSize = new Size(80, 0);
            ribbonButton34.SmallImage = ((Image) (resources.GetObject("ribbonButton34.SmallImage")));
            ribbonButton34.Text = "Document Properties ";
            ribbonButton34.ToolTip = " ";
            ribbonButton34.ToolTipTitle = "Open document properties window";
            ribbonButton34.Value = "DocumentPropertiesWindow";
            // 
            // ribbonButton37
            // 
            ribbonButton37.Image = ((Image) (resources.GetObject("ribbonButton37.Image")));
            ribbonButton37.SmallImage = ((Image) (resources.GetObject("ribbonButton37.SmallImage")));
            ribbonButton37.Text = "Toolbar ";
            ribbonButton37.ToolTip = " ";
            ribbonButton37.ToolTipTitle = "Open toolbar window";
            ribbonButton37.Value = "ToolbarWindow";
            // 
            // ribbonButton9
            // 
            ribbonButton9.Image = ((Image) (resources.GetObject("ribbonButton9.Image")));
            ribbonButton9.SmallImage = ((Image) (resources.GetObject("ribbonButton9.SmallImage")));
            ribbonButton9.Text = "Multi Database";
            ribbonButton9.Value = "MultiDatabaseWindow";
            // 
            // ribbonButton62
            // 
            ribbonButton62.Image = ((Image) (resources.GetObject("ribbonButton62.Image")));
            ribbonButton62.SmallImage = ((Image) (resources.GetObject("ribbonButton62.SmallImage")));
            ribbonButton62.Text = "Notes ";
            ribbonButton62.ToolTip = " ";
            ribbonButton62.ToolTipTitle = "Open notes window";
            ribbonButton62.Value = "NotesWindow";
            // 
            // ribbonButton63
            // 
            ribbonButton63.Image = ((Image) (resources.GetObject("ribbonButton63.Image")));
            ribbonButton63.SmallImage = ((Image) (resources.GetObject("ribbonButton63.SmallImage")));
            ribbonButton63.Text = "Sub Properties";
            ribbonButton63.ToolTip = " ";
            ribbonButton63.ToolTipTitle = "Open property details window";
            ribbonButton63.Value = "SubPropertyWindow";
            // 
            // ribbonButtonNotificationsRecieved
            // 
            ribbonButtonNotificationsRecieved.Image = ((Image) (resources.GetObject("ribbonButtonNotificationsRecieved.Image")));
            ribbonButtonNotificationsRecieved.SmallImage = ((Image) (resources.GetObject("ribbonButtonNotificationsRecieved.SmallImage")));
            ribbonButtonNotificationsRecieved.Text = "Notifications Recieved";
            ribbonButtonNotificationsRecieved.Value = "NotificationsRecievedWindow";
            ribbonButtonNotificationsRecieved.Visible = false;
            // 
            // ribbonButtonWindowsExplorer
            // 
            ribbonButtonWindowsExplorer.Image = ((Image) (resources.GetObject("ribbonButtonWindowsExplorer.Image")));
            ribbonButtonWindowsExplorer.MinimumSize = new Size(60, 0);
            ribbonButtonWindowsExplorer.SmallImage = ((Image) (resources.GetObject("ribbonButtonWindowsExplorer.SmallImage")));
            ribbonButtonWindowsExplorer.Text = "Windows Explorer";
            ribbonButtonWindowsExplorer.Value = "WindowsExplorer";
            // 
            // ribbonPanel24
            // 
            ribbonPanel24.ButtonMoreEnabled = false;
            ribbonPanel24.ButtonMoreVisible = false;
            ribbonPanel24.Items.Add(ribbonButton11);
            ribbonPanel24.Text = "Document";
            // 
            // ribbonButton11
            // 
            ribbonButton11.DropDownItems.Add(ribbonButton6);
            ribbonButton11.DropDownItems.Add(ribbonButton54);
            ribbonButton11.DropDownItems.Add(ribbonButton55);
            ribbonButton11.DropDownItems.Add(ribbonButton56);
            ribbonButton11.Image = ((Image) (resources.GetObject("ribbonButton11.Image")));
            ribbonButton11.SmallImage = ((Image) (resources.GetObject("ribbonButton11.SmallImage")));
            ribbonButton11.Style = RibbonButtonStyle.DropDown;
            ribbonButton11.Text = "Icon View";
            ribbonButton11.ToolTip = " ";
            ribbonButton11.ToolTipTitle = "Change icon view in document window";
            ribbonButton11.Value = "DocumentIconView";
            // 
            // ribbonButton6
            // 
            ribbonButton6.DropDownArrowDirection = RibbonArrowDirection.Left;
            ribbonButton6.Image = ((Image) (resources.GetObject("ribbonButton6.Image")));
            ribbonButton6.SmallImage = ((Image) (resources.GetObject("ribbonButton6.SmallImage")));
            ribbonButton6.Tag = "Details";
            ribbonButton6.Text = "Details";
            ribbonButton6.Value = "DocumentIconView";
            // 
            // ribbonButton54
            // 
            ribbonButton54.DropDownArrowDirection = RibbonArrowDirection.Left;
            ribbonButton54.Image = ((Image) (resources.GetObject("ribbonButton54.Image")));
            ribbonButton54.SmallImage = ((Image) (resources.GetObject("ribbonButton54.SmallImage")));
            ribbonButton54.Tag = "SmallIcon";
            ribbonButton54.Text = "Small Icon";
            ribbonButton54.Value = "DocumentIconView";
            // 
            // ribbonButton55
            // 
            ribbonButton55.DropDownArrowDirection = RibbonArrowDirection.Left;
            ribbonButton55.Image = ((Image) (resources.GetObject("ribbonButton55.Image")));
            ribbonButton55.SmallImage = ((Image) (resources.GetObject("ribbonButton55.SmallImage")));
            ribbonButton55.Tag = "LargeIcon";
            ribbonButton55.Text = "Large Icon";
            ribbonButton55.Value = "DocumentIconView";
            // 
            // ribbonButton56
            // 
            ribbonButton56.DropDownArrowDirection = RibbonArrowDirection.Left;
            ribbonButton56.Image = ((Image) (resources.GetObject("ribbonButton56.Image")));
            ribbonButton56.SmallImage = ((Image) (resources.GetObject("ribbonButton56.SmallImage")));
            ribbonButton56.Tag = "List";
            ribbonButton56.Text = "List";
            ribbonButton56.Value = "DocumentIconView";
            // 
            // ribbonTabAdmin
            // 
            ribbonTabAdmin.Panels.Add(ribbonPanel14);
            ribbonTabAdmin.Panels.Add(ribbonPanel5);
            ribbonTabAdmin.Panels.Add(ribbonPanel15);
            ribbonTabAdmin.Panels.Add(ribbonPanel16);
            ribbonTabAdmin.Panels.Add(ribbonPanelAdminWorkflow);
            ribbonTabAdmin.Text = "ADMIN";
            // 
            // ribbonPanel14
            // 
            ribbonPanel14.ButtonMoreEnabled = false;
            ribbonPanel14.ButtonMoreVisible = false;
            ribbonPanel14.Items.Add(btnGeneral);
            ribbonPanel14.Text = "General";
            // 
            // btnGeneral
            // 
            btnGeneral.Image = ((Image) (resources.GetObject("btnGeneral.Image")));
            btnGeneral.SmallImage = ((Image) (resources.GetObject("btnGeneral.SmallImage")));
            btnGeneral.Tag = "btnGeneral";
            btnGeneral.Text = "General Settings";
            btnGeneral.ToolTip = " ";
            btnGeneral.ToolTipTitle = "Open user general settings";
            btnGeneral.Value = "GeneralSettings";
            // 
            // ribbonPanel5
            // 
            ribbonPanel5.ButtonMoreEnabled = false;
            ribbonPanel5.ButtonMoreVisible = false;
            ribbonPanel5.Items.Add(ribbonButton71);
            ribbonPanel5.Items.Add(ribbonButton72);
            ribbonPanel5.Text = "i-Link";
            // 
            // ribbonButton71
            // 
            ribbonButton71.Image = ((Image) (resources.GetObject("ribbonButton71.Image")));
            ribbonButton71.SmallImage = ((Image) (resources.GetObject("ribbonButton71.SmallImage")));
            ribbonButton71.Text = "Enter IRL";
            ribbonButton71.Value = "EnterIRL";
            // 
            // ribbonButton72
            // 
            ribbonButton72.Image = ((Image) (resources.GetObject("ribbonButton72.Image")));
            ribbonButton72.MinimumSize = new Size(60, 0);
            ribbonButton72.SmallImage = ((Image) (resources.GetObject("ribbonButton72.SmallImage")));
            ribbonButton72.Text = "Set i-Link Key";
            ribbonButton72.Value = "SetIlinkKey";
            // 
            // ribbonPanel15
            // 
            ribbonPanel15.ButtonMoreEnabled = false;
            ribbonPanel15.ButtonMoreVisible = false;
            ribbonPanel15.Items.Add(btnSystem);
            ribbonPanel15.Items.Add(btnIndex);
            ribbonPanel15.Items.Add(ribbonButton69);
            ribbonPanel15.Text = "System";
            // 
            // btnSystem
            // 
            btnSystem.Image = ((Image) (resources.GetObject("btnSystem.Image")));
            btnSystem.SmallImage = ((Image) (resources.GetObject("btnSystem.SmallImage")));
            btnSystem.Tag = "btnSystem";
            btnSystem.Text = "System Settings";
            btnSystem.ToolTip = " ";
            btnSystem.ToolTipTitle = "Open shared system settings";
            btnSystem.Value = "SystemSettings";
            // 
            // btnIndex
            // 
            btnIndex.Image = ((Image) (resources.GetObject("btnIndex.Image")));
            btnIndex.SmallImage = ((Image) (resources.GetObject("btnIndex.SmallImage")));
            btnIndex.Tag = "btnIndex";
            btnIndex.Text = "Property Settings";
            btnIndex.ToolTip = " ";
            btnIndex.ToolTipTitle = "Open property settings";
            btnIndex.Value = "PropertySettings";
            // 
            // ribbonButton69
            // 
            ribbonButton69.Image = ((Image) (resources.GetObject("ribbonButton69.Image")));
            ribbonButton69.MinimumSize = new Size(50, 0);
            ribbonButton69.SmallImage = ((Image) (resources.GetObject("ribbonButton69.SmallImage")));
            ribbonButton69.Text = "Super Admin";
            ribbonButton69.Value = "SuperAdmin";
            // 
            // ribbonPanel16
            // 
            ribbonPanel16.ButtonMoreEnabled = false;
            ribbonPanel16.ButtonMoreVisible = false;
            ribbonPanel16.Items.Add(btnNewUserGroup);
            ribbonPanel16.Text = "User";
            // 
            // btnNewUserGroup
            // 
            btnNewUserGroup.Image = ((Image) (resources.GetObject("btnNewUserGroup.Image")));
            btnNewUserGroup.SmallImage = ((Image) (resources.GetObject("btnNewUserGroup.SmallImage")));
            btnNewUserGroup.Tag = "btnNewUserGroup";
            btnNewUserGroup.Text = "User Management";
            btnNewUserGroup.ToolTip = " ";
            btnNewUserGroup.ToolTipTitle = "Open user managment";
            btnNewUserGroup.Value = "UserManagement";
            // 
            // ribbonPanelAdminWorkflow
            // 
            ribbonPanelAdminWorkflow.ButtonMoreEnabled = false;
            ribbonPanelAdminWorkflow.ButtonMoreVisible = false;
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowSelect);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowCreate);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowTextBlock);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowTemplates);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowBulkSend);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowMessage);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowProfile);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowDataSource);
            ribbonPanelAdminWorkflow.Items.Add(btnWorkflowConsole);
            ribbonPanelAdminWorkflow.Text = "Workflow";
            // 
            // btnWorkflowSelect
            // 
            btnWorkflowSelect.Image = ((Image) (resources.GetObject("btnWorkflowSelect.Image")));
            btnWorkflowSelect.MinimumSize = new Size(50, 0);
            btnWorkflowSelect.SmallImage = ((Image) (resources.GetObject("btnWorkflowSelect.SmallImage")));
            btnWorkflowSelect.Tag = "btnWorkflowSearch";
            btnWorkflowSelect.Text = "Select ";
            btnWorkflowSelect.Value = "WorkflowSelect";
            btnWorkflowSelect.Visible = false;
            // 
            // btnWorkflowCreate
            // 
            btnWorkflowCreate.Image = ((Image) (resources.GetObject("btnWorkflowCreate.Image")));
            btnWorkflowCreate.MinimumSize = new Size(50, 0);
            btnWorkflowCreate.SmallImage = ((Image) (resources.GetObject("btnWorkflowCreate.SmallImage")));
            btnWorkflowCreate.Text = "Create ";
            btnWorkflowCreate.Value = "WorkflowCreate";
            // 
            // btnWorkflowTextBlock
            // 
            btnWorkflowTextBlock.Image = ((Image) (resources.GetObject("btnWorkflowTextBlock.Image")));
            btnWorkflowTextBlock.MinimumSize = new Size(65, 0);
            btnWorkflowTextBlock.SmallImage = ((Image) (resources.GetObject("btnWorkflowTextBlock.SmallImage")));
            btnWorkflowTextBlock.Text = "Text Block";
            btnWorkflowTextBlock.Value = "WorkflowTextBlock";
            // 
            // btnWorkflowTemplates
            // 
            btnWorkflowTemplates.Image = ((Image) (resources.GetObject("btnWorkflowTemplates.Image")));
            btnWorkflowTemplates.SmallImage = ((Image) (resources.GetObject("btnWorkflowTemplates.SmallImage")));
            btnWorkflowTemplates.Text = "Templates ";
            btnWorkflowTemplates.Value = "WorkflowTemplates";
            // 
            // btnWorkflowBulkSend
            // 
            btnWorkflowBulkSend.Image = ((Image) (resources.GetObject("btnWorkflowBulkSend.Image")));
            btnWorkflowBulkSend.SmallImage = ((Image) (resources.GetObject("btnWorkflowBulkSend.SmallImage")));
            btnWorkflowBulkSend.Style = RibbonButtonStyle.DropDown;
            btnWorkflowBulkSend.Text = "Bulk Send";
            btnWorkflowBulkSend.Value = "BulkEmail";
            // 
            // btnWorkflowMessage
            // 
            btnWorkflowMessage.Image = ((Image) (resources.GetObject("btnWorkflowMessage.Image")));
            btnWorkflowMessage.MinimumSize = new Size(50, 0);
            btnWorkflowMessage.SmallImage = ((Image) (resources.GetObject("btnWorkflowMessage.SmallImage")));
            btnWorkflowMessage.Text = "Message ";
            btnWorkflowMessage.Value = "WorkflowMailMessage";
            // 
            // btnWorkflowProfile
            // 
            btnWorkflowProfile.Image = ((Image) (resources.GetObject("btnWorkflowProfile.Image")));
            btnWorkflowProfile.MinimumSize = new Size(50, 0);
            btnWorkflowProfile.SmallImage = ((Image) (resources.GetObject("btnWorkflowProfile.SmallImage")));
            btnWorkflowProfile.Text = "Profile ";
            btnWorkflowProfile.Value = "WorkflowMailProfile";
            // 
            // btnWorkflowDataSource
            // 
            btnWorkflowDataSource.Image = ((Image) (resources.GetObject("btnWorkflowDataSource.Image")));
            btnWorkflowDataSource.MinimumSize = new Size(75, 0);
            btnWorkflowDataSource.SmallImage = ((Image) (resources.GetObject("btnWorkflowDataSource.SmallImage")));
            btnWorkflowDataSource.Text = "Data Source";
            btnWorkflowDataSource.Value = "WorkflowDataSource";
            // 
            // btnWorkflowConsole
            // 
            btnWorkflowConsole.Image = ((Image) (resources.GetObject("btnWorkflowConsole.Image")));
            btnWorkflowConsole.SmallImage = ((Image) (resources.GetObject("btnWorkflowConsole.SmallImage")));
            btnWorkflowConsole.Text = "Log ";
            btnWorkflowConsole.Value = "Console";
            // 
            // ribbonTabHelp
            // 
            ribbonTabHelp.Panels.Add(ribbonPanel18);
            ribbonTabHelp.Panels.Add(ribbonPanel19);
            ribbonTabHelp.Panels.Add(ribbonPanel20);
            ribbonTabHelp.Panels.Add(ribbonPanel21);
            ribbonTabHelp.Text = "HELP";
            // 
            // ribbonPanel18
            // 
            ribbonPanel18.ButtonMoreEnabled = false;
            ribbonPanel18.ButtonMoreVisible = false;
            ribbonPanel18.Items.Add(btnManualHelp);
            ribbonPanel18.Items.Add(btnAboutHelp);
            ribbonPanel18.Items.Add(ribbonButton73);
            ribbonPanel18.Text = "Info";
            // 
            // btnManualHelp
            // 
            btnManualHelp.Image = ((Image) (resources.GetObject("btnManualHelp.Image")));
            btnManualHelp.SmallImage = ((Image) (resources.GetObject("btnManualHelp.SmallImage")));
            btnManualHelp.Tag = "btnManualHelp";
            btnManualHelp.Text = "Help ";
            btnManualHelp.ToolTip = " ";
            btnManualHelp.ToolTipTitle = "Open help";
            btnManualHelp.Value = "Help";
            btnManualHelp.Visible = false;
            // 
            // ribbonButton73
            // 
            ribbonButton73.Image = ((Image) (resources.GetObject("ribbonButton73.Image")));
            ribbonButton73.SmallImage = ((Image) (resources.GetObject("ribbonButton73.SmallImage")));
            ribbonButton73.Text = "Readme Notes";
            ribbonButton73.Value = "ReadmeNotes";
            // 
            // ribbonPanel19
            // 
            ribbonPanel19.ButtonMoreEnabled = false;
            ribbonPanel19.ButtonMoreVisible = false;
            ribbonPanel19.Items.Add(btnEmailSupportHelp);
            ribbonPanel19.Items.Add(btnEmailSalesHelp);
            ribbonPanel19.Text = "Contact";
            // 
            // btnEmailSupportHelp
            // 
            btnEmailSupportHelp.Image = ((Image) (resources.GetObject("btnEmailSupportHelp.Image")));
            btnEmailSupportHelp.SmallImage = ((Image) (resources.GetObject("btnEmailSupportHelp.SmallImage")));
            btnEmailSupportHelp.Tag = "btnEmailSupportHelp";
            btnEmailSupportHelp.Text = "Email Support";
            btnEmailSupportHelp.ToolTip = " ";
            btnEmailSupportHelp.ToolTipTitle = "Create email to go to MeltaRex support";
            btnEmailSupportHelp.Value = "EmailSupport";
            // 
            // btnEmailSalesHelp
            // 
            btnEmailSalesHelp.Image = ((Image) (resources.GetObject("btnEmailSalesHelp.Image")));
            btnEmailSalesHelp.SmallImage = ((Image) (resources.GetObject("btnEmailSalesHelp.SmallImage")));
            btnEmailSalesHelp.Tag = "btnEmailSalesHelp";
            btnEmailSalesHelp.Text = "Email Sales";
            btnEmailSalesHelp.ToolTip = " ";
            btnEmailSalesHelp.ToolTipTitle = "Create email to go to MeltaRex sales";
            btnEmailSalesHelp.Value = "EmailSales";
            // 
            // ribbonPanel20
            // 
            ribbonPanel20.ButtonMoreEnabled = false;
            ribbonPanel20.ButtonMoreVisible = false;
            ribbonPanel20.Items.Add(btnSupportTicketing);
            ribbonPanel20.Items.Add(btnWebsiteHelp);
            ribbonPanel20.Items.Add(btnDownloadOfficeAddinsHelp);
            ribbonPanel20.Text = "Links";
            // 
            // btnSupportTicketing
            // 
            btnSupportTicketing.Image = ((Image) (resources.GetObject("btnSupportTicketing.Image")));
            btnSupportTicketing.SmallImage = ((Image) (resources.GetObject("btnSupportTicketing.SmallImage")));
            btnSupportTicketing.Tag = "btnSupportTicketing";
            btnSupportTicketing.Text = "Support Ticket";
            btnSupportTicketing.ToolTipTitle = "Go to support ticket site";
            btnSupportTicketing.Value = "SupportTicketing";
            // 
            // btnWebsiteHelp
            // 
            btnWebsiteHelp.Image = ((Image) (resources.GetObject("btnWebsiteHelp.Image")));
            btnWebsiteHelp.SmallImage = ((Image) (resources.GetObject("btnWebsiteHelp.SmallImage")));
            btnWebsiteHelp.Tag = "btnWebsiteHelp";
            btnWebsiteHelp.Text = "MeltaRex Home";
            btnWebsiteHelp.ToolTip = " ";
            btnWebsiteHelp.ToolTipTitle = "Go to MeltaRex website";
            btnWebsiteHelp.Value = "PelsaRioHome";
            // 
            // btnDownloadOfficeAddinsHelp
            // 
            btnDownloadOfficeAddinsHelp.Image = ((Image) (resources.GetObject("btnDownloadOfficeAddinsHelp.Image")));
            btnDownloadOfficeAddinsHelp.MinimumSize = new Size(70, 0);
            btnDownloadOfficeAddinsHelp.SmallImage = ((Image) (resources.GetObject("btnDownloadOfficeAddinsHelp.SmallImage")));
            btnDownloadOfficeAddinsHelp.Tag = "btnDownloadOfficeAddinsHelp";
            btnDownloadOfficeAddinsHelp.Text = "Office Addins";
            btnDownloadOfficeAddinsHelp.ToolTip = " ";
            btnDownloadOfficeAddinsHelp.ToolTipTitle = "Download office addins";
            btnDownloadOfficeAddinsHelp.Value = "OfficeAddins";
            // 
            // ribbonPanel21
            // 
            ribbonPanel21.ButtonMoreEnabled = false;
            ribbonPanel21.ButtonMoreVisible = false;
            ribbonPanel21.Items.Add(btnLicesnse);
            ribbonPanel21.Items.Add(ribbonButton21);
            ribbonPanel21.Text = "Legal";
            // 
            // btnLicesnse
            // 
            btnLicesnse.Image = ((Image) (resources.GetObject("btnLicesnse.Image")));
            btnLicesnse.SmallImage = ((Image) (resources.GetObject("btnLicesnse.SmallImage")));
            btnLicesnse.Tag = "btnLicesnse";
            btnLicesnse.Text = "License ";
            btnLicesnse.ToolTip = " ";
            btnLicesnse.ToolTipTitle = "Open license";
            btnLicesnse.Value = "License";
            // 
            // ribbonButton21
            // 
            ribbonButton21.Image = ((Image) (resources.GetObject("ribbonButton21.Image")));
            ribbonButton21.SmallImage = ((Image) (resources.GetObject("ribbonButton21.SmallImage")));
            ribbonButton21.Text = "Eula ";
            ribbonButton21.ToolTip = " ";
            ribbonButton21.ToolTipTitle = "Open eula";
            ribbonButton21.Value = "Eula";
            // 
            // ribbonTab1
            // 
            ribbonTab1.Panels.Add(ribbonPanel1);
            ribbonTab1.Panels.Add(ribbonPanel9);
            ribbonTab1.Text = "E-FORMS";
            // 
            // ribbonPanel1
            // 
            ribbonPanel1.Items.Add(ribbonButton45);
            ribbonPanel1.Items.Add(ribbonButton80);
            ribbonPanel1.Text = "eForms";
            // 
            // ribbonButton45
            // 
            ribbonButton45.Image = ((Image) (resources.GetObject("ribbonButton45.Image")));
            ribbonButton45.SmallImage = ((Image) (resources.GetObject("ribbonButton45.SmallImage")));
            ribbonButton45.Style = RibbonButtonStyle.DropDown;
            ribbonButton45.Text = "New eForm";
            ribbonButton45.Value = "NewEForm";
            // 
            // ribbonButton80
            // 
            ribbonButton80.Image = ((Image) (resources.GetObject("ribbonButton80.Image")));
            ribbonButton80.SmallImage = ((Image) (resources.GetObject("ribbonButton80.SmallImage")));
            ribbonButton80.Text = "Search for eForms";
            ribbonButton80.Value = "SearchForEForms";
            // 
            // ribbonPanel9
            // 
            ribbonPanel9.Items.Add(ribbonButton81);
            ribbonPanel9.Items.Add(ribbonButton82);
            ribbonPanel9.Text = "Masters";
            // 
            // ribbonButton81
            // 
            ribbonButton81.Image = ((Image) (resources.GetObject("ribbonButton81.Image")));
            ribbonButton81.SmallImage = ((Image) (resources.GetObject("ribbonButton81.SmallImage")));
            ribbonButton81.Text = "Add new eForm Master";
            ribbonButton81.Value = "AddNewEFormMaster";
            // 
            // ribbonButton82
            // 
            ribbonButton82.Image = ((Image) (resources.GetObject("ribbonButton82.Image")));
            ribbonButton82.SmallImage = ((Image) (resources.GetObject("ribbonButton82.SmallImage")));
            ribbonButton82.Text = "Search for eForm Masters";
            ribbonButton82.Value = "SearchForEFormMasters";
            // 
            // pnlTitleBar
            // 
            pnlTitleBar.BackColor = Color.FromArgb(88, 51, 96);
            pnlTitleBar.Controls.Add(button1);
            pnlTitleBar.Controls.Add(Exit);
            pnlTitleBar.Controls.Add(LogOff);
            pnlTitleBar.Controls.Add(lblTitle);
            pnlTitleBar.Controls.Add(minimise);
            pnlTitleBar.Controls.Add(maximise);
            pnlTitleBar.Dock = DockStyle.Top;
            pnlTitleBar.Location = new Point(0, 0);
            pnlTitleBar.Name = "pnlTitleBar";
            pnlTitleBar.Size = new Size(1186, 26);
            pnlTitleBar.TabIndex = 22;
            // 
            // button1
            // 
            button1.AutoSize = true;
            button1.BackColor = Color.Transparent;
            button1.BackgroundImage = ((Image) (resources.GetObject("button1.BackgroundImage")));
            button1.BackgroundImageLayout = ImageLayout.None;
            button1.Cursor = Cursors.Hand;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatAppearance.CheckedBackColor = Color.White;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Trebuchet MS", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.Black;
            button1.Location = new Point(3, 3);
            button1.Margin = new Padding(3, 0, 3, 3);
            button1.Name = "button1";
            button1.Size = new Size(20, 23);
            button1.TabIndex = 23;
            button1.TextImageRelation = TextImageRelation.TextBeforeImage;
            button1.UseVisualStyleBackColor = false;
            // 
            // Exit
            // 
            Exit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Exit.BackColor = Color.Transparent;
            Exit.BackgroundImage = ((Image) (resources.GetObject("Exit.BackgroundImage")));
            Exit.BackgroundImageLayout = ImageLayout.Center;
            Exit.Cursor = Cursors.Hand;
            Exit.FlatAppearance.BorderSize = 0;
            Exit.FlatAppearance.CheckedBackColor = Color.White;
            Exit.FlatStyle = FlatStyle.Flat;
            Exit.Font = new Font("Trebuchet MS", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Exit.ForeColor = Color.Black;
            Exit.Location = new Point(1147, 0);
            Exit.Margin = new Padding(3, 0, 3, 3);
            Exit.Name = "Exit";
            Exit.Size = new Size(38, 28);
            Exit.TabIndex = 21;
            Exit.TextImageRelation = TextImageRelation.TextBeforeImage;
            Exit.UseVisualStyleBackColor = false;
            Exit.Click += Exit_Click;
            // 
            // LogOff
            // 
            LogOff.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LogOff.BackColor = Color.Transparent;
            LogOff.Cursor = Cursors.Hand;
            LogOff.FlatAppearance.BorderSize = 0;
            LogOff.FlatAppearance.CheckedBackColor = Color.White;
            LogOff.FlatStyle = FlatStyle.Flat;
            LogOff.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LogOff.ForeColor = Color.White;
            LogOff.Location = new Point(980, 0);
            LogOff.Margin = new Padding(3, 0, 3, 3);
            LogOff.Name = "LogOff";
            LogOff.Size = new Size(82, 26);
            LogOff.TabIndex = 20;
            LogOff.Text = "LOG OFF";
            LogOff.TextImageRelation = TextImageRelation.TextBeforeImage;
            LogOff.UseVisualStyleBackColor = false;
            LogOff.Click += LogOff_Click;
            // 
            // lblTitle
            // 
            lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblTitle.AutoSize = true;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Arial", 11F);
            lblTitle.Location = new Point(486, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(143, 17);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "MeltaRex Title - User: ";
            // 
            // minimise
            // 
            minimise.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            minimise.BackColor = Color.Transparent;
            minimise.BackgroundImage = ((Image) (resources.GetObject("minimise.BackgroundImage")));
            minimise.BackgroundImageLayout = ImageLayout.Center;
            minimise.Cursor = Cursors.Hand;
            minimise.FlatAppearance.BorderSize = 0;
            minimise.FlatAppearance.CheckedBackColor = Color.White;
            minimise.FlatStyle = FlatStyle.Flat;
            minimise.Font = new Font("Trebuchet MS", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            minimise.ForeColor = Color.Black;
            minimise.Location = new Point(1065, 0);
            minimise.Margin = new Padding(3, 0, 3, 3);
            minimise.Name = "minimise";
            minimise.Size = new Size(38, 28);
            minimise.TabIndex = 21;
            minimise.TextImageRelation = TextImageRelation.TextBeforeImage;
            minimise.UseVisualStyleBackColor = false;
            // 
            // maximise
            // 
            maximise.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            maximise.BackColor = Color.Transparent;
            maximise.BackgroundImage = ((Image) (resources.GetObject("maximise.BackgroundImage")));
            maximise.BackgroundImageLayout = ImageLayout.Center;
            maximise.Cursor = Cursors.Hand;
            maximise.FlatAppearance.BorderSize = 0;
            maximise.FlatAppearance.CheckedBackColor = Color.White;
            maximise.FlatStyle = FlatStyle.Flat;
            maximise.Font = new Font("Trebuchet MS", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maximise.ForeColor = Color.Black;
            maximise.Location = new Point(1106, 0);
            maximise.Margin = new Padding(3, 0, 3, 3);
            maximise.Name = "maximise";
            maximise.Size = new Size(38, 28);
            maximise.TabIndex = 22;
            maximise.TextImageRelation = TextImageRelation.TextBeforeImage;
            maximise.UseVisualStyleBackColor = false;
            // 
            // contextMenuRibbonTab
            // 
            contextMenuRibbonTab.Items.AddRange(new ToolStripItem[] {copyButtonToHomeMenuToolStripMenuItem, copyShortcutToToolbarToolStripMenuItem});
            contextMenuRibbonTab.Name = "contextMenuRibbonTab";
            contextMenuRibbonTab.Size = new Size(224, 48);
            // 
            // copyButtonToHomeMenuToolStripMenuItem
            // 
            copyButtonToHomeMenuToolStripMenuItem.Name = "copyButtonToHomeMenuToolStripMenuItem";
            copyButtonToHomeMenuToolStripMenuItem.Size = new Size(223, 22);
            copyButtonToHomeMenuToolStripMenuItem.Text = "Copy Shortcut To Favourites";
            copyButtonToHomeMenuToolStripMenuItem.Click += copyButtonToHomeMenuToolStripMenuItem_Click;
            // 
            // copyShortcutToToolbarToolStripMenuItem
            // 
            copyShortcutToToolbarToolStripMenuItem.Name = "copyShortcutToToolbarToolStripMenuItem";
            copyShortcutToToolbarToolStripMenuItem.Size = new Size(223, 22);
            copyShortcutToToolbarToolStripMenuItem.Text = "Copy Shortcut To Toolbar";
            copyShortcutToToolbarToolStripMenuItem.Click += copyShortcutToToolbarToolStripMenuItem_Click;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {consoleToolStripMenuItem, enterILinkToolStripMenuItem, setILinkKeyToolStripMenuItem, toolStripSeparator3, versionToolStripMenuItem, toolStripSeparator4, exitToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.ShowImageMargin = false;
            contextMenuStrip1.Size = new Size(143, 126);
            // 
            // consoleToolStripMenuItem
            // 
            consoleToolStripMenuItem.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            consoleToolStripMenuItem.Name = "consoleToolStripMenuItem";
            consoleToolStripMenuItem.Size = new Size(142, 22);
            consoleToolStripMenuItem.Text = "Show IO Console";
            consoleToolStripMenuItem.Click += consoleToolStripMenuItem_Click;
            // 
            // enterILinkToolStripMenuItem
            // 
            enterILinkToolStripMenuItem.Name = "enterILinkToolStripMenuItem";
            enterILinkToolStripMenuItem.Size = new Size(142, 22);
            enterILinkToolStripMenuItem.Text = "Enter i-Link";
            enterILinkToolStripMenuItem.Click += enterILinkToolStripMenuItem_Click;
            // 
            // setILinkKeyToolStripMenuItem
            // 
            setILinkKeyToolStripMenuItem.Name = "setILinkKeyToolStripMenuItem";
            setILinkKeyToolStripMenuItem.Size = new Size(142, 22);
            setILinkKeyToolStripMenuItem.Text = "Set i-Link Key";
            setILinkKeyToolStripMenuItem.Click += setILinkKeyToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(139, 6);
            // 
            // versionToolStripMenuItem
            // 
            versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            versionToolStripMenuItem.Size = new Size(142, 22);
            versionToolStripMenuItem.Text = "Version";
            versionToolStripMenuItem.Click += versionToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(139, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(142, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // notifyIcon1
            // 
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            notifyIcon1.Icon = ((Icon) (resources.GetObject("notifyIcon1.Icon")));
            notifyIcon1.Text = "MeltaRex";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseDoubleClick += notifyIcon1_MouseDoubleClick;
            // 
            // ribbonButton1
            // 
            ribbonButton1.Image = ((Image) (resources.GetObject("ribbonButton1.Image")));
            ribbonButton1.SmallImage = ((Image) (resources.GetObject("ribbonButton1.SmallImage")));
            // 
            // ribbonButton2
            // 
            ribbonButton2.Image = ((Image) (resources.GetObject("ribbonButton2.Image")));
            ribbonButton2.SmallImage = ((Image) (resources.GetObject("ribbonButton2.SmallImage")));
            // 
            // ribbonButton3
            // 
            ribbonButton3.Image = ((Image) (resources.GetObject("ribbonButton3.Image")));
            ribbonButton3.SmallImage = ((Image) (resources.GetObject("ribbonButton3.SmallImage")));
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // ribbonButton25
            // 
            ribbonButton25.Image = ((Image) (resources.GetObject("ribbonButton25.Image")));
            ribbonButton25.SmallImage = ((Image) (resources.GetObject("ribbonButton25.SmallImage")));
            ribbonButton25.Text = "Workflow Settings";
            // 
            // ribbonButton30
            // 
            ribbonButton30.Image = ((Image) (resources.GetObject("ribbonButton30.Image")));
            ribbonButton30.SmallImage = ((Image) (resources.GetObject("ribbonButton30.SmallImage")));
            ribbonButton30.Text = "Workflow Settings";
            // 
            // contextMenuRibbonTabHome
            // 
            contextMenuRibbonTabHome.Items.AddRange(new ToolStripItem[] {moveToolStripMenuItem, moveRightToolStripMenuItem, deleteToolStripMenuItem, copyShortcutToToolbarToolStripMenuItem1});
            contextMenuRibbonTabHome.Name = "contextMenuRibbonTab";
            contextMenuRibbonTabHome.Size = new Size(210, 92);
            contextMenuRibbonTabHome.Text = "Move right";
            // 
            // moveToolStripMenuItem
            // 
            moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            moveToolStripMenuItem.Size = new Size(209, 22);
            moveToolStripMenuItem.Text = "Move &Left";
            moveToolStripMenuItem.Click += moveToolStripMenuItem_Click;
            // 
            // moveRightToolStripMenuItem
            // 
            moveRightToolStripMenuItem.Name = "moveRightToolStripMenuItem";
            moveRightToolStripMenuItem.Size = new Size(209, 22);
            moveRightToolStripMenuItem.Text = "Move &Right";
            moveRightToolStripMenuItem.Click += moveRightToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(209, 22);
            deleteToolStripMenuItem.Text = "&Remove Shortcut";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            // 
            // copyShortcutToToolbarToolStripMenuItem1
            // 
            copyShortcutToToolbarToolStripMenuItem1.Name = "copyShortcutToToolbarToolStripMenuItem1";
            copyShortcutToToolbarToolStripMenuItem1.Size = new Size(209, 22);
            copyShortcutToToolbarToolStripMenuItem1.Text = "Copy Shortcut To Toolbar";
            copyShortcutToToolbarToolStripMenuItem1.Click += copyShortcutToToolbarToolStripMenuItem1_Click;
            // 
            // ribbonButton33
            // 
            ribbonButton33.Image = ((Image) (resources.GetObject("ribbonButton33.Image")));
            ribbonButton33.SmallImage = ((Image) (resources.GetObject("ribbonButton33.SmallImage")));
            ribbonButton33.Text = "Delete ";
            ribbonButton33.Value = "DeleteObject";
            // 
            // ribbonButton58
            // 
            ribbonButton58.Image = ((Image) (resources.GetObject("ribbonButton58.Image")));
            ribbonButton58.SmallImage = ((Image) (resources.GetObject("ribbonButton58.SmallImage")));
            ribbonButton58.Text = "Delete ";
            ribbonButton58.Value = "DeleteObject";
            // 
            // ribbonButton64
            // 
            ribbonButton64.Image = ((Image) (resources.GetObject("ribbonButton64.Image")));
            ribbonButton64.SmallImage = ((Image) (resources.GetObject("ribbonButton64.SmallImage")));
            ribbonButton64.Tag = "btnSavedSearch";
            ribbonButton64.Text = "Saved Searches";
            ribbonButton64.Value = "SavedSearches";
            // 
            // ribbonButton68
            // 
            ribbonButton68.Image = ((Image) (resources.GetObject("ribbonButton68.Image")));
            ribbonButton68.MinimumSize = new Size(50, 0);
            ribbonButton68.SmallImage = ((Image) (resources.GetObject("ribbonButton68.SmallImage")));
            ribbonButton68.Tag = "btnSuperAdmin";
            ribbonButton68.Text = "Super Admin";
            ribbonButton68.ToolTip = " ";
            ribbonButton68.ToolTipTitle = "Open super admin";
            ribbonButton68.Value = "SuperAdmin";
            // 
            // ribbonButton75
            // 
            ribbonButton75.Image = ((Image) (resources.GetObject("ribbonButton75.Image")));
            ribbonButton75.SmallImage = ((Image) (resources.GetObject("ribbonButton75.SmallImage")));
            ribbonButton75.Text = "Text Block";
            // 
            // ribbonButton60
            // 
            ribbonButton60.DropDownResizable = true;
            ribbonButton60.Image = ((Image) (resources.GetObject("ribbonButton60.Image")));
            ribbonButton60.SmallImage = ((Image) (resources.GetObject("ribbonButton60.SmallImage")));
            ribbonButton60.Style = RibbonButtonStyle.DropDown;
            ribbonButton60.Text = "Bulk Email";
            ribbonButton60.ToolTip = "This function sends selected documents as email attachments. The mail message is created as a template in admin system settings. You can send email via your own email server or via a gmail account.";
            ribbonButton60.ToolTipImage = ((Image) (resources.GetObject("ribbonButton60.ToolTipImage")));
            ribbonButton60.ToolTipTitle = "Bulk email document(s) to clients (setup in system settings)";
            ribbonButton60.Value = "BulkEmail";
            // 
            // ribbonUpDown1
            // 
            ribbonUpDown1.Text = " TakeUp ";
            ribbonUpDown1.TextAlignment = RibbonItem.RibbonItemTextAlignment.Right;
            ribbonUpDown1.TextBoxText = "";
            ribbonUpDown1.TextBoxWidth = 20;
            // 
            // ribbonButton10
            // 
            ribbonButton10.Image = ((Image) (resources.GetObject("ribbonButton10.Image")));
            ribbonButton10.SmallImage = ((Image) (resources.GetObject("ribbonButton10.SmallImage")));
            ribbonButton10.Text = "Properties ";
            ribbonButton10.ToolTip = " ";
            ribbonButton10.ToolTipTitle = "Open properties window";
            ribbonButton10.Value = "PropertiesWindow";
            // 
            // ribbonButton29
            // 
            ribbonButton29.Image = ((Image) (resources.GetObject("ribbonButton29.Image")));
            ribbonButton29.SmallImage = ((Image) (resources.GetObject("ribbonButton29.SmallImage")));
            ribbonButton29.Text = "Properties ";
            ribbonButton29.ToolTip = " ";
            ribbonButton29.ToolTipTitle = "Open properties window";
            ribbonButton29.Value = "PropertiesWindow";
            // 
            // ribbonButton38
            // 
            ribbonButton38.Image = ((Image) (resources.GetObject("ribbonButton38.Image")));
            ribbonButton38.SmallImage = ((Image) (resources.GetObject("ribbonButton38.SmallImage")));
            ribbonButton38.Text = "User-Defined Properties ";
            ribbonButton38.ToolTipTitle = "Open user-defined properties window";
            ribbonButton38.Value = "UserDefinedPropertiesWindow";
            // 
            // ribbonButton47
            // 
            ribbonButton47.Image = ((Image) (resources.GetObject("ribbonButton47.Image")));
            ribbonButton47.MinimumSize = new Size(50, 0);
            ribbonButton47.SmallImage = ((Image) (resources.GetObject("ribbonButton47.SmallImage")));
            ribbonButton47.Text = "Settings ";
            ribbonButton47.Value = "TakeUpSettings";
            // 
            // MainView
            // 
            AutoScaleDimensions = new SizeF(6F, 14F);
            BackColor = Color.FromArgb(245, 249, 254);
            ClientSize = new Size(1186, 610);
            ControlBox = false;
            Controls.Add(dockPanel_Main);
            Controls.Add(panel2);
            DoubleBuffered = true;
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            IsMdiContainer = true;
            Name = "MainView";
            Text = "";
            FormClosing += FormMain_FormClosing;
            Load += FrmMain_Load;
            VisibleChanged += FormMain_VisibleChanged;
            Resize += FormMain_Resize;
            panel2.ResumeLayout(false);
            pnlTitleBar.ResumeLayout(false);
            pnlTitleBar.PerformLayout();
            contextMenuRibbonTab.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            contextMenuRibbonTabHome.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
