/*
 * Replaces one stored value of a user-defined property type with new text or a date. RefreshAll
 * fills the type list. Each type change runs RefreshValues, which loads that type's values and
 * shows either the date picker or the text box. btnReplace_Click reads which of the two is visible
 * to decide the kind of value, calls ReplaceIndexValue, then reloads the values and calls
 * OnReplaced.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Replaces one value of a property type with another text or date on every document; when
    /// the new value already exists the two are merged.
    /// </summary>
    public partial class UserControlReplaceProperty : UserControl
    {
        public UserControlReplaceProperty()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void RefreshAll()
        {
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
        }

        /// <summary>
        /// Called after a value was replaced.
        /// </summary>
        protected virtual void OnReplaced()
        {
        }

        private PropType SelectedType
        {
            get { return (PropType)cmbType.SelectedItem; }
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshValues();
        }

        private void RefreshValues()
        {
            var type = SelectedType;
            if (type == null) return;
            var isDate = type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME;
            // The two controls share one position, so exactly one is shown, and btnReplace_Click
            // relies on this Visible flag to choose date mode.
            dtpNewValue.Visible = isDate;
            txtNewValue.Visible = !isDate;
            cmbValue.DisplayMember = "Value_Display_Name";
            cmbValue.DataSource = new BLDocumentManager(DesktopContextBase.CurrentSession).Select_Document_Property_Value_List_ByTypeID(type.Type_ID);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            var type = SelectedType;
            var value = (PropValue)cmbValue.SelectedItem;
            if (type == null || value == null) return;
            var isDate = dtpNewValue.Visible;
            // A date is sent both as text in the current culture's format and as the DateTime
            // itself. Text is trimmed, so "  Acme  " becomes "Acme", and input of whitespace alone
            // stops here.
            var newText = isDate ? dtpNewValue.Value.ToString() : txtNewValue.Text.Trim();
            if (newText.Length == 0) return;
            if (MessageManager.Show_Question_YesNo("Replace " + value.Value_Display_Name + " with " + newText + " on every document?") == DialogResult.No) return;
            new BLDocumentManager(DesktopContextBase.CurrentSession).ReplaceIndexValue(type, value, newText, isDate ? dtpNewValue.Value : (DateTime?)null);
            txtNewValue.Text = string.Empty;
            // Reloading the list shows the values as they are stored after the replacement.
            RefreshValues();
            OnReplaced();
        }
    }
}
