/*
 * Shows one drop-down list of bulk e-mail templates. InitalizeComboBox fills it from
 * BulkEmailTemplateService, and callers then select an entry by template id or by name and read
 * the selected id or name back. Items are added directly rather than bound, and each shows its
 * Name with Id as its value. Selecting before the list is loaded finds nothing and clears the
 * selection.
 */
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SelectEmailTemplate
{
    public partial class UcSelectEmailTemplate : UserControl
    {
        public UcSelectEmailTemplate()
        {
            InitializeComponent();
            cmbHtmlTemplate.DisplayMember = "Name";
            cmbHtmlTemplate.ValueMember = "Id";
        }

        internal void InitalizeComboBox()
        {
            LoadMessageTemplateDropdown();
        }

        internal void ClearMessageTemplateDropdown()
        {
            this.cmbHtmlTemplate.Items.Clear();
        }

        internal void SelectMessageTemplateInDropDown(int? messageTemplateId)
        {
            // A value that matches no item gives -1, which clears the selection instead of
            // throwing.
            this.cmbHtmlTemplate.SelectedIndex = FindMessageTemplateInList(messageTemplateId);
        }

        /// <summary>
        /// Linear scan that returns the index of the first item whose Id equals the argument, so
        /// duplicates resolve to the earliest one; the foreach cast expects every item to be a
        /// BulkEmailTemplate.
        /// </summary>
        private int FindMessageTemplateInList(int? messageTemplateId)
        {
            int retVal = 0;
            foreach (BulkEmailTemplate messageTemplate in this.cmbHtmlTemplate.Items)
            {
                if (messageTemplate.Id == messageTemplateId)
                    return retVal;

                retVal++;
            }
            return -1;
        }

        private void LoadMessageTemplateDropdown()
        {
            // The list is cleared first so that a reload replaces the items instead of appending a
            // second copy.
            this.cmbHtmlTemplate.Items.Clear();
            this.cmbHtmlTemplate.Items.AddRange(GetMessageTemplateList().ToArray());
        }

        internal int? GetSelectedMessageTemplateId()
        {
            if (this.cmbHtmlTemplate.SelectedItem == null)
                return null;
            else
            {
                BulkEmailTemplate emailTemplate = (BulkEmailTemplate) this.cmbHtmlTemplate.SelectedItem;
                return emailTemplate.Id;
            }
        }

        private TList<BulkEmailTemplate> GetMessageTemplateList()
        {
            BulkEmailTemplateService service = new BulkEmailTemplateService();
            return service.GetAllWithTransaction();
        }

        internal void SelectTemplateInDropDown(string value)
        {
            this.cmbHtmlTemplate.SelectedIndex = FindTemplateInList(value);
        }

        /// <summary>
        /// Same scan as the id lookup, but with case-sensitive ordinal string equality on Name; for
        /// example, items named "A" and "B" give 1 for "B" and -1 for "b".
        /// </summary>
        private int FindTemplateInList(string name)
        {
            int retVal = 0;
            foreach (BulkEmailTemplate messageTemplate in this.cmbHtmlTemplate.Items)
            {
                if (messageTemplate.Name == name)
                    return retVal;

                retVal++;
            }
            return -1;
        }

        internal string GetSelectedTemplateName()
        {
            if (this.cmbHtmlTemplate.SelectedItem == null)
                return null;
            else
            {
                BulkEmailTemplate emailTemplate = (BulkEmailTemplate) this.cmbHtmlTemplate.SelectedItem;
                return emailTemplate.Name;
            }
        }
    }
}
