/*
 * Asks whether a previewed change is accepted and returns true when it is.
 */
namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    internal interface IChangesPreviewAccepter
    {
        bool IsChangesAccepted(string temp);
    }
}
