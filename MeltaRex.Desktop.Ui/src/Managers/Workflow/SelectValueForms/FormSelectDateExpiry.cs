namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks a date property and how long after its date the document expires. The value is the
    /// date formula "[Category].[Type]+nD+nM+nY".
    /// </summary>
    public partial class FormSelectDateExpiry : FormSelectValueBase
    {
        public FormSelectDateExpiry(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucSelectPropertyType1.InitalizeControl();
            SetValue(value);
        }

        /// <summary>
        /// The property is the text before the first "+"; the rest is the offset.
        /// </summary>
        private void SetValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;
            var plus = value.IndexOf('+');
            var typeText = plus < 0 ? value : value.Substring(0, plus);
            var type = CommonFunction.GetPropTypeFromText(typeText);
            if (type != null) ucSelectPropertyType1.SetSelectedType(type);
            if (plus >= 0) ucDateTimeFormula1.SetDateTimeFormula(value.Substring(plus));
        }

        public override string GetGeneratedValue()
        {
            if (ucSelectPropertyType1.GetSelectedType() == null) return string.Empty;
            return ucSelectPropertyType1.GetSelectedText() + ucDateTimeFormula1.GetDateTimeFormulaGeneratedValue();
        }
    }
}
