/*
 * Distinguishes two refresh causes: a document update and a received notification.
 */
namespace MeltaRex.Desktop.Ui.Context.DesktopTimers.UiRefresher
{
    internal enum RefreshTypeEnum
    {
        DocUpdated,
        NotificationRecieved,
    }
}
