using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Managers.LoadingDialog
{
    /// <summary>
    /// The progress window of UiProgressBar: a message, a bar stepped once an item (or moving
    /// when the count is not known) and a Cancel button. It runs on its own thread, so the calls
    /// that change it from elsewhere are marshalled to it.
    /// </summary>
    public partial class FormLoadingDialog : Form
    {
        public FormLoadingDialog()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        public bool Cancelled { get; set; }

        /// <summary>
        /// Set once the window is shown, so that it can be stepped and closed.
        /// </summary>
        public bool IsLoaded { get; private set; }

        public Button BtnCancel()
        {
            return btnCancel;
        }

        public void SetupLoadingScreenWithProgress(int noOfItems, string message)
        {
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Maximum = Math.Max(noOfItems, 1);
            lblMessage.Text = message;
        }

        public void SetupLoadingScreenWithNoProgress(string message)
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
            lblMessage.Text = message;
        }

        public void SetMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetMessage(message)));
                return;
            }
            lblMessage.Text = message;
        }

        public void SetNoOfItems(int noOfItems)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetNoOfItems(noOfItems)));
                return;
            }
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Value = 0;
            progressBar1.Maximum = Math.Max(noOfItems, 1);
        }

        public void StepProgress(string objectBeingProcessed)
        {
            if (!string.IsNullOrEmpty(objectBeingProcessed))
                lblItem.Text = objectBeingProcessed;
            if (progressBar1.Style != ProgressBarStyle.Marquee && progressBar1.Value < progressBar1.Maximum)
                progressBar1.Value++;
        }

        public void CloseDialog()
        {
            IsLoaded = false;
            Close();
        }

        private void FormLoadingDialog_Shown(object sender, EventArgs e)
        {
            IsLoaded = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;
            btnCancel.Enabled = false;
            lblMessage.Text = "Cancelling...";
        }
    }
}
