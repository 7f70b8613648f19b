/*
 * Fills the sent-notifications grid as an override of NotificationsPresenterBase. It mirrors the
 * received grid, but SentOn comes first and the query selects notifications the current user sent.
 * The base class's LoadGridList receives the result.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Sent {
    internal class NotificationsGridSentPresenter : NotificationsPresenterBase {
        internal override void IntializeGrid() {
            // List order is display order, so SentOn is leftmost and Sender is last.
            var colNames = new List<NotificationColumns>() { NotificationColumns.SentOn,
          NotificationColumns.Message,
                NotificationColumns.Attachement,
                NotificationColumns.Opened,
                NotificationColumns.Read,
                NotificationColumns.RecievedOn,
                NotificationColumns.Sender};
            ArrangeColumnOrder(colNames);
        }

        internal override void RefreshGrid() {
            var service = new NotificationService();
            // Filters by sender: only notifications sent by the current user.
            var notifications = service.GetBySentByUserId(DesktopContextBase.CurrentUserId);
            LoadGridList(notifications);
        }
    }
}
