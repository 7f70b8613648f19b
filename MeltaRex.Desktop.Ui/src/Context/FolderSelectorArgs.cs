/*
 * Carries a selected tree object and a status flag together.
 */
namespace MeltaRex.Desktop.Ui.Context {
    public class FolderSelectorArgs {
        public object SelectedTreeObject;
        public bool UseStatus;
    }
}
