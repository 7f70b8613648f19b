/*
 * Acts as a passive view for the index tool: toolbar and menu events are forwarded to the
 * IndexToolAbstractPresenter, which drives the control back through the public setters, toggles
 * and panel methods. Indexing controls built elsewhere are placed in panel1 through ClearControls,
 * AddControls and SetTabOrder. Saved common indexes appear as extra entries under
 * btnSaveCommonIndexes after its first two items. Their edit actions take the entry's position
 * from the owning strip's Tag, change CommonIndexesSettings, then ask the presenter to reload the
 * list so the drop-down matches the stored settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using ButtonState = System.Windows.Forms.ButtonState;
using Control = System.Windows.Forms.Control;
using DataFormats = System.Windows.Forms.DataFormats;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using MouseEventHandler = System.Windows.Forms.MouseEventHandler;
using Panel = System.Windows.Forms.Panel;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;



namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    public partial class UcIndexTool : MeltaRexUserControl
    {
        public UcIndexTool(MeltaRexAbstractPresenter presenter) : base(presenter)
        {
            InitializeComponent();

            this.AutoScroll = true;
        }

        /// <summary>
        /// Casts the base class's _presenter on every call, so it throws InvalidCastException if
        /// that object is not an IndexToolAbstractPresenter.
        /// </summary>
        public IndexToolAbstractPresenter GetPresenter()
        {
            return (IndexToolAbstractPresenter)_presenter;

        }
        
        /// <summary>
        /// Turns on ClickThrough, which the designer leaves false; it only takes effect when called
        /// after construction.
        /// </summary>
        public void InitalizeControl()
        {
            toolStripEx1.ClickThrough = true;
        }


        private void searchTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetPresenter().SearchTypeClicked();
        }

        private void btnIsOnlyIndexesUsedByDocuments_Click(object sender, EventArgs e)
        {
            GetPresenter().IsOnlyIndexesUsedByDocumentsClicked();
        }

        private void MenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            // Passes the sender along so the presenter can tell which runtime-added saved-index
            // item was released and with which mouse button.
            GetPresenter().MenuItemMouseUp(sender, e.Button);
        }
        
        private void SaveCommonIndexes_Click(object sender, EventArgs e)
		{
			GetPresenter().SaveCommonIndexes();
		}

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removing a setting shifts the later entries, so the list is reloaded right after to
            // make the drop-down match the new settings.
            var index = GetIndexOfMenuItem(sender);
            Ui.Controls.CommonIndexes.CommonIndexesSettings.RemoveFromSettingsByIndex(index);
            GetPresenter().LoadCommonIndexes();
        }

        /// <summary>
        /// Reads the position from the Tag of the strip that owns the clicked item, which must be
        /// set before the menu is used; Convert.ToInt32 turns a Tag of "2" or 2 into 2 and a null
        /// Tag into 0.
        /// </summary>
        private int GetIndexOfMenuItem(object sender)
        {
            var owner = ((ToolStripMenuItem)sender).Owner;
            return Convert.ToInt32(owner.Tag);
        }

        private void upToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int index = GetIndexOfMenuItem(sender);
            Ui.Controls.CommonIndexes.CommonIndexesSettings.MoveSettingUpByIndex(index);
            GetPresenter().LoadCommonIndexes();
        }

        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = GetIndexOfMenuItem(sender);
            Ui.Controls.CommonIndexes.CommonIndexesSettings.MoveSettingDownByIndex(index);
            GetPresenter().LoadCommonIndexes();
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = GetIndexOfMenuItem(sender);
            Ui.Controls.CommonIndexes.CommonIndexesSettings.SetDefaultByIndex(index);
            GetPresenter().LoadCommonIndexes();
        }

        private void removeDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other edit actions it reads no index; the presenter handles the whole
            // removal.
            GetPresenter().RemoveDefault();
        }

        public void SetSearchStartsWithChecked(bool isStartsWith)
        {
            searchStartsWithToolStripMenuItem.Checked = isStartsWith;

        }

        public void SetSearchAnywhereChecked(bool b)
        {
            searchAnywhereToolStripMenuItem.Checked = b;
        }

        public void SetIsOnlyIndexesUsedChecked(bool isFilteredByOnlyPropertiesThatAreUsed)
        {
            btnIsOnlyIndexesUsedByDocuments.Checked = isFilteredByOnlyPropertiesThatAreUsed;
        }

        public void ClearControls()
        {
			panel1.Controls.Clear();
        }

        public void AddControls(Control[] toArray)
        {
			panel1.Controls.AddRange(toArray);
        }

        public void SetTabOrder()
        {
			// Numbers controls in reverse collection order: with three controls the first gets
			// TabIndex 3, the second 2 and the last 1.
			int counter = panel1.Controls.Count;
            foreach (Control control in panel1.Controls)

		{
                control.TabIndex = counter;
                counter--;
            }
        }

        public bool IsVisible()
        {
            return Visible;
        }

        internal bool IsOnlyIndexesUsedChecked()
        {
            return btnIsOnlyIndexesUsedByDocuments.Checked;
        }

        internal void SetIsOnlyIndexesUsedByDocumentsImageKey(string imagekey)
        {
            // The key must be one of the names set on imageList1 in the designer; an unknown key
            // yields null and clears the button image.
            btnIsOnlyIndexesUsedByDocuments.Image = imageList1.Images[imagekey];
        }

        public void ClearCommonIndexesMenuItems()
        {
            // Always removes at position 2 because each removal shifts later entries down; a
            // drop-down of five items takes three passes to get back to two.
            int i = 2; // There's 2 menu items - Save and a Separator
            while (btnSaveCommonIndexes.DropDown.Items.Count > 2) // There's 2 menu items - Save and a Separator
            {
                btnSaveCommonIndexes.DropDown.Items.RemoveAt(i);
            }
        }

        public void AddMouseUpEvent(ToolStripMenuItem menuItem)
        {
            // Each call adds another subscription, so calling it twice for one item makes the
            // presenter receive each mouse-up twice.
            menuItem.MouseUp += new MouseEventHandler(this.MenuItem_MouseUp);
        }

        internal void AddDeleteClickEvent(ContextMenuStrip mnuEdit)
        {
            // The new item reuses the designer Delete item's handler, so its index also comes from
            // mnuEdit's Tag.
            mnuEdit.Items.Add(new ToolStripMenuItem("Delete", null,
            new EventHandler(deleteToolStripMenuItem_Click)));
        }

        public void AddUpClickEvent(ContextMenuStrip mnuEdit)
        {
            mnuEdit.Items.Add(new ToolStripMenuItem("Up", null,
                new EventHandler(upToolStripMenuItem1_Click)));
        }

        public void AddDownClickEvent(ContextMenuStrip mnuEdit)
        {
            mnuEdit.Items.Add(new ToolStripMenuItem("Down", null,
                new EventHandler(downToolStripMenuItem_Click)));
        }

        public void AddDropDownMenuItem(ToolStripMenuItem menuItem)
        {
            btnSaveCommonIndexes.DropDownItems.Add(menuItem);
        }

        public void ReverseStartsWithChecked()
        {
            // Toggles relative to the current state, unlike SetSearchStartsWithChecked, which sets
            // an explicit value.
            searchStartsWithToolStripMenuItem.Checked = !searchStartsWithToolStripMenuItem.Checked;
        }

        public void ReverseSearchAnywhereChecked()
        {
            searchAnywhereToolStripMenuItem.Checked = !searchAnywhereToolStripMenuItem.Checked;
        }

        public bool GetSearchStartsWithChecked()
        {
            return searchStartsWithToolStripMenuItem.Checked;
        }

        public void ReverseIsOnlyIndexesUsedChecked()
        {
            btnIsOnlyIndexesUsedByDocuments.Checked = !btnIsOnlyIndexesUsedByDocuments.Checked;
        }

        public bool GetIsOnlyIndexesUsedChecked()
        {
            return btnIsOnlyIndexesUsedByDocuments.Checked;
        }

        public void CloseSaveCommonIndexes()
        {
            btnSaveCommonIndexes.DropDown.Close();
        }

        public Control.ControlCollection GetControls()
        {
           // Returns panel1's own collection, so changes made through it act directly on the
           // displayed controls.
           return panel1.Controls;
        }
    }
}
