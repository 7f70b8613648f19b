namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Picks a text block (HTML document) template. The value is the template's name.
    /// </summary>
    public partial class FormSelectHtmlTemplate : FormSelectValueBase
    {
        public FormSelectHtmlTemplate(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucSelectHtmlDocumentTemplate1.InitalizeComboBox();
            ucSelectHtmlDocumentTemplate1.SelectTemplateInDropDown(value);
        }

        public override string GetGeneratedValue()
        {
            return ucSelectHtmlDocumentTemplate1.GetSelectedTemplateName() ?? string.Empty;
        }
    }
}
