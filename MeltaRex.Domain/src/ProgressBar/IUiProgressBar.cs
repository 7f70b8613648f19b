/*
 * Progress dialog that is shown with an optional item count and a message, advanced with Step,
 * polled through Cancelled and then closed.
 */
namespace MeltaRex.Domain.ProgressBar
{
    public interface IUiProgressBar
    {
        void ShowLoadingDialog(int? noOfItems, string message);
        void Step(string objectBeingProcessed);
        bool Cancelled();
        void Close();
    }
}
