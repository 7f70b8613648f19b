/*
 * Pairs a document info record with a single property value record.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDASearchResult
    {
        IDADocumentInfo Document_Info { get; set; }

        IDADocumentPropertyValue Document_Property_Value { get; set; }
    }
}
