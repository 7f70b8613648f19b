/*
 * Replaces the file of the document in Selected_Document_Info, which the caller sets before
 * showing the dialog; OnLoad puts its ID and file name in the header label. Clicking the path box
 * opens a file picker, and OK closes the dialog with DialogResult.OK only when DocUpdater reports
 * success.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles.V002;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Replaces the file of a document with another, as a new version or over the current one.
    /// </summary>
    public partial class UpdateDocumentView : MeltaRexDialogBox
    {
        public UpdateDocumentView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "UpdateDocumentView";
            txtFilePath.Click += txtFilePath_Click;
        }

        /// <summary>
        /// When null, the header stays blank and OK does nothing.
        /// </summary>
        public Doc Selected_Document_Info { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Selected_Document_Info != null)
                lblDocument.Text = Selected_Document_Info.Document_ID + ": " + Selected_Document_Info.File_Name;
        }

        private void txtFilePath_Click(object sender, EventArgs e)
        {
            // A cancelled picker keeps the earlier path.
            using (var dialog = new OpenFileDialog())
                if (FormManager.OpenCommonDialogInCenterOfMainForm(dialog) == DialogResult.OK)
                    txtFilePath.Text = dialog.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A missing file ignores the click and leaves the dialog open.
            if (Selected_Document_Info == null || !File.Exists(txtFilePath.Text)) return;
            // The two flags are always opposite: checked sends true, false.
            var updated = new DocUpdater(DesktopContextBase.CurrentSession).Update_Document(chkSameVersion.Checked, !chkSameVersion.Checked,
                Selected_Document_Info.Document_ID, txtFilePath.Text, null);
            if (updated)
                DialogResult = DialogResult.OK;
        }
    }
}
