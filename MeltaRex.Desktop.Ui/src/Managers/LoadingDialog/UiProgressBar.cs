/*
 * Wraps a FormLoadingDialog behind IUiProgressBar. ShowLoadingDialog opens one dialog at a time,
 * Step and SetMessage feed it, Close ends it, and its Cancel button raises OnCancelled. On Windows
 * the dialog runs a modal loop on a new thread, so Close and Step marshal to it with BeginInvoke;
 * elsewhere it is shown modelessly on the calling thread. Every public member other than the
 * ShowLoadingDialog overloads does nothing, or returns false, before a dialog exists.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.ProgressBar;

namespace MeltaRex.Desktop.Ui.Managers.LoadingDialog
{
    public class UiProgressBar : IUiProgressBar
    {
        public delegate void OnCancelledEvent(object sender, EventArgs args);

        /// <summary>
        /// Raised only from the dialog's Cancel button, with this UiProgressBar as sender. Cancel()
        /// sets the flag without raising it.
        /// </summary>
        public event OnCancelledEvent OnCancelled;
        private FormLoadingDialog _progressDialog;
        /// <summary>
        /// Set when a dialog is requested and cleared in Close; guards against opening a second dialog.
        /// </summary>
        private bool isProcessRunning = false;

        /// <summary>
        /// Both this and IsCancelled read the same dialog flag and report false before the first
        /// dialog is created.
        /// </summary>
        public bool Cancelled
        {
            get { if (_progressDialog == null) return false;
                return _progressDialog.Cancelled; }
        }

        bool IUiProgressBar.Cancelled()
        {
            if (_progressDialog == null) return false;
            return _progressDialog.Cancelled;
        }

        public bool IsCancelled
        {
            get
            {
                if (_progressDialog == null) return false;
                return _progressDialog.Cancelled;
            }
        }

        public void SetMessage(string message)
        {
            if (_progressDialog == null) return;
            _progressDialog.SetMessage(message);
        }

        public void ShowLoadingDialog(int? noOfItems, string message)
        {
            // A second request while one is active shows a message box and leaves the current
            // dialog in place.
            if (isProcessRunning)
            {
                MessageBox.Show("A process is already running.");
                return;
            }
            isProcessRunning = true;
            _progressDialog = new FormLoadingDialog();
            _progressDialog.BtnCancel().Click += new EventHandler(Cancel_Click);
            // Off Windows (Mono's X11 windows share one display connection, and a second thread
            // pumping a dialog loop takes the first thread's window events) the dialog is shown
            // without a loop of its own on the calling thread.
            bool isOwnThread = Environment.OSVersion.Platform == PlatformID.Win32NT;
            ThreadStart show = () =>
                {
                    isProcessRunning = true;
                    // With a count, e.g. 5, the dialog is set up by
                    // SetupLoadingScreenWithProgress(5, message); a null count uses the
                    // no-progress setup.
                    if (noOfItems.HasValue)
                        _progressDialog.SetupLoadingScreenWithProgress(noOfItems.Value, message);
                    else
                        _progressDialog.SetupLoadingScreenWithNoProgress(message);
                    _progressDialog.TopMost = true;
                    if (!isOwnThread)
                    {
                        _progressDialog.Show();
                        return;
                    }
                    // ShowDialog blocks the dialog thread, so the lines after it run only once the
                    // dialog has closed.
                    _progressDialog.ShowDialog();
                    var mainView = FormManager.GetOpenFormByName("MainView");
                    if (mainView != null)
                        _progressDialog.StartPosition = FormStartPosition.CenterScreen;
                };
            if (isOwnThread)
                new Thread(show).Start();
            else
                show();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            if (OnCancelled != null)
                OnCancelled(this, new EventArgs());
        }

        public void SetNoOfItems(int noOfItems)
        {
            if (_progressDialog == null) return;
            _progressDialog.SetNoOfItems(noOfItems);
        }

        public void ShowLoadingDialog(string message)
        {
            ShowLoadingDialog(null, message);
        }

        public void Close()
        {
            if (_progressDialog == null) return;
            if (_progressDialog.IsDisposed) return;
            // Pumps messages on the caller until the dialog reports it is loaded, so a dialog
            // owned by this thread can finish loading before the close is sent.
            while (!_progressDialog.IsLoaded)
                Application.DoEvents();
            // The local copy keeps the queued close aimed at this dialog even if _progressDialog
            // is replaced later.
            var dialog = _progressDialog;
            // On the Windows path the dialog belongs to its own thread; BeginInvoke queues
            // CloseDialog there and returns without waiting.
            if (dialog.InvokeRequired)
                dialog.BeginInvoke(new Action(() => dialog.CloseDialog()));
            else
                _progressDialog.CloseDialog();
            // Cleared as soon as the close is requested, so the next ShowLoadingDialog call can
            // proceed.
            isProcessRunning = false;
        }

        public void Cancel()
        {
            if (_progressDialog == null) return;
            _progressDialog.Cancelled = true;
        }

        public void Step(string objectBeingProcessed)
        {
            if (_progressDialog == null) return;
            if (_progressDialog.IsDisposed) return;
            // Once the dialog is cancelled or disposed, steps are dropped silently.
            if (_progressDialog.Cancelled) return;
            // Busy-waits until the dialog reports it is loaded, so no step reaches a dialog that
            // is still loading.
            while (_progressDialog == null || !_progressDialog.IsLoaded)
            { }

            var dialog = _progressDialog;
            if (dialog.InvokeRequired)
                dialog.BeginInvoke(new Action(() => dialog.StepProgress(objectBeingProcessed)));
            else
                _progressDialog.StepProgress(objectBeingProcessed);
        }

    }
}
