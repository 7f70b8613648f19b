/*
 * Exposes a document ID and its preview bytes as get-only properties.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDADocumentPreview
    {
        long Document_ID
        {
            get;
        }
        byte[] Document_Preview_Data
        {
            get;
        }
    }
}
