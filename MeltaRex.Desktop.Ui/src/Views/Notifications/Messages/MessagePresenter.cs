using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Context;


namespace MeltaRex.Desktop.Ui.Views.Notifications.Messages
{
    /// <summary>
    /// This class will provide the Business Logic for the messages.
    /// </summary>
    public class MessagePresenter : MeltaRex.Desktop.Ui.Base.MeltaRexAbstractPresenter, IMessagePresenter
    {

        public void DeleteMessage()
        {
        }


        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }


        /// <summary>
        /// Nothing is sent when sendToUser is null, empty or whitespace. The new notification is
        /// stored as unread and unopened, from the current user to the user of that login name,
        /// with the local time as its timestamp.
        /// </summary>
        public void Send(string sendToUser, string message, string savedSearchId)
        {
            if (sendToUser == null || sendToUser.Trim().Length == 0)
                return;

            if (sendToUser == null || sendToUser.Trim().Length == 0)
                return;

            NotificationService notificationService = new NotificationService();
            Notification notification =
                 NotificationService.CreateNotification(message,
                                                         false,
                                                         false,
                                                         DesktopContextBase.CurrentUserId,
                                                         DesktopContextBase.CurrentSession.SqlDataCache.GetUserInfoByLoginName(sendToUser).User_ID,
                                                         short.Parse(savedSearchId),
                                                         DateTime.Now,
                                                         null);

            notificationService.Insert(notification);


        }

    }
}
