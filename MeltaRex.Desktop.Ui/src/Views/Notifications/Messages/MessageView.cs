using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Messages
{
    /// <summary>
    /// Sends a notification to another user: a message with a saved search attached.
    /// </summary>
    public partial class MessageView : MeltaRexDialogBox
    {
        private readonly MessagePresenter _presenter = new MessagePresenter();

        public MessageView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            cmbSendTo.DisplayMember = "Display_Name";
            cmbSendTo.DataSource = DesktopContextBase.CurrentSession.SqlDataCache.GetUserInfos();
            ucSavedSearchSelector1.InitalizeControl();
        }

        public override MeltaRexAbstractPresenter GetPresenter()
        {
            return _presenter;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var savedSearchId = ucSavedSearchSelector1.GetGeneratedValue();
            if (cmbSendTo.SelectedItem == null || savedSearchId.Length == 0)
            {
                MessageManager.Show_Warning("Select who the message goes to and the saved search it carries.");
                return;
            }
            _presenter.Send(((Domain.UserInfo.UserInfo)cmbSendTo.SelectedItem).User_Login_Name, txtMessage.Text, savedSearchId);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
