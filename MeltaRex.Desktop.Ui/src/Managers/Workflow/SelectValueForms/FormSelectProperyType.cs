namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks one property type. The value is the type's text, "[Category].[SystemName]".
    /// </summary>
    public partial class FormSelectProperyType : FormSelectValueBase
    {
        public FormSelectProperyType(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // The lists must be filled before the stored type can be selected.
            ucSelectPropertyType1.InitalizeControl();
            SetValue(value);
        }

        private void SetValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;
            var type = CommonFunction.GetPropTypeFromText(value);
            if (type != null) ucSelectPropertyType1.SetSelectedType(type);
        }

        public override string GetGeneratedValue()
        {
            if (ucSelectPropertyType1.GetSelectedType() == null) return string.Empty;
            return ucSelectPropertyType1.GetSelectedText();
        }
    }
}
