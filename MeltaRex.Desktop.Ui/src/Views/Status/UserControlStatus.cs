using System;
using System.Windows.Forms;
using MeltaRex.DataInterface;

namespace MeltaRex.Desktop.Ui.Views.Status
{
    /// <summary>
    /// One running operation in the status window: its name, a progress bar stepped by the worker
    /// doing it, and a Cancel button that the worker polls through Cancelled.
    /// </summary>
    public partial class UserControlStatus : UserControl, IUserControlStatus
    {
        public UserControlStatus()
        {
            InitializeComponent();
        }

        public UserControlStatus(string operationName, int noOfItems) : this()
        {
            OperationName = operationName;
            lblOperation.Text = operationName;
            // An unknown number of items shows a moving bar instead of a count.
            if (noOfItems > 0)
                progressBar1.Maximum = noOfItems;
            else
                progressBar1.Style = ProgressBarStyle.Marquee;
        }

        public string OperationName { get; private set; }

        /// <summary>
        /// Set by the Cancel button; the worker stops at its next check.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// Moves the bar on by numberOfSteps and shows text when given. A negative count switches
        /// the bar to a moving one, for work whose size is not known.
        /// </summary>
        public void Step(string text, int numberOfSteps)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => Step(text, numberOfSteps)));
                return;
            }
            if (text != null)
                lblOperation.Text = OperationName + ": " + text;
            if (numberOfSteps < 0)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                return;
            }
            if (progressBar1.Style == ProgressBarStyle.Marquee) return;
            progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + numberOfSteps);
        }

        public void Cancel()
        {
            Cancelled = true;
            btnCancel.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }
    }
}
