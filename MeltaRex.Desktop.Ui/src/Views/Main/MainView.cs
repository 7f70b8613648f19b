/*
 * Main application window: a dockable view that hosts the ribbon and dock panel, draws its own
 * title bar, and keeps its own record of the window state. The constructor applies theme colours
 * and fonts, then wires the title bar and title label to one set of mouse handlers for dragging
 * and double-click toggling. All maximize, minimize and restore requests go through
 * ChangeWindowState, which saves the normal bounds in m_FormSizeAndLocation and emulates
 * maximizing by sizing a borderless form to the screen's working area. RefreshUiMenuLayout
 * rebuilds the Home and workflow ribbon panels from ButtonLayoutManager inside a suspended ribbon
 * update, then asks an open toolbar view to refresh as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;

namespace MeltaRex.Desktop.Ui.Views.Main
{
    public partial class MainView : MeltaRexDockableView
    {
        private bool _isExitClicked = false;
        private bool _isLogOffClicked = false;
        private DockPanelUtility _utility;
        /// <summary>
        /// Screen coordinates of the pointer at the last drag event; MouseMove moves the form by
        /// the difference from these and then overwrites them.
        /// </summary>
        private int m_oldX;
        private int m_oldY;

        /// <summary>
        /// Assigned in every constructor call, so it refers to the most recently constructed
        /// MainView.
        /// </summary>
        public static MainView CurrentInstance;

        /// <summary>
        /// True from a title-bar or title-label MouseDown until the next MouseUp; MouseMove only
        /// drags while it is set.
        /// </summary>
        private bool m_MousePressed = false;
        /// <summary>
        /// The window state as this class sees it. The Maximized branch of ChangeWindowState never
        /// sets Form.WindowState, so an emulated maximized window still reports Normal there, and
        /// only this field records Maximized.
        /// </summary>
        private FormWindowState m_WindowState = FormWindowState.Normal;
        /// <summary>
        /// Bounds to go back to on restore; set in the constructor and refreshed each time the form
        /// goes from Normal to Maximized.
        /// </summary>
        private Rectangle m_FormSizeAndLocation = Rectangle.Empty;
        private bool _mouseIsDown;
        private Point _firstPoint;

        private DockPanel dockPanel_Main;
        private Panel panel2;
        internal ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem consoleToolStripMenuItem;
        private ToolStripMenuItem enterILinkToolStripMenuItem;
        private ToolStripMenuItem setILinkKeyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem exitToolStripMenuItem;
        internal NotifyIcon notifyIcon1;
        private Ribbon ribbon1;
        private RibbonTab ribbonTabHome;
        private RibbonPanel ribbonPnlHome;
        private RibbonTab ribbonTabAdd;
        private RibbonTab ribbonTabSearch;
        private RibbonTab ribbonTabWorkflow;
        private RibbonButton ribbonButton1;
        private RibbonTab ribbonTabView;
        private Button Exit;
        private Button LogOff;
        private RibbonButton ribbonButton2;
        private RibbonButton ribbonButton3;
        private RibbonButton ribbonButton4;
        private RibbonButton ribbonButton5;
        private OpenFileDialog openFileDialog1;
        private RibbonTab ribbonTabAdmin;
        private RibbonTab ribbonTabHelp;
        private RibbonPanel ribbonPanel2;
        private RibbonButton btnAddDocument;
        private RibbonButton btnAddDocumentsInFolder;
        private RibbonButton btnAddDocumentsInFolderAndSubFolders;
        private RibbonPanel ribbonPanel3;
        private RibbonButton btAddDocumentsUseLastLocation;
        private RibbonButton btnSaveToPublicDocuments;
        private RibbonButton btnSaveToMyDocuments;
        private RibbonButton btnSaveToCustomLocation;
        private RibbonPanel ribbonPanel7;
        private RibbonButton btnNewSearch;
        private RibbonPanel ribbonPanel8;
        private RibbonButton btnSavedSearch;
        private RibbonButton btnWorkflowSelect;
        private RibbonPanel ribbonPanel10;
        private RibbonButton btnRefresh;
        private RibbonPanel ribbonPanel11;
        private RibbonButton btnLayout;
        private RibbonPanel ribbonPanel12;
        private RibbonButton btnFolder;
        private RibbonButton btnPreview;
        private RibbonButton ribbonButton25;
        private RibbonButton ribbonButton30;
        private RibbonPanel ribbonPanel14;
        private RibbonButton btnGeneral;
        private RibbonPanel ribbonPanel15;
        private RibbonButton btnSystem;
        private RibbonButton btnIndex;
        private RibbonPanel ribbonPanel16;
        private RibbonButton btnNewUserGroup;
        private RibbonPanel ribbonPanel18;
        private RibbonButton btnManualHelp;
        private RibbonButton btnAboutHelp;
        private RibbonPanel ribbonPanel19;
        private RibbonButton btnEmailSupportHelp;
        private RibbonButton btnEmailSalesHelp;
        private RibbonPanel ribbonPanel20;
        private RibbonButton btnWebsiteHelp;
        private RibbonButton btnDownloadOfficeAddinsHelp;
        private RibbonPanel ribbonPanel21;
        private RibbonButton btnLicesnse;
        private RibbonPanel ribbonPanel22;
        private RibbonButton ribbonButton7;
        private RibbonButton ribbonButton8;
        private RibbonPanel ribbonPanel24;
        private RibbonButton ribbonButton11;
        private RibbonTab ribbonTabDocument;
        private RibbonPanel ribbonPanel28;
        private RibbonButton ribbonButton18;
        private RibbonButton ribbonButton19;
        private RibbonPanel ribbonPanel29;
        private RibbonButton ribbonButton12;
        private RibbonButton ribbonButton24;
        private RibbonPanel ribbonPanel30;
        private RibbonButton ribbonButton17;
        private RibbonPanel ribbonPanel26;
        private RibbonButton ribbonButton13;
        private RibbonButton ribbonButton14;
        private RibbonButton ribbonButton31;
        private RibbonPanel ribbonPanel32;
        private RibbonButton ribbonButton26;
        private RibbonButton ribbonButton27;
        private RibbonButton ribbonButton28;
        private RibbonButton ribbonButton34;
        private RibbonButton ribbonButton36;
        private RibbonPanel ribbonPanel4;
        private RibbonButton ribbonButton41;
        private RibbonButton ribbonButton42;
        private RibbonButton ribbonButton43;
        private RibbonButton ribbonButton23;
        private RibbonButton ribbonButton49;
        private RibbonPanel ribbonPanel31;
        private RibbonButton ribbonButton20;
        private RibbonButton ribbonButton32;
        private RibbonButton ribbonButton51;
        private RibbonButton ribbonButton15;
        private RibbonButton ribbonButton22;
        private RibbonButton ribbonButton21;
        private ContextMenuStrip contextMenuRibbonTab;
        private ToolStripMenuItem copyButtonToHomeMenuToolStripMenuItem;
        private ContextMenuStrip contextMenuRibbonTabHome;
        private ToolStripMenuItem moveToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private RibbonButton ribbonButton50;
        private ToolStripMenuItem moveRightToolStripMenuItem;
        private ToolStripMenuItem copyShortcutToToolbarToolStripMenuItem;
        private ToolStripMenuItem copyShortcutToToolbarToolStripMenuItem1;
        private RibbonButton ribbonButton16;
        private RibbonButton ribbonButton37;
        private RibbonButton ribbonButton52;
        private RibbonButton ribbonButton53;
        private RibbonButton ribbonButton6;
        private RibbonButton ribbonButton54;
        private RibbonButton ribbonButton55;
        private RibbonButton ribbonButton56;
        private RibbonButton ribbonButton57;
        private RibbonButton ribbonButton59;
        private RibbonButton ribbonButton44;
        private RibbonButton ribbonButton33;
        private RibbonButton ribbonButton58;
        private RibbonButton ribbonButton61;
        private RibbonButton ribbonButton62;
        private RibbonButton ribbonButton63;
        private RibbonButton ribbonButton66;
        private RibbonButton ribbonButton64;
        private RibbonButton ribbonButton65;
        private RibbonButton ribbonButton67;
        private RibbonButton ribbonButton69;
        private RibbonButton btnSuperAdmin;
        private RibbonButton ribbonButton68;
        private RibbonButton ribbonButton70;
        private RibbonPanel ribbonPanel5;
        private RibbonButton ribbonButton71;
        private RibbonButton ribbonButton72;
        private RibbonButton ribbonButton73;
        private RibbonButton btnWorkflowConsole;
        private RibbonButton btnWorkflowCreate;
        private RibbonButton btnWorkflowTextBlock;
        private RibbonButton btnWorkflowMessage;
        private RibbonButton btnWorkflowProfile;
        private RibbonButton btnWorkflowDataSource;
        private RibbonButton ribbonButton75;
        private RibbonButton ribbonButton60;
        private RibbonButton btnWorkflowBulkSend;
        private RibbonButton btnSupportTicketing;
        private RibbonPanel ribbonPanelWorkflowButtons;
        private RibbonUpDown ribbonUpDown1;
        private RibbonButton btnWorkflowTemplates;
        private RibbonButton ribbonButton10;
        private RibbonButton ribbonButton35;
        private RibbonButton ribbonButton29;
        private RibbonPanel ribbonPanelAdminWorkflow;
        private RibbonTab ribbonTabHistory;
        private RibbonTab ribbonTabPdf;
        private RibbonButton ribbonButton9;
        private RibbonButton ribbonButton39;
        private RibbonButton ribbonButton38;
        private RibbonTab ribbonTakeUp;
        private RibbonPanel ribbonPanel6;
        private RibbonButton ribbonButton40;
        private RibbonButton ribbonButtonTakeUpStart;
        private RibbonButton ribbonButtonTakeUpStop;
        private RibbonUpDown ribbonUpDownSharedTakeUpAmount;
        private RibbonPanel ribbonPanelTakeUpAuto;
        private RibbonPanel ribbonPanelTakeupConfig;
        private RibbonButton ribbonButton47;
        private RibbonButton ribbonButton46;
        private RibbonButton ribbonButton48;
        private RibbonButton ribbonButton74;
        private RibbonButton ribbonButton76;
        private RibbonButton ribbonButton77;
        private RibbonButton ribbonButtonNotificationsRecieved;
        private RibbonButton ribbonButtonNotificationsSent;
        private RibbonTab ribbonTab1;
        private RibbonPanel ribbonPanel1;
        private RibbonButton ribbonButton45;
        private RibbonButton ribbonButton80;
        private RibbonPanel ribbonPanel9;
        private RibbonButton ribbonButton81;
        private RibbonButton ribbonButton82;
        private RibbonButton ribbonButtonWindowsExplorer;
        private Panel pnlTitleBar;
        private Label lblTitle;
        private Button maximise;
        private Button minimise;
        private Button button1;
        private RibbonButton ribbonButton78;
        private RibbonButton ribbonButton79;
        private IContainer components = null;

        public MainView()
        {
            // Set before InitializeComponent so that the controls it creates are added to a form
            // that already repaints fully on resize and draws double-buffered.
            ResizeRedraw = true;
            DoubleBuffered = true;
            PreventFlicker();
            InitializeComponent();
            // Set after InitializeComponent, so the controls on the instance exist by the time
            // CurrentInstance points at it.
            CurrentInstance = this;

            ribbon1.Refresh();

            _utility = new DockPanelUtility();
            var currentUserProfile = DesktopContextBase.CurrentSession.User_Profile;
            // The stored theme type is replaced with "Default" whatever it held before; without a
            // user profile the step is skipped.
            if (currentUserProfile != null)
                currentUserProfile.UserProfileSettings.Theme_Type = "Default";


            // Set up Theme.
            Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.TextFont = ThemeState.ThemeSettings.GetHeadingFont();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient).StartColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient).EndColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.InactiveTabGradient).StartColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.InactiveTabGradient).EndColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();

            // Both ends of each gradient get the same colour, so the tab strips, tabs and captions
            // are drawn as flat fills: active border colour for active items, non-active for the
            // rest.
            Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.DockStripGradient.StartColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.DocumentGradient.DockStripGradient.EndColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();

            (((DockPanelGradient)((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).ActiveTabGradient)).StartColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (((DockPanelGradient)((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).ActiveTabGradient)).EndColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (((DockPanelGradient)((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).InactiveTabGradient)).StartColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            (((DockPanelGradient)((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).InactiveTabGradient)).EndColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            ((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).DockStripGradient.StartColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            ((DockPaneStripGradient)Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient).DockStripGradient.EndColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();

            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient).StartColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient).EndColor = ThemeState.ThemeSettings.GetActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient).StartColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();
            (Dock_Panel_Main.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient).EndColor = ThemeState.ThemeSettings.GetNonActiveBorderColor();

            // The ribbon fonts are fixed here and are not taken from ThemeSettings, unlike the
            // dock panel heading font.
            ribbon1.RibbonTabFont = new Font("Segoe UI", 9.0f);
            ribbon1.Font = new Font("Segoe UI", 8.0f);

            // The border is switched off while the title bar is styled and is set back to Sizable
            // further down, so the form leaves the constructor sizable; only the Maximized branch
            // of ChangeWindowState removes the border again.
            FormBorderStyle = FormBorderStyle.None;
            // The title bar colour is a fixed RGB value and does not follow the theme.
            this.pnlTitleBar.BackColor = Color.FromArgb(88, 51, 96);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Font = new Font("Segoe UI", 10.0f);
            // Keeps the title label centred whenever the title bar changes width.
            this.pnlTitleBar.SizeChanged +=PnlTitleBar_SizeChanged;

            lblTitle.Text = DesktopContextBase.CurrentSession.Form_Main_Title;
            pnlTitleBar.MouseDown += PnlTitleBar_MouseDown;
            pnlTitleBar.MouseMove += PnlTitleBar_MouseMove;
            pnlTitleBar.MouseUp += PnlTitleBar_MouseUp;
            pnlTitleBar.MouseDoubleClick += PnlTitleBar_MouseDoubleClick;

            // The label covers part of the panel and receives the mouse events over its own area,
            // so it gets the same handlers; dragging or double-clicking on the title text then
            // behaves as it does on the bare panel.
            this.lblTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PnlTitleBar_MouseDoubleClick);
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlTitleBar_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlTitleBar_MouseMove);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlTitleBar_MouseUp);

            FormBorderStyle = FormBorderStyle.Sizable;
            minimise.Click += Minimise_Click;
            maximise.Click += Maximise_Click;
            // Set the size and location here so that they are initialized
            // to the size that the form displays without being maximized
            // For some reason, the Size and Location values are not correct when
            // you display the window maximized
            m_FormSizeAndLocation.Location = Location;
            // This saved size is what a later restore returns to if the first state change is a
            // maximize.
            m_FormSizeAndLocation.Size = Size;
        }

        /// <summary>
        /// The toggle is decided by m_WindowState, because an emulated maximize leaves
        /// Form.WindowState at Normal. From Minimized the click maximizes instead of restoring.
        /// </summary>
        private void Maximise_Click(object sender, EventArgs e)
        {
            if (m_WindowState == FormWindowState.Maximized)
            {
                ChangeWindowState(FormWindowState.Normal);
            }
            else
            {
                ChangeWindowState(FormWindowState.Maximized);
            }

        }

        /// <summary>
        /// Sets m_WindowState to Minimized. A later maximise click then goes to Maximized without
        /// overwriting the saved bounds, because they are only taken when the state is Normal.
        /// </summary>
        private void Minimise_Click(object sender, EventArgs e)
        {
            ChangeWindowState(FormWindowState.Minimized);
        }
        private void ChangeWindowState(FormWindowState p_NewState)
        {

            // Border, size and location change together, so layout is suspended until all are set
            // and is then run once at the end.
            SuspendLayout();


            switch (p_NewState)
            {
                case FormWindowState.Maximized:

                    // Bounds are only captured when coming from Normal. A minimized or already
                    // maximized window does not have the size and position the user should get
                    // back on restore.
                    if (m_WindowState == FormWindowState.Normal)
                    {
                        m_FormSizeAndLocation.Location = Location;
                        m_FormSizeAndLocation.Size = Size;
                    }

                    // Hide the border and resize the form to fit the maximized window
                    FormBorderStyle = FormBorderStyle.None;
                    // Screen.FromControl picks the monitor holding most of the form, and
                    // WorkingArea leaves out the taskbar. A form that mostly sits on a second
                    // monitor therefore fills that monitor minus its taskbar.
                    Size = Screen.FromControl(this).WorkingArea.Size;
                    Location = Screen.FromControl(this).WorkingArea.Location;

                    break;

                case FormWindowState.Minimized:
                    // Only minimizing uses the real WindowState, so Windows handles the taskbar
                    // button and the later restore.
                    WindowState = FormWindowState.Minimized;

                    break;
                case FormWindowState.Normal:

                    // The border and the real WindowState are restored first, so the saved
                    // Location and Size are applied to a normal window and not to a minimized one.
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                    Location = m_FormSizeAndLocation.Location;
                    Size = m_FormSizeAndLocation.Size;

                    break;
            }

            // Save the new state
            m_WindowState = p_NewState;

            // ResumeLayout applies the batched changes; PerformLayout then forces a layout pass
            // even if none was pending.
            ResumeLayout();
            PerformLayout();
        }
        /// <summary>
        /// Move the form around when the mouse is down
        /// </summary>
        private void PnlTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging is ignored while emulated-maximized, so the window stays pinned to the
            // working area until restored.
            if (m_MousePressed && m_WindowState != FormWindowState.Maximized)
            {

                // e.Location is relative to the control that raised the event, yet it is converted
                // with the form's PointToScreen, so the result carries a fixed offset. Only
                // differences between successive points are used, and the control that got
                // MouseDown keeps the mouse capture for the whole drag, so the offset cancels out.
                // Example: the pointer goes from (500,20) to (510,25) and the form moves by
                // (10,5).
                Point p = PointToScreen(e.Location);

                // We need to use the Location property to correctly locate the form
                Location = new Point(Location.X + (p.X - m_oldX), Location.Y + (p.Y - m_oldY));

                // Update the "original" values to the current position; 
                // so that the next run of this method will calculate the correct delta.
                m_oldX = p.X;
                m_oldY = p.Y;
            }
        }

        private void PnlTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag for both the panel and the label.
            m_MousePressed = false;
        }

        private void PnlTitleBar_MouseDown(object sender, MouseEventArgs e)
        {

            // Stores the starting point in the same converted coordinates that MouseMove uses, so
            // the first move gives the right delta. Any mouse button starts a drag, because the
            // button is not checked.
            Point p = PointToScreen(e.Location);



            m_oldX = p.X;
            m_oldY = p.Y;
            m_MousePressed = true;
        }
        private void PnlTitleBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the title bar or label has the same effect as the maximise button.
            // Maximise_Click does not use its sender or arguments.
            Maximise_Click(maximise, new EventArgs());
        }
        private void PnlTitleBar_SizeChanged(object sender, EventArgs e)
        {

            // Centres the label horizontally. Example: panel width 800 and label width 120 give
            // Left = 400 - 60 = 340. This only runs when the panel resizes, not when the label
            // changes width.
            lblTitle.Left = (pnlTitleBar.Width / 2) - (lblTitle.Width / 2);
        }

        private void consoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets Form.WindowState directly instead of calling ChangeWindowState, so
            // m_WindowState and the saved bounds keep their earlier values.
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Maximized;
        }

        private void enterILinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.Open_FormEnterILink();
        }

        private void setILinkKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.Open_FormAssignILinkKey();
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version item shows the main form title, taken from the current session, as its
            // information text.
            MessageManager.Show_Information(DesktopContextBase.CurrentSession.Form_Main_Title);
        }

        private void FormMain_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void FormMain_Resize(object sender, EventArgs e)
        {

        }


        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the tray icon brings the window back through ShowHiddenForm.
            ShowHiddenForm();
        }

        /// <summary>
        /// Rebuilds the customizable ribbon content; it can be called repeatedly because both
        /// rebuilt panels are cleared first. The toolbar refresh at the end runs only when a
        /// toolbar view is open.
        /// </summary>
        internal void RefreshUiMenuLayout()
        {
            UpdateTitle();
            // Ribbon updating is suspended while items are removed and added, and
            // ResumeUpdating(true) at the end redraws the ribbon once.
            ribbon1.SuspendUpdating();
            // The Home panel is cleared here, while the workflow panel is cleared inside
            // SetupWorkflowMenuButtons. SetupHomeMenu only appends, so without this clear each
            // refresh would add the Home buttons again.
            ribbonPnlHome.Items.Clear();
            SetupWorkflowMenuButtons();
            SetupHomeMenu();

            SetupHighlightedButtons();
            // Runs after both panels are filled, so the items added in this refresh are already in
            // place when it runs.
            AddMouseUpEventToButtons();

            ribbon1.ResumeUpdating(true);
            // GetOpenFormByName returns null when no toolbar view is open, and the method then
            // stops. If a form with that name is open but is not a ToolbarView, the explicit cast
            // throws InvalidCastException.
            Toolbar.ToolbarView toolBar = (Toolbar.ToolbarView)FormManager.GetOpenFormByName(DesktopViewsEnum.ToolbarView.ToString());
            if (toolBar == null) return;
            toolBar.RefreshUiToolbarMenuLayout();
        }

        /// <summary>
        /// Replaces the workflow panel contents with one ribbon item per WorkflowMenuButton, in the
        /// order ButtonLayoutManager returns them; an empty list leaves the panel empty.
        /// </summary>
        private void SetupWorkflowMenuButtons()
        {
            ribbonPanelWorkflowButtons.Items.Clear();
            foreach (WorkflowMenuButton menuButton in ButtonLayoutManager.GetWorkflowMenuButtons())
            {
                RibbonItem item = ButtonLayoutManager.CreateWorkflowButton(menuButton);
                ribbonPanelWorkflowButtons.Items.Add(item);
            }

        }

        /// <summary>
        /// Appends the Home items after what is already in ribbonPnlHome, so the caller must clear
        /// the panel first, as RefreshUiMenuLayout does.
        /// </summary>
        private void SetupHomeMenu()
        {
            List<RibbonItem> homeRibbonItems = GetHomeRibbonItems();
            foreach (RibbonItem item in homeRibbonItems)
                ribbonPnlHome.Items.Add(item);
        }

        /// <summary>
        /// Maps each name in the configured Home button list to its ribbon button and keeps the
        /// list order. Names for which GetRibbonButton returns null are dropped, so the result can
        /// be shorter than the configured list, or empty.
        /// </summary>
        internal List<RibbonItem> GetHomeRibbonItems()
        {
            // The ZendaRexList instance is assigned to a List<RibbonItem> variable, so it is used
            // only through that type.
            List<RibbonItem> homeRibbonItems = new ZendaRexList<RibbonItem>();
            foreach (string listItem in ButtonLayoutManager.GetHomeMenuButtonList())
            {
                RibbonItem ribbonItem = GetRibbonButton(listItem);
                // A name with no matching button is skipped, not treated as an error, so a list
                // entry without a button does not stop the Home menu from being built.
                if (ribbonItem == null) continue;
                homeRibbonItems.Add(ribbonItem);
            }
            return homeRibbonItems;
        }
    }
}
