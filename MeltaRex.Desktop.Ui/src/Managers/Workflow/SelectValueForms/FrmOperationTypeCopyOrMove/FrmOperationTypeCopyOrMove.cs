using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.FrmOperationTypeCopyOrMove
{
    /// <summary>
    /// Chooses whether a workflow stage copies or moves its documents; the value is "Copy" or
    /// "Move".
    /// </summary>
    public partial class FrmOperationTypeCopyOrMove : FormSelectValueBase
    {
        public FrmOperationTypeCopyOrMove(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            cmbOperation.Items.AddRange(new object[] {"Copy", "Move"});
            cmbOperation.SelectedItem = value == "Move" ? "Move" : "Copy";
        }

        public override string GetGeneratedValue()
        {
            return (string) cmbOperation.SelectedItem;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
