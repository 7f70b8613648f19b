/*
 * Runs the main window's ribbon buttons, its saved docking layout, and its exit and log-off paths.
 * Button helpers look items up by name through GetRibbonButton and do nothing when the lookup
 * returns null. The CheckInOut button keeps its lock state in its Tag, which ChangeButtonToLocked
 * and ChangeButtonToUnLocked write and GetCheckedInOutButtonStatus reads. The context-menu
 * handlers take the button from GetCheckedButton, ask ButtonLayoutManager to change the layout,
 * then refresh and untag. Exit and log-off both save window bounds, window state and the docking
 * view. FormClosing reads the _isLogOffClicked flag that log-off sets, so a log-off close is not
 * turned into a full exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Registry;
using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;

namespace MeltaRex.Desktop.Ui.Views.Main
{
   public partial class MainView : MeltaRexDockableView
   {
       #region Fields and Properties

       /// <summary>
       /// Gives other classes in the assembly access to the designer field dockPanel_Main; the
       /// setter replaces that field reference.
       /// </summary>
       internal DockPanel Dock_Panel_Main
       {
           get
           {
               return dockPanel_Main;
           }
           set
           {
               dockPanel_Main = value;
           }
       }
        #endregion Fields and Properties

        #region Private methods

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // When the form is hosted by the Visual Studio designer, DesignMode is true and the
            // saved view is not loaded.
            if (!DesignMode)
                LoadDefaultView();
        }

        private void PreventFlicker()
        {
            // Set the style of the form to double buffer to reduce or remove flicker because of the update of Controls or other paint operations.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Setting OptimizedDoubleBuffer has its full effect only when UserPaint and
            // AllPaintingInWmPaint are also set.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // UpdateStyles applies the changed style bits to the control.
            UpdateStyles();
        }

        /// <summary>
        /// Do button enable /visible management regardless the security role access
        /// When user do not have admin previlage, we should disable those buttons before apply any security role access settings.
        /// Otherwise, those buttons may being enabled by the security role access levels.
        /// </summary>
        /// <param name="item"></param>
        private static void DoAdminButtonVisibility(RibbonItem item)
        {
            //Help/Version Info Admin Only
            if (item.Value == UiMenuItemEnum.VERSION_INFO.ToString() && !DesktopContextBase.CurrentSession.IsLoginUserSuperAdmin)
                item.Visible = false;

            //Tools/Lookup Admin Only
            if (item.Value == UiMenuItemEnum.LOOK_UP.ToString()
                && !DesktopContextBase.CurrentSession.Is_Login_User_Admin)
            {
                // Unlike VERSION_INFO, which needs super-admin and hides only the item, each
                // admin-only tool also hides its whole OwnerPanel, so any other item in that panel
                // is hidden with it.
                item.OwnerPanel.Visible = false;
                item.Visible = false;
            }
            //Tools/Clone Admin Only
            if (item.Value == UiMenuItemEnum.CLONE.ToString()
                && !DesktopContextBase.CurrentSession.Is_Login_User_Admin)
            {
                item.OwnerPanel.Visible = false;
                item.Visible = false;
            }
            // Tools/Template Editor
            if (item.Value == UiMenuItemEnum.TEMPLATE_EDITOR.ToString()
                && !DesktopContextBase.CurrentSession.Is_Login_User_Admin)
            {
                item.OwnerPanel.Visible = false;
                item.Visible = false;
            }
        }

        private void copyButtonToHomeMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RibbonButton button = GetCheckedButton();
            // A null result leaves the layout unchanged and ends the handler.
            if (button == null)
                return;

            // The same order is used in each layout handler: change the layout, rebuild the ribbon
            // with RefreshUiMenuLayout, then call UnTagAllButtons.
            ButtonLayoutManager.AddButtonToHomeMenu(button.Value);
            RefreshUiMenuLayout();
            UnTagAllButtons();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RibbonButton button = GetCheckedButton();
            if (button == null)
                return;
            ButtonLayoutManager.RemoveButton(button.Value);
            RefreshUiMenuLayout();
            UnTagAllButtons();
        }

        private void moveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RibbonButton button = GetCheckedButton();
            if (button == null)
                return;
            // Despite its generic name, this handler moves the button left;
            // moveRightToolStripMenuItem_Click moves it right.
            ButtonLayoutManager.MoveButtonLeft(button.Value);
            RefreshUiMenuLayout();
            UnTagAllButtons();
        }

        private void moveRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RibbonButton button = GetCheckedButton();
            if (button == null)
                return;
            ButtonLayoutManager.MoveButtonRight(button.Value);
            RefreshUiMenuLayout();
            UnTagAllButtons();
        }

        private void copyShortcutToToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both copy-shortcut menu items, this one and
            // copyShortcutToToolbarToolStripMenuItem1_Click, share copyShortcutToToolbar.
            copyShortcutToToolbar();
        }

        #endregion Private methods

        #region Internal Methods

        internal RibbonItem GetMainMenuButton(string buttonName)
        {
            return GetRibbonButton(buttonName);
        }

        internal CheckedInOutStatusEnum GetCheckedInOutButtonStatus()
        {
            RibbonItem btnCheckInOut = GetRibbonButton("CheckInOut");
            // Defaults to UnLocked when the button is not found or its Tag is unset. The cast
            // expects the CheckInOutStatusEnum value written by the two ChangeButtonTo methods.
            CheckedInOutStatusEnum result = CheckedInOutStatusEnum.UnLocked;
            if (btnCheckInOut != null && btnCheckInOut.Tag != null)
                result = (CheckedInOutStatusEnum)btnCheckInOut.Tag;

            return result;
        }

        internal void EnableButton(string buttonName)
        {
            RibbonItem button = GetMainMenuButton(buttonName);
            if (button == null)
                return;
            // The property is written only when it differs from the target value, so repeated
            // calls leave the button untouched.
            if (!button.Enabled)
                button.Enabled = true;
        }

        internal void DisableButton(string buttonName)
        {
            RibbonItem button = GetMainMenuButton(buttonName);
            if (button == null)
                return;
            if (button.Enabled)
                button.Enabled = false;
        }

        internal void UnHighlightButton(string buttonName)
        {
            RibbonItem button = GetMainMenuButton(buttonName);
            if (button == null)
                return;
            if (button.Checked)
                button.Checked = false;
        }

        internal void HighlightButton(string buttonName)
        {
            RibbonItem button = GetMainMenuButton(buttonName);
            if (button == null)
                return;
            if (!button.Checked)
                button.Checked = true;
        }

        internal void ChangeButtonToLocked()
        {
            RibbonItem btn = GetMainMenuButton("CheckInOut");
            if (btn == null)
                return;
            // In the Locked state the button reads "Check In", so the same button offers the
            // opposite action. The SmallImage write casts to RibbonButton, which requires the
            // CheckInOut item to be of that type.
            btn.Tag = CheckedInOutStatusEnum.Locked;
            btn.Enabled = true;
            btn.Text = "Check In";
            btn.Image = Properties.Resources.lock_closed;
            ((RibbonButton)btn).SmallImage = Properties.Resources.small_lock_closed;
            // A locked item is shown checked; ChangeButtonToUnLocked reverses every step here,
            // including the highlight.
            HighlightButton("CheckInOut");
        }

        internal void ChangeButtonToUnLocked()
        {
            RibbonItem btn = GetMainMenuButton("CheckInOut");
            if (btn == null)
                return;
            btn.Tag = CheckedInOutStatusEnum.UnLocked;
            btn.Enabled = true;
            btn.Text = "Check Out";
            btn.Image = Properties.Resources.lock_open;
            ((RibbonButton)btn).SmallImage = Properties.Resources.small_lock_open;
            UnHighlightButton("CheckInOut");
        }

        private void copyShortcutToToolbarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyShortcutToToolbar();
        }

        private void copyShortcutToToolbar()
        {
            // Unlike the layout handlers, this one does not rebuild the ribbon; it refreshes the
            // toolbar through ButtonClickHandler.UpdateToolbarIcons after untagging.
            RibbonButton button = GetCheckedButton();
            if (button == null)
                return;
            ButtonLayoutManager.AddToolbarButton(button.Value);
            UnTagAllButtons();
            ButtonClickHandler.UpdateToolbarIcons();
        }

        #endregion Internal Methods

        #region CreateDefaultDockingPanel

        /// <summary>
        /// Create default docking panel for this computer
        /// </summary>
        internal void DefaultLayout()
        {
            // Layout is suspended while the view loads, so the panel lays out once on resume. This
            // call passes true to LoadCurrentView, while LoadDefaultView passes false.
            dockPanel_Main.SuspendLayout(true);
            _utility.LoadCurrentView(dockPanel_Main, true);
            dockPanel_Main.ResumeLayout(true, true);
        }
        /// <summary>
        /// This function will load the saved layout for current user.
        /// </summary>
        private void LoadDefaultView()
        {
            // The loading dialog opens before the view is built. The finally block closes it even
            // when LoadCurrentView throws.
            var uiProgressBar = new UiProgressBar();

            uiProgressBar.ShowLoadingDialog(null, "Building view...");

            try
            {
                _utility.LoadCurrentView(dockPanel_Main, false);
            }
            finally
            {
                uiProgressBar.Close();
            }
        }

        #endregion CreateDefaultDockingPanel

        #region DisableButtonGroup and EnableButtonGruop

        internal void DisableDocumentOperationButtons()
        {
            // SuspendUpdating batches the changes to every button in DocumentOperationButtonList,
            // and ResumeUpdating(true) then refreshes the ribbon.
            ribbon1.SuspendUpdating();
            foreach (UiMenuItemEnum buttonName in ButtonLayoutManager.DocumentOperationButtonList)
                DisableButton(buttonName.ToString());
            ribbon1.ResumeUpdating(true);
        }

        internal void EnableDocumentOperationButtons()
        {
            ribbon1.SuspendUpdating();
            foreach (UiMenuItemEnum buttonName in ButtonLayoutManager.DocumentOperationButtonList)
                EnableButton(buttonName.ToString());
            ribbon1.ResumeUpdating(true);
        }
        #endregion DisableButtonGroup and EnableButtonGruop

        #region GetCurrentFormLocation()

        /// <summary>
        /// This method is used to get current form location for loading dialog to locate.
        /// </summary>
        /// <returns></returns>
        internal Point GetCenterLocationForLoadingDialog()
        {
            // Returns the form's center. For example, Left 100, Width 800, Top 50 and Height 600
            // give (500, 350); the integer division drops half pixels.
            return new System.Drawing.Point(Left + Width / 2, Top + Height / 2);
        }

        #endregion GetCurrentFormLocation()

        #region UpdateTitle

        internal void UpdateTitle()
        {
            lblTitle.Text = DesktopContextBase.CurrentSession.Form_Main_Title;
        }

        #endregion UpdateTitle

        #region Exit

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitMeltarex();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            ExitMeltarex();
        }

        internal void ExitMeltarex()
        {
            // Window state and bounds are written before ExitApplication saves the docking view
            // and ends the application.
            SaveWindowState();
            SaveWindowBounds();
            _isExitClicked = true;
            ExitApplication();
        }

        /// <summary>
        /// Also called from FormClosing when the user closes the window, and that path skips saving
        /// window bounds and state.
        /// </summary>
        private void ExitApplication()
        {
            //Save current view to disk
            DockPanelUtility.SaveCurrentViewToDisk();            
            DesktopContext.Context.ExitApplication();
        }

        private void LogOff_Click(object sender, EventArgs e)
        {
            LogOffMeltaRex();
        }

        internal void LogOffMeltaRex()
        {
            SaveWindowBounds();
            SaveWindowState();
            // The flag must be set before Close, so FormClosing lets the close go through instead
            // of cancelling it and exiting the application. After the form closes, the session is
            // logged off and the login form is opened.
            _isLogOffClicked = true;
            DockPanelUtility.SaveCurrentViewToDisk();
            Close();
            DesktopContext.LogOff();
            ((DesktopContext)DesktopContext.Context).OpenLogin(true, true);
        }

        internal void ShowHiddenForm()
        {
            Show();
            // A minimized window comes back maximized, not in its earlier normal size.
            if (this.WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Maximized;

            // If the form lies outside every visible screen, it is moved to the origin and
            // maximized, so it can be seen again.
            if (CommonFunction.IsFormBoundsOutOfView(this))
            {
                this.Location = new Point(0, 0);
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void SaveWindowBounds()
        {
            // Stores the current Bounds through RegistryConnector; SetWindowBounds reads them
            // back.
            RegistryConnector.PelsaRioMainAppWindowBounds = Bounds;
        }

        private void SaveWindowState()
        {
            // Stores the m_WindowState value as its enum name; SetWindowState_Maximized parses
            // that name back.
            RegistryConnector.PelsaRioMainAppWindowState = m_WindowState.ToString();
        }

        public void SetWindowBounds()
        {
            // Saved bounds are applied only when a value exists and BoundsHelper reports it on
            // screen; otherwise the form keeps its current bounds.
            if (RegistryConnector.
                PelsaRioMainAppWindowBounds != null)
            {
                if (ZendaRex.Helper.Desktop.BoundsHelper.
                    IsBoundsOnScreen(RegistryConnector.
                    PelsaRioMainAppWindowBounds.GetValueOrDefault()))
                    Bounds = RegistryConnector.
                        PelsaRioMainAppWindowBounds.GetValueOrDefault();
            }
        }

        public void SetWindowState_Maximized()
        {
            // Enum.Parse throws if the stored string is null or is not a FormWindowState name.
            // Only Maximized is restored; Normal or Minimized leave the window as it is.
            FormWindowState windowState = (FormWindowState)Enum.Parse(typeof(FormWindowState),
                RegistryConnector.PelsaRioMainAppWindowState);
            if (windowState == FormWindowState.Maximized)
                ChangeWindowState(windowState);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Keep this application open when background jobs are still running.
            if (BackgroundWorkerManager.CheckOtherTasksAreStillRunning())
            {
                e.Cancel = true;
                return;
            }

            //If user log off, there is no need to do anything if user click on [x].
            if (_isLogOffClicked)
            {
                // A log-off close proceeds with no further action, because LogOffMeltaRex has
                // already saved the window and the view.
                return;
            }

            // When the user closes the window, that close is cancelled and ExitApplication ends
            // the application. Other close reasons pass through without being cancelled.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ExitApplication();              
            }
        }
        #endregion Exit

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container before the base class cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
