/*
 * Exposes a document's ID, raw byte content and type string as get-only properties, so consumers
 * cannot assign them here.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDADocumentData
    {
        long Document_ID
        {
            get;
        }

        byte[] Document_Data
        {
            get;
        }

        string Document_Type
        {
            get;
        }
    }
}
