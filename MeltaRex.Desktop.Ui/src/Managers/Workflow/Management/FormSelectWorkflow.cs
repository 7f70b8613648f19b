using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Workflow.UseCases;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Adds preset workflows: the workflows of a workflow file (as the super admin's export writes
    /// it) are imported beside the ones already there, to be tailored in Create/Manage workflow.
    /// </summary>
    public partial class FormSelectWorkflow : Form
    {
        public FormSelectWorkflow()
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1) == DialogResult.OK)
                txtPath.Text = openFileDialog1.FileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPath.Text)) return;
            new WorkflowXmlImporter(DesktopContextBase.CurrentSession, txtPath.Text, false).Execute();
            DesktopContextBase.CurrentSession.SqlDataCache.LoadWorkflows();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
