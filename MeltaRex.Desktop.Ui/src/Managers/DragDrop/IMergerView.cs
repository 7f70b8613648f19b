/*
 * Lets merge code ask its view to refresh after a merge has finished.
 */
namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    internal interface IMergerView
    {
        void RefreshViewAfterMerge();
    }
}
