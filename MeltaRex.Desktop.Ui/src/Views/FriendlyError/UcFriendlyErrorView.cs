/*
 * Displays an error through a passive view. Each button click is handed to the
 * FriendlyErrorPresenter given to the base class. The internal methods let the presenter fill the
 * message label, reveal the details box or close the window.
 */
using System;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.FriendlyError
{
    /// <summary>
    /// Shows an error's message, with its full details on request and a button that sends the
    /// error report.
    /// </summary>
    public partial class UcFriendlyErrorView : MeltaRexUserControl
    {
        public UcFriendlyErrorView(Exception exception)
            : base(new FriendlyErrorPresenter())
        {
            // The controls must exist before the theme is applied to them and before the presenter
            // receives the exception.
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            Presenter.SetException(exception);
        }

        private FriendlyErrorPresenter Presenter
        {
            // The base class keeps the presenter under a general type, so it is cast back here.
            get { return (FriendlyErrorPresenter)GetPresenter(); }
        }

        internal void SetErrorMessage(string errorMessage)
        {
            lblMessage.Text = errorMessage;
        }

        internal void ShowDetails(string details)
        {
            txtDetails.Text = details;
            txtDetails.Visible = true;
        }

        internal void Close()
        {
            // This closes the whole form that hosts the control, so the control must already sit
            // on a form.
            ParentForm.Close();
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            Presenter.DetailsClicked();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Presenter.SendToMeltaRexClicked();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Presenter.ContinueClicked();
        }
    }
}
