namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks a property type or one of its property details. The value is "[Category].[Type]", or
    /// "[Property Details].[DetailType]" for a detail.
    /// </summary>
    public partial class FormSelectProperyTypeAndDetail : FormSelectValueBase
    {
        public FormSelectProperyTypeAndDetail(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucSelectPropertyAndDetailType1.InitalizeControl();
            SetValue(value);
        }

        private void SetValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;
            var type = CommonFunction.GetPropTypeFromText(value);
            // A detail type also selects its parent type.
            if (type != null) ucSelectPropertyAndDetailType1.SetSelectedType(type);
        }

        public override string GetGeneratedValue()
        {
            if (ucSelectPropertyAndDetailType1.GetSelectedType() == null) return string.Empty;
            return ucSelectPropertyAndDetailType1.GetGeneratedValue();
        }
    }
}
