/*
 * Fills a grid with the property types of Category from the session cache and keeps each PropType
 * in its row's Tag, so edits can be compared and written back. Grid edits wait for SaveAll, which
 * updates only the changed types. Add, Edit and Delete write at once through dialogs and then call
 * TypesChanged, which reloads the cache and asks the parent admin view to refresh everything, or
 * refreshes just this grid when no parent was set.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty
{
    /// <summary>
    /// Lists the user-defined property types. Name, tool tip and ordering are edited in the grid
    /// and stored by SaveAll; Add, Edit and Delete change one type at once and refresh the admin
    /// view.
    /// </summary>
    public partial class UcSetupUserDefinedProperty : UserControl
    {
        /// <summary>
        /// Set by SetParentForm; stays null when the control is used on its own.
        /// </summary>
        private AdminIndexesView _parentForm;

        public UcSetupUserDefinedProperty()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// The category of the types listed.
        /// </summary>
        protected virtual PropType.EnumPropertyCategory Category
        {
            // Subclasses override this to list another category, and Add also creates new types in
            // it.
            get { return PropType.EnumPropertyCategory.UserDefined; }
        }

        internal void SetParentForm(AdminIndexesView parentForm)
        {
            _parentForm = parentForm;
        }

        internal void RefreshPropertyDataGrid()
        {
            // Rows are cleared before refilling, so repeated calls leave no duplicates.
            gridProperties.Rows.Clear();
            var types = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, Category, false, null);
            foreach (var type in types)
            {
                var index = gridProperties.Rows.Add(type.Type_Display_Name, type.Type_Description, type.Type_Data_Type.ToString(), type.Type_Ordering);
                // The Tag holds the cached PropType; SaveAll and SelectedType read it back, and
                // SaveAll changes it in place.
                gridProperties.Rows[index].Tag = type;
            }
        }

        /// <summary>
        /// Stores the types whose name, tool tip or ordering was changed in the grid.
        /// </summary>
        internal void SaveAll()
        {
            // Commits a cell that is still being edited; otherwise its new text would not be in
            // Value yet.
            gridProperties.EndEdit();
            foreach (DataGridViewRow row in gridProperties.Rows)
            {
                var type = (PropType)row.Tag;
                var name = Convert.ToString(row.Cells[colName.Index].Value);
                var toolTip = Convert.ToString(row.Cells[colToolTip.Index].Value);
                int ordering;
                // Text that is not a whole number keeps the old ordering: "abc" or "" leaves 5 as
                // 5, while " 7 " parses to 7.
                if (!int.TryParse(Convert.ToString(row.Cells[colOrdering.Index].Value), out ordering)) ordering = type.Type_Ordering;
                // Unchanged rows are skipped. Names are compared untrimmed, so "Ab " against "Ab"
                // counts as a change and is saved as "Ab".
                if (name == type.Type_Display_Name && toolTip == type.Type_Description && ordering == type.Type_Ordering) continue;
                // A blank name keeps the old one, but the row's tool tip and ordering are still
                // stored.
                if (!string.IsNullOrWhiteSpace(name)) type.Type_Display_Name = name.Trim();
                type.Type_Description = toolTip;
                type.Type_Ordering = ordering;
                new PropTypeUpdater(DesktopContextBase.CurrentSession, type).Execute();
            }
            DesktopContextBase.CurrentSession.SqlDataCache.LoadPropTypes();
        }

        private PropType SelectedType
        {
            // Null when no row is current, and Edit and Delete then do nothing.
            get { return gridProperties.CurrentRow == null ? null : (PropType)gridProperties.CurrentRow.Tag; }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var form = new FormAddEditIndex(null, true);
            if (FormManager.OpenFormDialogInCenterOfMainForm(form) != DialogResult.OK) return;
            var name = form.DisplayName.Trim();
            string errorMessage;
            var type = new BLDocumentManager(DesktopContextBase.CurrentSession).ReadOrInsertDocumentPropertyType(name, name, form.ToolTip, form.IndexDataType, null, null,
                PropType.Static_Type_Enum.NON_STATIC, Category, form.TextColour, TextCasingEnumList.None, out errorMessage);
            // A null result means the type was not created, so the manager's message is shown and
            // the views are not refreshed.
            if (type == null)
            {
                MessageManager.Show_Warning(errorMessage);
                return;
            }
            TypesChanged();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var type = SelectedType;
            if (type == null) return;
            var form = new FormAddEditIndex(type, false);
            if (FormManager.OpenFormDialogInCenterOfMainForm(form) != DialogResult.OK) return;
            type.Type_Display_Name = form.DisplayName.Trim();
            type.Type_Description = form.ToolTip;
            // Only a chosen colour replaces the old one; null leaves TextColour as it was.
            if (form.TextColour != null) type.TextColour = form.TextColour;
            new PropTypeUpdater(DesktopContextBase.CurrentSession, type).Execute();
            TypesChanged();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var type = SelectedType;
            if (type == null) return;
            // Any answer other than No goes on to delete the type.
            if (MessageManager.Show_Question_YesNo("Delete the property " + type.Type_Display_Name + " and all its values?") == DialogResult.No) return;
            new PropTypeDeleter(DesktopContextBase.CurrentSession, type.Type_ID).Execute();
            TypesChanged();
        }

        /// <summary>
        /// The cache and every view that lists property types are refreshed.
        /// </summary>
        private void TypesChanged()
        {
            DesktopContextBase.CurrentSession.SqlDataCache.LoadPropTypes();
            if (_parentForm != null) _parentForm.RefreshAll();
            else RefreshPropertyDataGrid();
        }
    }
}
