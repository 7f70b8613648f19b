/*
 * Holds a single document id in a public, mutable field.
 */
namespace MeltaRex.Desktop.Ui.Views
{
    public class AdditionalXmlArgs
    {
        public int documentId;
    }
}
