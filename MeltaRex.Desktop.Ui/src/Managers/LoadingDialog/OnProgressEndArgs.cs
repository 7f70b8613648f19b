/*
 * Empty argument class; it carries no data, only its type.
 */
namespace MeltaRex.Desktop.Ui.Managers.LoadingDialog
{
    public class OnProgressEndArgs
    {
    }
}
