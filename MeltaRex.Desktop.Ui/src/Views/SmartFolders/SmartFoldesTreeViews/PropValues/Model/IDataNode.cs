namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues.Model
{
    /// <summary>
    /// A node of the data that a model holds in its DataPool.
    /// </summary>
    public interface IDataNode
    {
    }
}
