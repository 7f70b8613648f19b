/*
 * Sent-notifications grid that adds nothing to UcNotificationsGridBase; it only binds the shared
 * layout to a NotificationsGridSentPresenter.
 */
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases;

namespace MeltaRex.Desktop.Ui.Views.Notifications.Grids.Sent
{
    /// <summary>
    /// The notifications the user sent.
    /// </summary>
    internal class UcNotificationsGridSentView : UcNotificationsGridBase
    {
        internal UcNotificationsGridSentView(NotificationsGridSentPresenter presenter)
            : base(presenter)
        {
        }
    }
}
