using System;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.Notifications
{
    /// <summary>
    /// The notifications the user sent (first tab) and received (second tab), with sending a new
    /// message and deleting one.
    /// </summary>
    public partial class UcNotificationsView : MeltaRexUserControl
    {
        public UcNotificationsView()
            : base(new NotificationsPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// The grid of the tab shown.
        /// </summary>
        internal MeltaRexUserControl GetActiveView()
        {
            return (MeltaRexUserControl)tabControl1.SelectedTab.Controls[0];
        }

        private NotificationsPresenter Presenter
        {
            get { return (NotificationsPresenter)GetPresenter(); }
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            Presenter.SendMessage();
            Presenter.RefreshControl();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Presenter.DeleteMessage();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Presenter.RefreshControl();
        }
    }
}
