namespace MeltaRex.Desktop.Ui.Context {
    /// <summary>
    /// Arguments passed to SetIndexValueGradeView.
    /// </summary>
    public class SetIndexValueGradeArgs {
        public int indexId;
    }
}
