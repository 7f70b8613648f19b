using System;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.FriendlyMessage
{
    /// <summary>
    /// Shows one message to the user with a Continue button.
    /// </summary>
    public partial class UcFriendlyMessageView : MeltaRexUserControl
    {
        public UcFriendlyMessageView(string message)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            // The presenter writes the message into this view as it is made.
            _presenter = new FriendlyMessagePresenter(this, message);
            _presenter.View = this;
        }

        internal void SetMessage(string message)
        {
            lblMessage.Text = message;
        }

        internal void Close()
        {
            ParentForm.Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            ((FriendlyMessagePresenter)_presenter).Continue();
        }
    }
}
