/*
 * Binds WordFooterTemplate records to the shared named-records form, with one
 * WordFooterTemplateService behind every override. Each record is handled here only through its
 * name and the id of the HTML document template picked in the embedded selector.
 */
using System.Collections;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management.WorkflowTemplates
{
    /// <summary>
    /// Keeps the printable templates; each names the text block that it prints.
    /// </summary>
    public partial class FrmWorkflowTemplates : FormNamedRecordsBase
    {
        private readonly WordFooterTemplateService _service = new WordFooterTemplateService();

        public FrmWorkflowTemplates()
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // The selector is filled before the first refresh so that ShowRecord can select an id
            // in it.
            ucSelectHtmlDocumentTemplate1.InitalizeComboBox();
            RefreshRecords(null);
        }

        protected override IList GetRecords()
        {
            return _service.GetAll();
        }

        protected override string GetName(object record)
        {
            return ((WordFooterTemplate)record).Name;
        }

        protected override bool NameExists(string name)
        {
            // Loads every template and compares names with ==, so the check is case-sensitive and
            // reads the full list on each call.
            return _service.GetAll().Exists(val => val.Name == name);
        }

        protected override void CreateRecord(string name)
        {
            // A new template carries only a name, and its document template id is set on save.
            _service.Insert(new WordFooterTemplate { Name = name });
        }

        protected override void DeleteRecord(object record)
        {
            _service.Delete(((WordFooterTemplate)record).Id);
        }

        protected override void ShowRecord(object record)
        {
            ucSelectHtmlDocumentTemplate1.SelectMessageTemplateInDropDown(((WordFooterTemplate)record).HtmlDocumentTemplateId);
        }

        protected override void SaveRecord(object record)
        {
            var template = (WordFooterTemplate)record;
            // The id comes from the selector's current choice and replaces whatever the record
            // held before.
            template.HtmlDocumentTemplateId = ucSelectHtmlDocumentTemplate1.GetSelectedMessageTemplateId();
            _service.Save(template);
        }
    }
}
