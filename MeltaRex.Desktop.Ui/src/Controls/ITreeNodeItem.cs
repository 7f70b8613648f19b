/*
 * Lets a tree node item expose and replace one untyped stored value.
 */
namespace MeltaRex.Desktop.Ui.Controls
{
    public interface ITreeNodeItem
    {
        object GetValue();

        void SetValue(object value);
    }
}
