namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks an e-mail message template. The value is the template's name.
    /// </summary>
    public partial class FormSelectEmailTemplate : FormSelectValueBase
    {
        public FormSelectEmailTemplate(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucSelectEmailTemplate1.InitalizeComboBox();
            ucSelectEmailTemplate1.SelectTemplateInDropDown(value);
        }

        public override string GetGeneratedValue()
        {
            return ucSelectEmailTemplate1.GetSelectedTemplateName() ?? string.Empty;
        }
    }
}
