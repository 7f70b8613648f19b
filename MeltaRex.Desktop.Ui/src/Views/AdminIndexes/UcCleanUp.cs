/*
 * Lists the values of one user-defined property type that no document uses, then deletes them on
 * request. The host must call InitalizeControl first; until then the type combo is empty and Find
 * does nothing. Find fills the list box with the value objects themselves, and Delete acts on
 * exactly what the list holds, so a Find always comes before a Delete. After deleting, the
 * session's cached property types are reloaded.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Finds the values of a property type that no document uses, and deletes them.
    /// </summary>
    public partial class UcCleanUp : UserControl
    {
        public UcCleanUp()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Called by the host rather than from Load. Clearing the list here keeps values found
        /// earlier from being deleted by a later click.
        /// </summary>
        internal void InitalizeControl()
        {
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            lstUnusedValues.Items.Clear();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            var type = (PropType)cmbType.SelectedItem;
            // An empty combo yields null, and the click returns with the previous list left in
            // place.
            if (type == null) return;
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            lstUnusedValues.Items.Clear();
            try
            {
                // The finally below restores the cursor even when a query throws.
                Cursor = Cursors.WaitCursor;
                foreach (var value in manager.Select_Document_Property_Value_List_ByTypeID(type.Type_ID))
                {
                    // One extra call per value, so a type with 50 values makes 51 manager calls. A
                    // null result counts as unused, the same as an empty one.
                    var documentIds = manager.Select_Document_Info_IDs_List_ByPropertyValueId(value.Value_ID);
                    if (documentIds == null || documentIds.Count == 0) lstUnusedValues.Items.Add(value);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstUnusedValues.Items.Count == 0) return;
            if (MessageManager.Show_Question_YesNo("Delete the " + lstUnusedValues.Items.Count + " values listed?") == DialogResult.No) return;
            // Each value is deleted by its own command. If one throws, earlier deletions stay
            // done, and the list is not cleared because the Clear below is never reached.
            foreach (PropValue value in lstUnusedValues.Items)
                new PropValueDeleter_WithTrans(DesktopContextBase.CurrentSession, value.Value_ID).Execute();
            lstUnusedValues.Items.Clear();
            // The cache reload runs once after all deletions, not once per value.
            DesktopContextBase.CurrentSession.SqlDataCache.LoadPropTypes();
        }
    }
}
