/*
 * Builds a list of workflow action options with values, to be applied in bulk by the presenter.
 * InitalizeControl must run once before the Add button does anything, because it fills the
 * option-type combo. Add and Edit both open the same select-value dialog through EditOption, and a
 * row or its cell changes only when that dialog returns OK. Update is handed entirely to
 * BulkIndexUpdaterPresenter, the presenter this control was built with.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.BulkIndexUpdater
{
    /// <summary>
    /// Runs workflow action options (property rules) over many documents at once: every document,
    /// or those a saved search finds. Each row of the grid is one option, its WorkflowActionOption
    /// in the row's Tag.
    /// </summary>
    public partial class UcBulkIndexUpdaterView : MeltaRexUserControl
    {
        /// <summary>
        /// One manager is reused for every dialog; it chooses the value form that fits the option
        /// being edited.
        /// </summary>
        private readonly FormSelectValueManager _selectValueManager = new FormSelectValueManager();
        /// <summary>
        /// Set on the first runtime call, so later calls neither refill the combo nor re-initialise
        /// the saved-search selector.
        /// </summary>
        private bool _isInitalized;

        public UcBulkIndexUpdaterView()
            : base(new BulkIndexUpdaterPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void InitalizeControl()
        {
            // In design mode nothing runs and the flag stays false, so a later runtime call still
            // initialises.
            if (_isInitalized || DesignMode) return;
            _isInitalized = true;
            ucSavedSearchSelector1.InitalizeControl();
            cmbActionOptionEnum.Items.Clear();
            foreach (var optionEnum in new WorkflowActionOptionEnumService().GetAll())
                cmbActionOptionEnum.Items.Add(optionEnum);
        }

        /// <summary>
        /// Shows each entity's Name while the item itself stays the entity, so SelectedItem can be
        /// cast back in btnAdd_Click.
        /// </summary>
        private void cmbActionOptionEnum_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((WorkflowActionOptionEnum)e.ListItem).Name;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var optionEnum = (WorkflowActionOptionEnum)cmbActionOptionEnum.SelectedItem;
            if (optionEnum == null) return;
            // A new option starts with an empty value, and only the dialog gives it one.
            var option = WorkflowActionOptionService.CreateWorkflowActionOption(optionEnum.ActionOptionEnumId, string.Empty, 0);
            // If the dialog is cancelled, no row is added and the new option is dropped.
            if (!EditOption(option)) return;
            // Rows.Add returns the new row's index, which is used to attach the option as the
            // row's Tag.
            var index = dataGridActionOption.Rows.Add(optionEnum.Name, option.Value);
            dataGridActionOption.Rows[index].Tag = option;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var row = dataGridActionOption.CurrentRow;
            if (row == null) return;
            var option = (WorkflowActionOption)row.Tag;
            if (EditOption(option)) row.Cells[colValue.Index].Value = option.Value;
        }

        private bool EditOption(WorkflowActionOption option)
        {
            var form = _selectValueManager.GetSelectValueFormForActionOption(option);
            if (FormManager.OpenFormDialogInCenterOfMainForm(form) != DialogResult.OK) return false;
            // The option is changed in place, so the object in a row's Tag already holds the new
            // value.
            option.Value = form.GetGeneratedValue();
            return true;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dataGridActionOption.CurrentRow != null)
                dataGridActionOption.Rows.Remove(dataGridActionOption.CurrentRow);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ((BulkIndexUpdaterPresenter)GetPresenter()).UpdateIndexes();
        }
    }
}
