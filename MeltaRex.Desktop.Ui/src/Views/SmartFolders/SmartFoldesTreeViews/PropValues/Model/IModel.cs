/*
 * Model exposing a DataPool of data nodes and two ImportDataModel overloads, one taking objects.
 */
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues.Model
{
    public interface IModel
    {
        List<IDataNode> DataPool { get; }
        void ImportDataModel();
        void ImportDataModel(List<object> nodes);
    }
}
