/*
 * Edits one copy-to-property rule. The source is picked by three radio buttons (property, file
 * contents or data source), a value can be cut down through the part-of-value panel, and the rule
 * also holds a target type, an optional prefix, a remove-existing flag and a date formula.
 * RefreshComponent works out which controls are enabled or visible from the radio and checkbox
 * states, and the designer routes their Click and CheckedChanged events to it. The Get and Set
 * members let a caller read a rule out of the controls or load one into them; several flags come
 * back as the strings "True" or "False" from bool.ToString(). The data source list is fetched each
 * time its combo becomes visible.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.DateTimeHelper;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    public partial class UcCopyPropertyToProperty : UserControl
    {
        public UcCopyPropertyToProperty()
        {
            // The theme is applied after InitializeComponent so the child controls it styles
            // already exist; the cast throws if ThemeSettings holds any other settings type.
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);
        }

        internal void RefreshComponent()
        {
            // These defaults stay in effect when none of the three radio buttons is checked.
            // Setting Visible to true here and back to false in a branch below can raise
            // VisibleChanged, which reloads the data source list.
            cmbDataSource.Visible = true;
            ucFromType.Enabled = true;
            ucGetPartOfValue1.Enabled = true;
            chkGetPartOfValue.Enabled = true;
            txtPrefixTextWith.Enabled = chkPrefixTextWith.Checked;


            // A data source copies no property value, so the source type and part-of-value
            // controls are disabled; file contents has no source property, so only the type
            // selector is disabled.
            if (radDataSource.Checked)
            {
                cmbDataSource.Visible = true;
                ucFromType.Enabled = false;
                ucGetPartOfValue1.Enabled = false;
                chkGetPartOfValue.Enabled = false;


            }
            else if (radCopyFileContents.Checked)
            {
                cmbDataSource.Visible = false;
                ucFromType.Enabled = false;
                ucGetPartOfValue1.Enabled = true;
                chkGetPartOfValue.Enabled = true;

            }
            else if (radCopyProperty.Checked)
            {
                cmbDataSource.Visible = false;
                ucFromType.Enabled = true;
                ucGetPartOfValue1.Enabled = true;
                chkGetPartOfValue.Enabled = true;
            }

            // This runs last and overrides every branch above: the panel follows the checkbox
            // alone. In data-source mode the checkbox is disabled but may still be checked, and
            // then the panel stays enabled.
            ucGetPartOfValue1.Enabled = chkGetPartOfValue.Checked;
        }

        internal string GetSelectedCategoryTextFromCopyFrom()
        {
            return ucFromType.GetSelectedCategoryText();
        }

        internal string GetSelectedTypeTextFromCopyFrom()
        {
            // Returns the type's system name rather than its display text;
            // SetCopyFromTypeSystemName takes the same form back.
            return ucFromType.GetSelectedTypeSystemName();
        }

        internal short GetSelectedTypeIdFromCopyFrom()
        {
            return ucFromType.GetSelectedTypeId();
        }

        internal short GetSelectedTypeIdCopyTo()
        {
            return ucToType.GetSelectedTypeId();
        }

        internal string GetSelectedCategoryTextCopyTo()
        {
            return ucToType.GetSelectedCategoryText();
        }

        internal string GetSelectedTypeTextCopyTo()
        {
            return ucToType.GetSelectedTypeSystemName();
        }

        internal string GetPrefixTextWith()
        {
            return txtPrefixTextWith.Text;
        }

        internal bool GetIsPrefixTextWith()
        {
            return chkPrefixTextWith.Checked;
        }

        internal bool GetIsRemoveExistingProperties()
        {
            return chkIsRemoveExistingProperties.Checked;
        }

        internal void SetIsRemoveExistingProperties(bool value)
        {
            chkIsRemoveExistingProperties.Checked = value;
        }

        internal void SetPrefixTextWith(string value)
        {
            txtPrefixTextWith.Text = value;
        }

        internal void SetIsPrefixTextWith(bool value)
        {
            chkPrefixTextWith.Checked = value;
        }

        internal void SetTypeCopyFromTypeId(short typeId)
        {
            // The type is read through the document manager with the current desktop session; an
            // id with no match leaves the current selection unchanged.
            var bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var type = bl.Read_Document_Property_Type_ByID(typeId);
            if (type != null)
                ucFromType.SetSelectedType(type);
        }

        internal void SetTypeCopyFrom(PropType typeToReplaceWith)
        {

            ucFromType.SetSelectedType(typeToReplaceWith);
        }

        internal void SetTypeCopyTo(PropType typeToReplace)
        {
            ucToType.SetSelectedType(typeToReplace);
        }

        internal void SetTypeCopyToTypeId(short typeId)
        {
            // Same lookup as SetTypeCopyFromTypeId, but applied to the target selector.
            var bl = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var type = bl.Read_Document_Property_Type_ByID(typeId); 
            if (type != null)
                ucToType.SetSelectedType(type);
        }

        /// <summary>
        /// Passes the call on to both type selectors.
        /// </summary>
        internal void InitalizeControl()
        {
            ucFromType.InitalizeControl();
            ucToType.InitalizeControl();
        }

        private void userControlSelectPropertyType1_CmbTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // The date formula is only enabled while the source type is a date; this handler is
            // wired to the source selector alone, so a change to the target type does not affect
            // it.
            var isDate = ucFromType.IsSelectedTypeADate();
            _ucDateTimeFormula1.Enabled = isDate;
        }

        internal string GetDateTimeFormulaGeneratedValue()
        {
            // The formula text and its day, month and year parts are read straight from the
            // embedded date formula control.
            return _ucDateTimeFormula1.GetDateTimeFormulaGeneratedValue();
        }

        internal int GetDays()
        {
            return _ucDateTimeFormula1.GetDays();
        }

        internal int GetMonths()
        {
            return _ucDateTimeFormula1.GetMonths();
        }

        internal int GetYears()
        {
            return _ucDateTimeFormula1.GetYears();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        internal void SetDateTimeFormula(string dateTimePart)
        {
            _ucDateTimeFormula1.SetDateTimeFormula(dateTimePart);
        }

        private void chkGetPartOfValue_Click(object sender, EventArgs e)
        {
           
        }

        internal string GetPartOfCopyFromValueWordBeforeWord()
        {
            return ucGetPartOfValue1.GetPartOfCopyFromValueWordBeforeWord();
        }

        internal string GetPartOfCopyFromValueWordAfterWord()
        {
            return ucGetPartOfValue1.GetPartOfCopyFromValueWordAfterWord();
        }

        internal string IsGetPartOfCopyFromValue()
        {
            // Yields "True" or "False" rather than a bool, like the other Is getters here that
            // read local controls.
            return chkGetPartOfValue.Checked.ToString();
        }

        internal string IsGetPartOfCopyFromValueWordAfterWord()
        {
            return ucGetPartOfValue1.IsGetPartOfCopyFromValueWordAfterWord();
        }

        internal string IsGetPartOfCopyFromValueWordAfterText()
        {
            return ucGetPartOfValue1.IsGetPartOfCopyFromValueWordAfterText();
        }

        internal string IsGetPartOfCopyFromValueWordBeforeText()
        {
            return ucGetPartOfValue1.IsGetPartOfCopyFromValueWordBeforeText();
        }

        internal string IsGetPartOfCopyFromValueWordBeforeWord()
        {
            return ucGetPartOfValue1.IsGetPartOfCopyFromValueWordBeforeWord();
        }

        internal string IsCopyFileContents()
        {
            // "True" only while the file contents radio button is checked.
            return radCopyFileContents.Checked.ToString();
        }

        internal void SetDays(short p)
        {
            _ucDateTimeFormula1.SetDays(p);
        }

        internal void SetMonths(short p)
        {
            _ucDateTimeFormula1.SetMonths(p);
        }

        internal void SetYears(short p)
        {
            _ucDateTimeFormula1.SetYears(p);
        }

        internal void SetIsGetPartOfCopyFromValue(bool p)
        {
            chkGetPartOfValue.Checked = p;
        }

        internal void SetIsGetPartOfCopyFromValueWordAfterWord(bool p)
        {
            ucGetPartOfValue1.SetIsGetPartOfCopyFromValueWordAfterWord(p);
        }

        internal void SetIsGetPartOfCopyFromValueWordBeforeWord(bool p)
        {
            ucGetPartOfValue1.SetIsGetPartOfCopyFromValueWordBeforeWord(p);
        }

        internal void SetIsCopyFileContents(bool p)
        {
            // Setting Checked in code raises no Click, so RefreshComponent does not run and the
            // source selector is toggled here directly. Passing false unchecks this button without
            // checking either of the others.
            radCopyFileContents.Checked = p;
            ucFromType.Enabled = !p;

        }

        internal void SetGetPartOfCopyFromValueWordAfterWord(string p)
        {
            ucGetPartOfValue1.SetGetPartOfCopyFromValueWordAfterWord(p);
        }

        internal void SetGetPartOfCopyFromValueWordBeforeWord(string p)
        {
            ucGetPartOfValue1.SetGetPartOfCopyFromValueWordBeforeWord(p);
        }

        internal void SetGetPartOfCopyFromValueWordAfterText(string p)
        {
            ucGetPartOfValue1.SetGetPartOfCopyFromValueWordAfterText(p);
        }

        internal void SetGetPartOfCopyFromValueWordBeforeText(string p)
        {
            ucGetPartOfValue1.SetGetPartOfCopyFromValueWordBeforeText(p);
        }

        private void radCopyFileContents_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radCopyProperty_Click(object sender, EventArgs e)
        {
            // Disables the source type selector while file contents is the source.
            ucFromType.Enabled = !radCopyFileContents.Checked;
          

        }

        private void radCopyFileContents_Click(object sender, EventArgs e)
        {
            ucFromType.Enabled = !radCopyFileContents.Checked;
        }

        internal string GetPartOfCopyFromValueWordAfterText()
        {
            return ucGetPartOfValue1.GetPartOfCopyFromValueWordAfterText();
        }

        internal string GetPartOfCopyFromValueWordBeforeText()
        {
            return ucGetPartOfValue1.GetPartOfCopyFromValueWordBeforeText();
        }



        internal void SetIsGetPartOfCopyFromValueWordBeforeText(bool p)
        {
            ucGetPartOfValue1.SetIsGetPartOfCopyFromValueWordBeforeText(p);
        }

        internal void SetIsGetPartOfCopyFromValueWordAfterText(bool p)
        {
            ucGetPartOfValue1.SetIsGetPartOfCopyFromValueWordAfterText(p);
        }

        internal string GetIsNumbersOnly()
        {
            // The part-of-value options, such as numbers only and case sensitivity, live in the
            // embedded panel and are passed through unchanged.
            return ucGetPartOfValue1.IsGetNumbersOnly();
        }

        internal void SetIsGetNumbersOnly(bool p)
        {
            ucGetPartOfValue1.SetIsGetNumbersOnly(p);
        }

        internal string GetIsCaseSensitive()
        {
            return ucGetPartOfValue1.GetIsCaseSensitive();
        }

        internal void SetIsCaseSensitive(bool p)
        {
            ucGetPartOfValue1.SetIsCaseSensitive(p);
        }

        internal void SetIsCopyDataSource(bool p)
        {
            // Changing Visible directly raises VisibleChanged, which loads the list once the combo
            // actually shows.
            radDataSource.Checked = p;
            cmbDataSource.Visible = p;
        }

        internal string GetIsCopyDataSource()
        {
            return radDataSource.Checked.ToString();
        }

        private void radDataSource_Click(object sender, EventArgs e)
        {
            // Shows the combo only while the data source button is checked; a combo that becomes
            // visible loads its list.
            cmbDataSource.Visible = radDataSource.Checked;
           
        }

        private void cmbDataSource_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the combo does not clear the loaded list.
            if (cmbDataSource.Visible)
                LoadDataSourceCombo();
        }

        private void LoadDataSourceCombo()
        {
            // All external data sources are queried again on every load, so the list matches the
            // store each time the combo appears.
            var service = new ExternalDataSourceService();
            var list = service.GetAllWithTransaction();
            // Binding selects the first item, so a name already set, such as one restored from a
            // saved rule, is set again afterwards.
            string name = cmbDataSource.Text;
            // Value and display members are set before DataSource so the binding shows each item's
            // Name and keys it by Id from the start.
            cmbDataSource.ValueMember = "Id";
            cmbDataSource.DisplayMember = "Name";
            cmbDataSource.DataSource = list;
            // An empty name leaves whatever item the binding selected, usually the first in the
            // list.
            if (name.Length > 0) cmbDataSource.Text = name;
        }

        internal string GetCopyDataSourceName()
        {
            // The name is read from the combo's text, which is empty until an item is chosen or a
            // name is set.
            return cmbDataSource.Text;
        }

        internal void SetCopyDataSourceName(string name)
        {
            // The text picks an item by its Name once the list is bound. A list bound afterwards
            // keeps the name, as LoadDataSourceCombo sets it again.
            cmbDataSource.Text = name;
        }

        internal void SetCopyFromCategoryName(string p)
        {
            // Category and type are set separately by name; the selector resolves them against its
            // own lists.
            ucFromType.SetSelectedCategory(p);
        }

        internal void SetCopyFromTypeSystemName(string p)
        {
            ucFromType.SetSelectedTypeBySystemName(p);
        }

        internal void SetCopyToCategoryName(string p)
        {
            ucToType.SetSelectedCategory(p);
        }

        internal void SetCopyToTypeSystemName(string p)
        {
            ucToType.SetSelectedTypeBySystemName(p);
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void radCopyProperty_Click_1(object sender, EventArgs e)
        {
            // Shared by all three source radio buttons and the part-of-value checkbox, so any
            // change of source or of that checkbox recomputes the whole enabled state.
            RefreshComponent();
        }

        private void ucGetPartOfValue1_Load(object sender, EventArgs e)
        {

        }

        private void chkPrefixTextWith_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through RefreshComponent so the prefix text box is enabled only while this box
            // is checked.
            RefreshComponent();
        }
    }
}
