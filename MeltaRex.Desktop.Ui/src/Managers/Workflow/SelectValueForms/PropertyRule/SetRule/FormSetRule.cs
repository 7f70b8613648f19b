/*
 * Edits a rule with a property type picker, a choice between a typed value and the current
 * date/time, and a remove-existing-properties flag. The constructor fills the form from the
 * incoming text through SetValue, and GetGeneratedValue always writes the options block back.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper.Xml;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.SetRule
{
    /// <summary>
    /// Sets one property to a value or to the current date and time. The value is an options block
    /// keyed by FormSetRuleOptionEnum; the older "[Category].[Type] = value" text is still read.
    /// </summary>
    public partial class FormSetRule : FormSelectValueBase
    {
        public FormSetRule(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // The picker is initialised before SetValue, which may select a type in it.
            ucSelectPropertyType1.InitalizeControl();
            SetValue(value);
        }

        private void SetValue(string value)
        {
            // A blank value leaves the designer defaults: To value checked, empty text, flag
            // cleared.
            if (string.IsNullOrWhiteSpace(value)) return;
            // Case-sensitive; leading whitespace before the tag sends the text down the
            // older-format path.
            if (value.StartsWith("<Options>"))
            {
                var options = Utility.ConvertXmlToOptions(value);
                // Both formats are rebuilt as type text for one lookup; e.g. CategoryName "Doc"
                // and TypeSystemName "Status" give "[Doc].[Status]".
                SelectType(string.Format("[{0}].[{1}]",
                    Utility.GetStringOption(options, FormSetRuleOptionEnum.CategoryName.ToString(), string.Empty),
                    Utility.GetStringOption(options, FormSetRuleOptionEnum.TypeSystemName.ToString(), string.Empty)));
                txtToValue.Text = Utility.GetStringOption(options, FormSetRuleOptionEnum.ToValue.ToString(), string.Empty);
                radToDateTimeNow.Checked = Utility.GetBoolOption(options, FormSetRuleOptionEnum.IsToDateTimeNow.ToString(), false);
                // IsToValue is not read; it is derived so exactly one radio ends up checked.
                radToValue.Checked = !radToDateTimeNow.Checked;
                chkRemoveExistingProperties.Checked = Utility.GetBoolOption(options, FormSetRuleOptionEnum.IsRemoveExistingProperties.ToString(), false);
                return;
            }

            // "[Doc].[Status] = Open" splits into "[Doc].[Status] " and " Open"; only the value is
            // trimmed. A value containing another "=" gives three parts and is ignored, and this
            // format never sets the radios or flag.
            var parts = value.Split(new[] { "=" }, StringSplitOptions.None);
            if (parts.Length != 2) return;
            SelectType(parts[0]);
            txtToValue.Text = parts[1].Trim();
        }

        private void SelectType(string typeText)
        {
            var type = CommonFunction.GetPropTypeFromText(typeText);
            // An unknown type leaves the picker unchanged.
            if (type != null) ucSelectPropertyType1.SetSelectedType(type);
        }

        public override string GetGeneratedValue()
        {
            // With no type selected, the value, radios and flag are all discarded.
            if (ucSelectPropertyType1.GetSelectedType() == null) return string.Empty;
            var options = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.CategoryName.ToString(), ucSelectPropertyType1.GetSelectedCategoryText()),
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.TypeSystemName.ToString(), ucSelectPropertyType1.GetSelectedTypeSystemName()),
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.ToValue.ToString(), txtToValue.Text),
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.IsToDateTimeNow.ToString(), radToDateTimeNow.Checked.ToString()),
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.IsToValue.ToString(), radToValue.Checked.ToString()),
                new KeyValuePair<string, string>(FormSetRuleOptionEnum.IsRemoveExistingProperties.ToString(), chkRemoveExistingProperties.Checked.ToString())
            };
            return Utility.ConvertOptionsToXml(options);
        }

        private void radToValue_CheckedChanged(object sender, EventArgs e)
        {
            // The text stays in the box while disabled and is still saved.
            txtToValue.Enabled = radToValue.Checked;
        }
    }
}
