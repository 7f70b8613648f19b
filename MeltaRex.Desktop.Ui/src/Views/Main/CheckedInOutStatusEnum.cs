/*
 * Two lock states; UnLocked is 0, so it is the default.
 */
namespace MeltaRex.Desktop.Ui.Views.Main
{
    public enum CheckedInOutStatusEnum
    {
        UnLocked,
        Locked
    }
}
