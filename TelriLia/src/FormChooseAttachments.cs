/*
 * Dialog that lists a mail's attachments for choosing. SetAttachmentList fills the box and a
 * parallel list, and SelectedAttachments maps the ticked rows back to Outlook attachments after
 * the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TelriLia
{
    /// <summary>
    /// Lists a mail's attachments, all ticked, so that the user picks the ones to file on their own.
    /// </summary>
    internal class FormChooseAttachments : Form
    {
        private readonly CheckedListBox lstAttachments = new CheckedListBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Holds the attachments in list order, so row i of the box is _attachments[i].
        /// </summary>
        private readonly List<Outlook.Attachment> _attachments = new List<Outlook.Attachment>();

        public FormChooseAttachments()
        {
            InitializeComponent();
        }

        public void SetAttachmentList(Outlook.Attachments attachments)
        {
            // Both lists are cleared together to keep rows and attachments aligned.
            _attachments.Clear();
            lstAttachments.Items.Clear();
            // Outlook collections count from 1.
            for (int i = 1; i <= attachments.Count; i++)
            {
                _attachments.Add(attachments.Item(i));
                lstAttachments.Items.Add(attachments.Item(i).FileName, true);
            }
        }

        public List<Outlook.Attachment> SelectedAttachments()
        {
            var selected = new List<Outlook.Attachment>();
            // With three attachments and the second unticked, CheckedIndices are 0 and 2, giving
            // the first and third attachments.
            foreach (int index in lstAttachments.CheckedIndices)
                selected.Add(_attachments[index]);
            return selected;
        }

        private void InitializeComponent()
        {
            this.lstAttachments.CheckOnClick = true;
            this.lstAttachments.Location = new Point(12, 12);
            this.lstAttachments.Size = new Size(360, 184);
            this.lstAttachments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnOk.Text = "File";
            this.btnOk.Location = new Point(216, 206);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(297, 206);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 241);
            this.Controls.AddRange(new Control[] { this.lstAttachments, this.btnOk, this.btnCancel });
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormChooseAttachments";
            this.Text = "Choose the attachments to file";
        }
    }
}
