/*
 * Pairs an index type name with its tool-tip text as one argument.
 */
namespace MeltaRex.Desktop.Ui.Context {
    public class IndexTypeToolTipArgs {
        public string IndexTypeName;
        public string ToolTip;
    }
}
