/*
 * A docked tool window whose toolbar buttons are built at runtime from the button names kept by
 * ButtonLayoutManager. RefreshUiToolbarMenuLayout empties flowLayoutPanel1 and creates one flat
 * 32x32 Button for each name that resolves to a RibbonButton. Drop-down ribbon buttons get a
 * ContextMenu, stored in Tag, that opens beneath them. Other code reaches the latest instance
 * through CurrentInstance and calls the enable, highlight and check-in/out methods. Each of these
 * finds its button by Name through GetButton and does nothing when no such button exists. The
 * context menu's move and remove items change the stored layout and then rebuild the whole panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.MainMenuButton;
using MeltaRex.Desktop.Ui.Properties;
using MeltaRex.Desktop.Ui.Views.Main;
using MeltaRex.Domain;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.Toolbar
{
    public partial class ToolbarView : MeltaRexToolWindow
    {
        /// <summary>
        /// Holds the most recently constructed view; nothing in this class clears it.
        /// </summary>
        internal static ToolbarView CurrentInstance;

        /// <summary>
        /// The theme is applied after InitializeComponent so that it reaches the controls the
        /// designer created; TabText replaces the designer's empty value.
        /// </summary>
        public ToolbarView()
            : base(WeifenLuo.WinFormsUI.Docking.DockState.DockRight, null)
        {
            CurrentInstance = this;
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            TabText = "Toolbar";
        }

        #region imail

        private void btnImail_Click(object sender, EventArgs e)
        {
            MessageManager.Show_Information(MessageStrings.Message_Button_Not_Implemented);
        }
        #endregion

        #region Email
        private void btnEmail_Click(object sender, EventArgs e)
        {


        }

        #endregion
        /// <summary>
        /// The lookup name is the enum member's ToString(). Nothing happens if the toolbar
        /// currently has no button with that name, for example after it was removed from the
        /// layout.
        /// </summary>
        internal  void Set_Focus_On_BtnSave()
        {
            var saveButton = GetButton(UiMenuItemEnum.SaveRecord.ToString());
            if (saveButton == null)
                return;
            
            saveButton.Focus();
        }

        private void DragMouseDown(object sender, MouseEventArgs e)
        {

        }

        private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
        {
           
        }

        private void flowLayoutPanel1_DragOver(object sender, DragEventArgs e)
        {
 
        }

        /// <summary>
        /// The drag data must hold a Button whose parent is a FlowLayoutPanel. When the drop point
        /// is over no child, GetChildIndex with false returns -1, and SetChildIndex with -1 moves
        /// the button to the end of the collection.
        /// </summary>
        private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
        {
            var btn = (Button)e.Data.GetData(typeof(Button));
            var destPanel = (FlowLayoutPanel)sender;
            var srcPanel = (FlowLayoutPanel)btn.Parent;

            // Change control parent operation
            if (srcPanel != destPanel)
            {
                // Adding the button to destPanel takes it out of srcPanel, because a control has
                // only one parent; it is then resized to the destination's width and a height of
                // 50.
                destPanel.Controls.Add(btn);
                btn.Size = new Size(destPanel.Width, 50);
                
                // Insert dropped control at nearest position
                var position = destPanel.PointToClient(new Point(e.X, e.Y));
                var cntl = destPanel.GetChildAtPoint(position);
                var index = destPanel.Controls.GetChildIndex(cntl, false);
                destPanel.Controls.SetChildIndex(btn, index);

                // Both panels are invalidated because both of their child sets changed.
                destPanel.Invalidate();
                srcPanel.Invalidate();
            }
                // Same parent operation
            else
            {
                var position = destPanel.PointToClient(new Point(e.X, e.Y));
                var cntl = destPanel.GetChildAtPoint(position);
                var index = destPanel.Controls.GetChildIndex(cntl, false);
                destPanel.Controls.SetChildIndex(btn, index);

                destPanel.Invalidate();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            pnlIndexToolbarButtons.Enabled = false;
            pnlIndexToolbarButtons.Enabled = true;
        }

        private void btnSave_MouseClick(object sender, MouseEventArgs e)
        {

            
        }



        #region Method

        /// <summary>
        /// Layout is suspended while every document-operation button is disabled, so it is
        /// recalculated once at the end; names missing from the toolbar are skipped inside
        /// DisableButton.
        /// </summary>
        internal void DisableDocumentOperationButtons()
        {
            SuspendLayout();
            foreach (var buttonEnum in ButtonLayoutManager.DocumentOperationButtonList)
            {
                DisableButton(buttonEnum.ToString());
            }
            ResumeLayout();
        }

        internal void EnableDocumentOperationButtons()
        {
            SuspendLayout();
            foreach (var buttonEnum in ButtonLayoutManager.DocumentOperationButtonList)
            {
                EnableButton(buttonEnum.ToString());
            }
            ResumeLayout();
        }

        /// <summary>
        /// Enabled is written only when the button is currently enabled.
        /// </summary>
        internal void DisableButton(string buttonName)
        {
            var btn = GetButton(buttonName);
            if (btn == null)
                return;

            if (btn.Enabled) btn.Enabled = false;
        }



        internal void EnableButton(string buttonName)
        {
            var btn = GetButton(buttonName);
            if (btn == null)
                return;

            if (!btn.Enabled) btn.Enabled = true;
        }

        /// <summary>
        /// The reset restores the transparent, borderless look that RefreshUiToolbarMenuLayout
        /// gives new buttons; a button that is already transparent is left untouched.
        /// </summary>
        internal void UnHighlightButton(string buttonName)
        {
            var btn = GetButton(buttonName);
            if (btn == null)
                return;

            if (btn.BackColor != Color.Transparent)
            {
                btn.BackColor = Color.Transparent;
                btn.FlatAppearance.BorderSize = 0;
            }
        }

        /// <summary>
        /// The theme's selected colour is read anew on each call; a button that already has that
        /// colour keeps its current border settings.
        /// </summary>
        internal void HighlightButton(string buttonName)
        {
            var btn = GetButton(buttonName);
            if (btn == null)
                return;

            if (btn.BackColor != ThemeState.ThemeSettings.GetToolbarButtonSelectedColor())
            {
                btn.BackColor = ThemeState.ThemeSettings.GetToolbarButtonSelectedColor();
                btn.FlatAppearance.BorderSize = 1;
                btn.FlatAppearance.BorderColor = ThemeState.ThemeSettings.GetButtonSelectedBorderColor();
            } 
        }

        /// <summary>
        /// Only direct children of flowLayoutPanel1 are searched. The first Button whose Name
        /// matches exactly (case-sensitive) is returned, otherwise null.
        /// </summary>
        private Button GetButton(string buttonName)
        {
            foreach (Control control in flowLayoutPanel1.Controls)
                if (control is Button)
                    if (control.Name == buttonName)
                        return (Button)control;

            return null;
        }

        #endregion

        #region CheckIn / CheckOut

        /// <summary>
        /// Tag holds the current CheckedInOutStatusEnum. A null Tag, as on a newly rebuilt button,
        /// counts as not locked, so the lock image and selected colours are applied.
        /// </summary>
        internal void ChangeButtonToLocked()
        {
            var btn = GetButton("CheckInOut");
            if (btn == null)
                return;

            if (btn.Tag == null || (CheckedInOutStatusEnum)btn.Tag != CheckedInOutStatusEnum.Locked)
            {
                btn.Tag = CheckedInOutStatusEnum.Locked;
                btn.Enabled = true;
                btn.Image = Properties.Resources.lock_closed;

               btn.BackColor = ThemeState.ThemeSettings.GetToolbarButtonSelectedColor();
               btn.FlatAppearance.BorderSize = 1;
               btn.FlatAppearance.BorderColor = ThemeState.ThemeSettings.GetButtonSelectedBorderColor();

            }

        }

        /// <summary>
        /// This mirrors ChangeButtonToLocked: the button gets the open-lock image and a transparent
        /// background unless Tag already says UnLocked.
        /// </summary>
        internal void ChangeButtonToUnLocked()
        {
            var btn = GetButton("CheckInOut");
            if (btn == null)
                return;

            if (btn.Tag == null || (CheckedInOutStatusEnum)btn.Tag != CheckedInOutStatusEnum.UnLocked)
            {
                btn.Tag = CheckedInOutStatusEnum.UnLocked;
                btn.Enabled = true;
                btn.Image = Properties.Resources.lock_open;
                btn.BackColor = Color.Transparent;
            }

        }

        #endregion

        #region Drag Drop To Sort UI Buttons

        /// <summary>
        /// The panel is first populated when the window loads.
        /// </summary>
        private void FormToolWindowDocumentPropertyButtons_Load_1(object sender, EventArgs e)
        {
            RefreshUiToolbarMenuLayout();
        }

        /// <summary>
        /// SourceControl is the right-clicked toolbar button, because every button is given
        /// contextMenuStrip1. Its name changes the stored order, and the rebuild then shows the new
        /// order.
        /// </summary>
        private void moveLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // determine source button
            var destBtn = (Button)contextMenuStrip1.SourceControl;

            ButtonLayoutManager.MoveToolbarButtonLeft(destBtn.Name);
            RefreshUiToolbarMenuLayout();
        }

        private void moveRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // determine source button
            var destBtn = (Button)contextMenuStrip1.SourceControl;

            ButtonLayoutManager.MoveToolbarButtonRight(destBtn.Name);
            RefreshUiToolbarMenuLayout();
        }

        /// <summary>
        /// Removal changes only the stored list; the rebuild is what drops the button from the
        /// panel.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
                var destBtn = (Button)contextMenuStrip1.SourceControl;

            ButtonLayoutManager.RemoveToolbarButton(destBtn.Name);
            RefreshUiToolbarMenuLayout();

        }

        /// <summary>
        /// Every call discards the existing buttons and creates new ones. Any enabled, highlight or
        /// lock state set on the old buttons is therefore lost; only the ribbon button's Checked
        /// flag is reapplied. Example: for names ["A", "B"] where B resolves to a non-ribbon button
        /// or to null, only A gets a button.
        /// </summary>
        internal void RefreshUiToolbarMenuLayout()
        {
            SuspendLayout();
            flowLayoutPanel1.SuspendLayout();

            flowLayoutPanel1.Controls.Clear();
            var toolbarButtonNameList = ButtonLayoutManager.GetToolbarButtonNameList();
            foreach (var toolbarButtonName in toolbarButtonNameList)
            {
                var mainMenuButton = ButtonClickHandler.GetMainMenuButton(toolbarButtonName);
                if (mainMenuButton == null || !(mainMenuButton is RibbonButton))
                    continue;

                var btn = new Button();
                btn.Name = mainMenuButton.Value;
                btn.Image = mainMenuButton.Image;
                btn.BackColor = Color.Transparent;
                btn.Anchor = AnchorStyles.None;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Size = new Size(32, 32);
                btn.ContextMenuStrip = contextMenuStrip1;
                toolTip1.SetToolTip(btn, mainMenuButton.ToolTipTitle);

                // A checked ribbon button is shown with the selected colour but without the
                // selected border.
                if (((RibbonButton)mainMenuButton).Checked)
                    btn.BackColor = ThemeState.ThemeSettings.GetToolbarButtonSelectedColor();

                // Each menu item gets the same Name as the toolbar button and the source item's
                // Tag, so btn_Click receives a MenuItem that carries the ribbon button's value.
                if (((RibbonButton)mainMenuButton).Style == RibbonButtonStyle.DropDown)
                {
                    var dropDownMenuItems = new ContextMenu();

                    foreach (var menuItem in ((RibbonButton)mainMenuButton).DropDownItems)
                    {
                        var item = new MenuItem();
                        item.Tag = menuItem.Tag;
                        item.Text = menuItem.Text;
                        item.Name = mainMenuButton.Value.ToString();
                        item.Click += btn_Click;
                        dropDownMenuItems.MenuItems.Add(item);
                    }
                    btn.Tag = dropDownMenuItems;
                    btn.Click += btn_ClickShowDropDownMenu;
                }
                else
                {
                    btn.Click += btn_Click;
                }

                flowLayoutPanel1.Controls.Add(btn);
            }

            flowLayoutPanel1.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// The sender may be a toolbar Button or a drop-down MenuItem; either one is passed on
        /// unchanged.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ButtonClickHandler.FormMainButtonClick(sender);
        }

        /// <summary>
        /// The point (0, Height) is in button coordinates, so the menu opens aligned with the
        /// button's left edge, directly below it.
        /// </summary>
        private void btn_ClickShowDropDownMenu(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            var dropDownMenu = (ContextMenu)btn.Tag;
            dropDownMenu.Show(btn, new Point(0, btn.Height));
        }

        #endregion

        private void btnSave_Click_1(object sender, EventArgs e)
        {

        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {

        }

        private void btnNext_Click(object sender, EventArgs e)
        {

        }

        private void btnClear_Click(object sender, EventArgs e)
        {

        }

        private void btnResuse_Click(object sender, EventArgs e)
        {

        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {

        }

        private void btnUpdateFile_Click(object sender, EventArgs e)
        {

        }

        private void btnDeleteFile_Click(object sender, EventArgs e)
        {

        }

        private void btnHistory_Click(object sender, EventArgs e)
        {

        }

        private void btnSaveFileOut_Click(object sender, EventArgs e)
        {

        }

        private void btnSecurity_Click(object sender, EventArgs e)
        {

        }

        private void btnCheckInCheckOut_Click(object sender, EventArgs e)
        {

        }



    }
}
