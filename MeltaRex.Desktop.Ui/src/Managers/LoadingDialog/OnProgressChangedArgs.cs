/*
 * Argument class carrying only a message string.
 */
namespace MeltaRex.Desktop.Ui.Managers.LoadingDialog
{
    public class OnProgressChangedArgs
    {
        public string Message { get; set; }
    }
}
