using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Shows a rich text file as the program renders rich text (cover sheets, readme documents).
    /// </summary>
    public partial class RtfTestView : MeltaRexDockableView
    {
        public RtfTestView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1) == DialogResult.OK)
                richTextBox1.LoadFile(openFileDialog1.FileName);
        }
    }
}
