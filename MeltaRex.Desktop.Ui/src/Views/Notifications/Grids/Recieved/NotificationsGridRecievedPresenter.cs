/*
 * Fills the received-notifications grid as an override of NotificationsPresenterBase.
 * IntializeGrid sets the column order with the receive time first. RefreshGrid fetches the
 * notifications sent to the current user and passes them to the base class's LoadGridList.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Recieved {
    internal class NotificationsGridRecievedPresenter : NotificationsPresenterBase {
        internal override void IntializeGrid() {
            // Columns appear in list order, so RecievedOn is leftmost and SentOn is last.
            var colNames = new List<NotificationColumns>() { NotificationColumns.RecievedOn,
                NotificationColumns.Message,
                NotificationColumns.Attachement,
                NotificationColumns.Opened,
                NotificationColumns.Read,
                NotificationColumns.Sender,
                NotificationColumns.SentOn};
            ArrangeColumnOrder(colNames);
        }

        internal override void RefreshGrid() {
            // A new service is created on every refresh.
            var service = new NotificationService();
            // Filters by recipient: only notifications whose SentTo user is the current user.
            var notifications = service.GetBySentToUserId(DesktopContextBase.CurrentUserId);
            LoadGridList(notifications);

        }
    }
}
