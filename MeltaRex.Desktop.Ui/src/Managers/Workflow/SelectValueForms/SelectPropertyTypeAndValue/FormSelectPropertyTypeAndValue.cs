/*
 * Lets the user choose one property type from the session's cached list and type a value for it,
 * and stores the choice as an options XML string. The constructor rebuilds the selection from such
 * a string, and GetGeneratedValue writes the same three option keys, so a saved value opens again
 * as it was left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropTypes;
using ZendaRex.Helper.Xml;
using OptionEnum = MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.SelectPropertyTypeAndValue
{
    /// <summary>
    /// Picks a property type and a value of it; the value is an option list with the type's
    /// category and system name and the value.
    /// </summary>
    public partial class FormSelectPropertyTypeAndValue : FormSelectValueBase
    {
        public FormSelectPropertyTypeAndValue(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            var propTypes = DesktopContextBase.CurrentSession.SqlDataCache.GetFilteredPropTypes(null, null, null, null, false, null);
            cmbPropType.DisplayMember = "Type_Display_Name";
            cmbPropType.DataSource = propTypes;
            // Anything that is not an options string, including null or empty, keeps the combo's
            // default selection and leaves the value box empty.
            if (string.IsNullOrEmpty(value) || !value.StartsWith("<Options>")) return;
            var options = Utility.ConvertXmlToOptions(value);
            var category = Utility.GetStringOption(options, OptionEnum.IfCategoryName.ToString(), string.Empty);
            var systemName = Utility.GetStringOption(options, OptionEnum.IfTypeSystemName.ToString(), string.Empty);
            // The category is compared as text, in the same ToString form that GetGeneratedValue
            // writes; a stored type that matches no cached type yields null from FirstOrDefault.
            cmbPropType.SelectedItem = propTypes.FirstOrDefault(p => p.Type_Category.ToString() == category && p.Type_System_Name == systemName);
            txtValue.Text = Utility.GetStringOption(options, OptionEnum.IfValue.ToString(), string.Empty);
        }

        public override string GetGeneratedValue()
        {
            // With no selected type, both type options are written as empty strings, while the
            // value text is kept.
            var propType = (PropType) cmbPropType.SelectedItem;
            var options = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(OptionEnum.IfCategoryName.ToString(), propType == null ? string.Empty : propType.Type_Category.ToString()),
                new KeyValuePair<string, string>(OptionEnum.IfTypeSystemName.ToString(), propType == null ? string.Empty : propType.Type_System_Name),
                new KeyValuePair<string, string>(OptionEnum.IfValue.ToString(), txtValue.Text)
            };
            return Utility.ConvertOptionsToXml(options);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a selected type the click is ignored and the form stays open; Cancel closes
            // it through CancelButton instead.
            if (cmbPropType.SelectedItem == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
