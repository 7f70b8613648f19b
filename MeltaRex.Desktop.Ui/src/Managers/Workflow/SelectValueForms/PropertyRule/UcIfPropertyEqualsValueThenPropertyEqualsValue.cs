/*
 * Wraps the rule editor's inputs behind internal setters and getters, so a caller can load a
 * stored rule into the fields and read each part back as text. LoadComboBoxes must run before the
 * setters, because it fills the type pickers and the condition list that
 * SetSelectedConditionFromIf searches. Property types come back as system names from the two
 * UcSelectPropertyType pickers, and the condition comes back as the combo's text.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Views.SelectPropertyType;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    /// <summary>
    /// Edits an "if property = value then property = value" rule: the IF type, condition and value,
    /// the THEN type and value, and whether existing THEN properties are removed first.
    /// </summary>
    public partial class UcIfPropertyEqualsValueThenPropertyEqualsValue : UserControl
    {
        public UcIfPropertyEqualsValueThenPropertyEqualsValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The conditions are the ones the rule applies; any other text is read as EQUALS.
        /// </summary>
        internal void LoadComboBoxes()
        {
            ucIfType.InitalizeControl();
            ucThenType.InitalizeControl();
            // Clearing first keeps repeated calls from duplicating the three conditions, and index
            // 0 makes EQUALS the default.
            cmbIfCondition.Items.Clear();
            cmbIfCondition.Items.AddRange(new object[] { "EQUALS", "CONTAINS", "STARTSWITH" });
            cmbIfCondition.SelectedIndex = 0;
        }

        internal void SetIfType(PropType type)
        {
            ucIfType.SetSelectedType(type);
        }

        internal void SetThenType(PropType type)
        {
            ucThenType.SetSelectedType(type);
        }

        internal void SetIfValue(string value)
        {
            txtIfValue.Text = value;
        }

        internal void SetThenValue(string value)
        {
            txtThenValue.Text = value;
        }

        internal void SetSelectedConditionFromIf(string condition)
        {
            // The input is trimmed and upper-cased before the lookup, so " contains " finds
            // CONTAINS at index 1, while null becomes an empty string, is not found and selects
            // EQUALS.
            var index = cmbIfCondition.Items.IndexOf((condition ?? string.Empty).Trim().ToUpper());
            cmbIfCondition.SelectedIndex = index < 0 ? 0 : index;
        }

        internal string GetSelectedConditionFromIf()
        {
            // With the DropDownList style the text is the selected item's, so it is one of the
            // three conditions, or empty if nothing is selected.
            return cmbIfCondition.Text;
        }

        internal void SetRemoveExistingProperties(bool isChecked)
        {
            chkRemoveExistingProperties.Checked = isChecked;
        }

        internal bool GetRemoveExistingProperties()
        {
            return chkRemoveExistingProperties.Checked;
        }

        internal string GetSelectedCategoryTextFromIf()
        {
            return ucIfType.GetSelectedCategoryText();
        }

        internal string GetSelectedCategoryTextFromThen()
        {
            return ucThenType.GetSelectedCategoryText();
        }

        internal string GetSelectedTypeTextFromIf()
        {
            return GetTypeSystemName(ucIfType);
        }

        internal string GetSelectedTypeTextFromThen()
        {
            return GetTypeSystemName(ucThenType);
        }

        internal string GetSelectedvalueFromIf()
        {
            return txtIfValue.Text;
        }

        internal string GetSelectedvalueFromThen()
        {
            return txtThenValue.Text;
        }

        private static string GetTypeSystemName(UcSelectPropertyType typeControl)
        {
            // An empty string stands for no selected type; the system name is read only when
            // GetSelectedType returns an object.
            return typeControl.GetSelectedType() == null ? string.Empty : typeControl.GetSelectedTypeSystemName();
        }
    }
}
