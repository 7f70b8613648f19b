using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases
{
    /// <summary>
    /// A grid of notifications, one row each. Its columns are created in the order of
    /// NotificationsPresenterBase.NotificationColumns, which the presenters then rearrange.
    /// </summary>
    public partial class UcNotificationsGridBase : MeltaRexUserControl
    {
        public UcNotificationsGridBase()
        {
            InitializeComponent();
        }

        public UcNotificationsGridBase(MeltaRexAbstractPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void ClearGrid()
        {
            grid.Rows.Clear();
        }

        internal void ClearSelection()
        {
            grid.ClearSelection();
        }

        /// <summary>
        /// The cells are filled by column name, so the row is right whatever order the columns
        /// are in.
        /// </summary>
        internal void AddRow(Notification notification)
        {
            var userManager = new BLUserManager(DesktopContextBase.CurrentSession);
            var row = grid.Rows[grid.Rows.Add()];
            row.Tag = notification;
            row.Cells[colSentOn.Name].Value = notification.SentOn;
            row.Cells[colSender.Name].Value = notification.SentByUserId == null ? string.Empty : userManager.ReadDisplayNameByUserId(notification.SentByUserId.Value);
            row.Cells[colMessage.Name].Value = notification.Message;
            row.Cells[colRead.Name].Value = notification.IsRead;
            row.Cells[colOpened.Name].Value = notification.IsOpened;
            row.Cells[colAttachement.Name].Value = notification.SavedSearchIdSource == null ? (object)notification.SavedSearchId : notification.SavedSearchIdSource.SearchDisplayName;
            row.Cells[colRecievedOn.Name].Value = notification.RecievedOn;
        }
    }
}
