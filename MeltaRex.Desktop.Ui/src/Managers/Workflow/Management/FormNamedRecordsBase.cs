using System;
using System.Collections;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Base of the workflow settings dialogs that keep a list of named records (templates, data
    /// sources): the list on the left, a box to create a record by name, a button to remove the
    /// selected one, and the selected record's details in pnlDetails, written back by Save. Closing
    /// with OK selects the record; GetGeneratedValue is its name.
    /// </summary>
    public abstract partial class FormNamedRecordsBase : FormSelectValueBase
    {
        protected FormNamedRecordsBase()
        {
            InitializeComponent();
        }

        protected abstract IList GetRecords();

        protected abstract string GetName(object record);

        /// <summary>
        /// Creates a record with this name; the name is not taken yet.
        /// </summary>
        protected abstract void CreateRecord(string name);

        protected abstract bool NameExists(string name);

        protected abstract void DeleteRecord(object record);

        /// <summary>
        /// Fills the detail controls from the record.
        /// </summary>
        protected abstract void ShowRecord(object record);

        /// <summary>
        /// Writes the detail controls into the record and stores it.
        /// </summary>
        protected abstract void SaveRecord(object record);

        protected object SelectedRecord
        {
            get { return lstRecords.SelectedItem; }
        }

        public override string GetGeneratedValue()
        {
            return SelectedRecord == null ? string.Empty : GetName(SelectedRecord);
        }

        /// <summary>
        /// Fills the list and selects the record of this name, if any.
        /// </summary>
        protected void RefreshRecords(string selectName)
        {
            lstRecords.Items.Clear();
            foreach (var record in GetRecords())
            {
                var index = lstRecords.Items.Add(record);
                if (GetName(record) == selectName) lstRecords.SelectedIndex = index;
            }
            pnlDetails.Enabled = SelectedRecord != null;
        }

        private void lstRecords_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = GetName(e.ListItem);
        }

        private void lstRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlDetails.Enabled = SelectedRecord != null;
            if (SelectedRecord != null) ShowRecord(SelectedRecord);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            var name = txtCreate.Text.Trim();
            if (name.Length == 0) return;
            if (NameExists(name))
            {
                MessageManager.Show_Warning("The name " + name + " is already used.");
                return;
            }
            CreateRecord(name);
            txtCreate.Text = string.Empty;
            RefreshRecords(name);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (SelectedRecord == null) return;
            if (MessageManager.Show_Question_YesNo("Remove " + GetName(SelectedRecord) + "?") == DialogResult.No) return;
            DeleteRecord(SelectedRecord);
            RefreshRecords(null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedRecord == null) return;
            SaveRecord(SelectedRecord);
            RefreshRecords(GetName(SelectedRecord));
        }
    }
}
