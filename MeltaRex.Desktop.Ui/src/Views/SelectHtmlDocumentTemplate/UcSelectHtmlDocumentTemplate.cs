/*
 * Fills a drop-down list with the HtmlDocumentTemplate records returned by
 * HtmlDocumentTemplateService and lets callers select or read the chosen template either by Id or
 * by Name. InitalizeComboBox must run before any lookup, because both Find methods scan the
 * combo's current Items. Selecting a key that is not in the list assigns -1 to SelectedIndex,
 * which leaves nothing selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.SelectHtmlDocumentTemplate
{
    public partial class UcSelectHtmlDocumentTemplate : UserControl
    {
        public UcSelectHtmlDocumentTemplate()
        {
            InitializeComponent();
            // Items are HtmlDocumentTemplate objects, so the list shows each one's Name property.
            cmbHtmlTemplate.DisplayMember = "Name";
            cmbHtmlTemplate.ValueMember = "Id";
        }

        internal void InitalizeComboBox()
        {
            LoadMessageTemplateDropdown();
        }
        internal void ClearMessageTemplateDropdown()
        {
            cmbHtmlTemplate.Items.Clear();
        }

        internal void SelectMessageTemplateInDropDown(int? messageTemplateId)
        {
            cmbHtmlTemplate.SelectedIndex = FindMessageTemplateInList(messageTemplateId);
        }
        /// <summary>
        /// Linear scan in Items order that returns the position of the first item whose Id equals
        /// the argument, or -1 when none does.
        /// </summary>
        int FindMessageTemplateInList(int? messageTemplateId)
        {
            var index = 0;
            foreach (HtmlDocumentTemplate item in cmbHtmlTemplate.Items)
            {
                if (item.Id == messageTemplateId) return index;
                index++;
            }
            return -1;
        }

        private void LoadMessageTemplateDropdown()
        {
            // Clearing first means repeated loads replace the entries instead of appending
            // duplicates.
            cmbHtmlTemplate.Items.Clear();
            cmbHtmlTemplate.Items.AddRange(GetMessageTemplateList().ToArray());
        }
        internal int? GetSelectedMessageTemplateId()
        {
            // Returns null after ClearMessageTemplateDropdown or when no item has been chosen.
            if (cmbHtmlTemplate.SelectedItem == null) return null;
            var messageTemplate = ((HtmlDocumentTemplate)cmbHtmlTemplate.SelectedItem);
            return messageTemplate.Id;
        }
        TList<HtmlDocumentTemplate> GetMessageTemplateList()
        {
            // A new service is created for each load, and the order of the returned list becomes
            // the display order.
            var service = new HtmlDocumentTemplateService();
            return service.GetAllWithTransaction();
        }

        internal void SelectTemplateInDropDown(string value)
        {
            cmbHtmlTemplate.SelectedIndex = FindTemplateInList(value);
        }
        int FindTemplateInList(string name)
        {
            var index = 0;
            foreach (HtmlDocumentTemplate item in cmbHtmlTemplate.Items)
            {
                // String equality is ordinal and case-sensitive, and the first of several
                // identically named templates wins.
                if (item.Name == name) return index;
                index++;
            }
            return -1;
        }
        internal string GetSelectedTemplateName()
        {
            if (cmbHtmlTemplate.SelectedItem == null) return null;
            var template = ((HtmlDocumentTemplate)cmbHtmlTemplate.SelectedItem);
            return template.Name;
        }
    }
}
