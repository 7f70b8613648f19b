using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Asks why a change is made, for the change history that VERS compliance keeps; ChangeText
    /// stays null when the user cancels.
    /// </summary>
    public partial class ChangeDetailsHistoryView : MeltaRexDialogBox
    {
        public ChangeDetailsHistoryView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "ChangeDetailsHistoryView";
        }

        public string ChangeText { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtChangeText.Text)) return;
            ChangeText = txtChangeText.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
