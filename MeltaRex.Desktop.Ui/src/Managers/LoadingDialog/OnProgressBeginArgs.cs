/*
 * Progress-start arguments: a nullable item count and a message.
 */
namespace MeltaRex.Desktop.Ui.Managers.LoadingDialog
{
    public class OnProgressBeginArgs
    {
        public int? NumOfItems { get; set; }
        public string Message { get; set; }
    }
}
