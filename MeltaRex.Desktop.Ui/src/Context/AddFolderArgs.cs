namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to AddFolderView.
    /// </summary>
    public class AddFolderArgs {
        public bool IsNewFolder;
        /// <summary>
        /// The parent DocNode of a new folder (null for a top folder), or the DocNode or PropValue
        /// being edited.
        /// </summary>
        public object selectedTreeObject;
    }
}
