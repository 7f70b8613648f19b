/*
 * Edits bulk e-mail templates through the same named-record hooks, mapping each BulkEmailTemplate
 * onto a subject box, an e-mail profile drop-down, a text block picker and an attachment check
 * box. The constructor fills the profile list and the picker before RefreshRecords, because
 * ShowRecord selects among items that are already loaded. Creating or deleting a template also
 * calls FormManager.RefreshUiMenuLayout.
 */
using System.Collections;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Keeps the e-mail message templates: subject, the e-mail profile that sends them, the text
    /// block used as body, and whether the document goes as an attachment.
    /// </summary>
    public partial class FormMailMessageTemplate : FormNamedRecordsBase
    {
        private readonly BulkEmailTemplateService _service = new BulkEmailTemplateService();

        public FormMailMessageTemplate()
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // The combo shows each profile's Name, while its items stay BulkEmailProfile objects
            // that ShowRecord and SaveRecord cast back.
            cmbProfile.DisplayMember = "Name";
            // Profiles are read once here, so a profile added while the form is open is not
            // offered.
            cmbProfile.Items.AddRange(new BulkEmailProfileService().GetAllWithTransaction().ToArray());
            ucSelectHtmlDocumentTemplate1.InitalizeComboBox();
            RefreshRecords(null);
        }

        protected override IList GetRecords()
        {
            return _service.GetAllWithTransaction();
        }

        protected override string GetName(object record)
        {
            return ((BulkEmailTemplate)record).Name;
        }

        protected override bool NameExists(string name)
        {
            return _service.CheckIfNameAlreadyExistsWithTransaction(name);
        }

        protected override void CreateRecord(string name)
        {
            // Only the name is passed; the service sets every other field of the new template.
            _service.InsertTemplateWithTransaction(name);
            FormManagement.FormManager.RefreshUiMenuLayout();
        }

        protected override void DeleteRecord(object record)
        {
            _service.DeleteTemplateWithTransaction((BulkEmailTemplate)record);
            FormManagement.FormManager.RefreshUiMenuLayout();
        }

        protected override void ShowRecord(object record)
        {
            var template = (BulkEmailTemplate)record;
            txtSubject.Text = template.Subject;
            // Clearing the selection first means that a null or unmatched EmailProfileId shows no
            // profile, instead of leaving the previous record's profile selected.
            cmbProfile.SelectedIndex = -1;
            foreach (BulkEmailProfile profile in cmbProfile.Items)
                if (profile.Id == template.EmailProfileId) cmbProfile.SelectedItem = profile;
            ucSelectHtmlDocumentTemplate1.SelectMessageTemplateInDropDown(template.HtmlDocumentTemplateId);
            // A null flag is shown as checked, and the next save stores it as an explicit true.
            chkSendDocumentAsAttachment.Checked = template.SendDocumentAsAttachment ?? true;
        }

        protected override void SaveRecord(object record)
        {
            var template = (BulkEmailTemplate)record;
            template.Subject = txtSubject.Text;
            var profile = (BulkEmailProfile)cmbProfile.SelectedItem;
            // With no selection the template gets a null profile id; selecting the profile with Id
            // 3 stores 3. The cast gives both branches the type short?.
            template.EmailProfileId = profile == null ? (short?)null : profile.Id;
            template.HtmlDocumentTemplateId = ucSelectHtmlDocumentTemplate1.GetSelectedMessageTemplateId();
            template.SendDocumentAsAttachment = chkSendDocumentAsAttachment.Checked;
            _service.SaveTemplateWithTransaction(template);
        }
    }
}
