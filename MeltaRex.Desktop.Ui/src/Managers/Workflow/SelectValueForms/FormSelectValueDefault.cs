using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Edits an option value as plain text, for the options that have no dialog of their own.
    /// </summary>
    public partial class FormSelectValueDefault : FormSelectValueBase
    {
        public FormSelectValueDefault(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            txtValue.Text = value;
        }

        public override string GetGeneratedValue()
        {
            return txtValue.Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
