/*
 * Shows an encrypted log file as text. Its bytes are decrypted to a string, a line break is put
 * after every '>', and the box scrolls to the end. If reading or decrypting fails, the exception
 * text is shown instead.
 */
using System.IO;
using System.Windows.Forms;
using MeltaRex.Domain.Managers;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    internal class UcMeltaRexErrorLogReader : UserControl
    {
        internal static bool PreviewLoading;
        private TextBox txtMessage;

        public UcMeltaRexErrorLogReader()
        {
            InitializeComponent();
            txtMessage.ReadOnly = false;
            txtMessage.ScrollBars = ScrollBars.Vertical;
        }

        internal void LoadErrorLog(string path)
        {
            try
            {
                byte[] byteArray = File.ReadAllBytes(path);
                string OLerr = BLSecurityManager.RijndaelDecryptionToString(byteArray);
                // For example, "<a><b>" becomes "<a>", a new line, "<b>", a new line.
                OLerr = OLerr.Replace(">", ">" + System.Environment.NewLine);
                txtMessage.Text = OLerr;
                // The caret is moved to the end so that ScrollToCaret brings the last entries into
                // view.
                txtMessage.SelectionStart = txtMessage.TextLength;
                txtMessage.ScrollToCaret();
            }
            catch (System.Exception ex)
            {
                txtMessage.Text = ex.ToString();
                // This code never sets ReadOnly back to false, so the box stays read-only after a
                // failure.
                txtMessage.ReadOnly = true;
            }
        }



        internal void Clear()
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(218, 220);
            this.txtMessage.TabIndex = 0;
            // 
            // UcMeltaRexErrorLogReader
            // 
            this.Controls.Add(this.txtMessage);
            this.Name = "UcMeltaRexErrorLogReader";
            this.Size = new System.Drawing.Size(218, 220);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
