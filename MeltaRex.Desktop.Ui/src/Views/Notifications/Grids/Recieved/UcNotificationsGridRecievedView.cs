/*
 * Received-notifications grid that adds nothing to UcNotificationsGridBase; it only binds the
 * shared layout to a NotificationsGridRecievedPresenter.
 */
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Recieved
{
    /// <summary>
    /// The notifications the user received.
    /// </summary>
    internal class UcNotificationsGridRecievedView : UcNotificationsGridBase
    {
        internal UcNotificationsGridRecievedView(NotificationsGridRecievedPresenter presenter)
            : base(presenter)
        {
        }
    }
}
