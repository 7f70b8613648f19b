/*
 * Edits HTML document templates by filling in the named-record hooks of FormNamedRecordsBase.
 * Records come from HtmlDocumentTemplateService and are listed by Name; a record's Html is shown
 * in and saved from the multiline txtHtml box. Every service call goes through a WithTransaction
 * method on the one _service instance kept for the form's life.
 */
using System.Collections;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Keeps the text block templates: HTML with property placeholders, used in e-mail messages,
    /// cover sheets, headers and footers.
    /// </summary>
    public partial class FormHtmlTemplateSettings : FormNamedRecordsBase
    {
        private readonly HtmlDocumentTemplateService _service = new HtmlDocumentTemplateService();

        public FormHtmlTemplateSettings()
        {
            InitializeComponent();
            // Called after InitializeComponent, once the form's controls exist.
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            RefreshRecords(null);
        }

        protected override IList GetRecords()
        {
            return _service.GetAllWithTransaction();
        }

        protected override string GetName(object record)
        {
            // The cast throws if the record is not an HtmlDocumentTemplate.
            return ((HtmlDocumentTemplate)record).Name;
        }

        protected override bool NameExists(string name)
        {
            return _service.CheckIfNameAlreadyExistsWithTransaction(name);
        }

        protected override void CreateRecord(string name)
        {
            // A new template starts with an empty string rather than null, so ShowRecord always
            // puts a string into txtHtml.
            _service.InsertWithTransaction(new HtmlDocumentTemplate { Name = name, Html = string.Empty });
        }

        protected override void DeleteRecord(object record)
        {
            // Deletion goes by Id alone; the Name and Html of the record play no part.
            _service.DeleteWithTransaction(((HtmlDocumentTemplate)record).Id);
        }

        protected override void ShowRecord(object record)
        {
            txtHtml.Text = ((HtmlDocumentTemplate)record).Html;
        }

        protected override void SaveRecord(object record)
        {
            var template = (HtmlDocumentTemplate)record;
            // The text box content is stored verbatim, with no check on the HTML.
            template.Html = txtHtml.Text;
            _service.SaveWithTransaction(template);
        }
    }
}
