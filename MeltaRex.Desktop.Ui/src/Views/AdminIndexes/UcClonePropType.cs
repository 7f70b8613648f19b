/*
 * Copies every value of one user-defined property type into another, one value at a time through
 * the document manager. Load fills two combos, each from its own call, and the click checks that
 * both have a selection and that they differ, asks for confirmation, then clones each source value
 * under its own display name. False returns are counted and reported at the end, so a partial copy
 * completes instead of stopping.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Copies every value of one property type, with the documents that carry it, into another
    /// type.
    /// </summary>
    public partial class UcClonePropType : UserControl
    {
        public UcClonePropType()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Each combo gets its own list, so that choosing in one does not move the other.
        /// </summary>
        private void UcClonePropType_Load(object sender, EventArgs e)
        {
            // This keeps the form designer from reaching the current session when it loads the
            // control.
            if (DesignMode) return;
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            cmbFromType.DisplayMember = "Type_Display_Name";
            cmbFromType.DataSource = manager.SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            cmbToType.DisplayMember = "Type_Display_Name";
            cmbToType.DataSource = manager.SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            var fromType = (PropType)cmbFromType.SelectedItem;
            var toType = (PropType)cmbToType.SelectedItem;
            // Either combo can be empty if the cache returned no types.
            if (fromType == null || toType == null) return;
            // Comparing by Type_ID works whether or not the two lists hold the same objects.
            if (fromType.Type_ID == toType.Type_ID)
            {
                MessageManager.Show_Warning("You cannot clone a type into the same type.");
                return;
            }
            if (MessageManager.Show_Question_YesNo("Copy every value of " + fromType.Type_Display_Name + " into " + toType.Type_Display_Name + "?") == DialogResult.No) return;

            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var failed = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                // An exception here ends the loop after the cursor is reset, and no summary is
                // shown.
                foreach (var value in manager.Select_Document_Property_Value_List_ByTypeID(fromType.Type_ID))
                    if (!manager.ClonePropValue(value, value.Value_Display_Name, toType)) failed++;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // With 3 of 10 values failing, this reads "3 values could not be read as" followed by
            // the target type's data type. With 0 failures it reads "Values cloned.".
            MessageManager.Show_Information(failed == 0 ? "Values cloned." : failed + " values could not be read as " + toType.Type_Data_Type + " and were not cloned.");
        }
    }
}
