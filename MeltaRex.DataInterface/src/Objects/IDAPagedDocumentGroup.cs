/*
 * Pairs a list of document info records with a separate total count, so the count need not equal
 * the list's length.
 */
using System.Collections.Generic;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDAPagedDocumentGroup
    {
        List<IDADocumentInfo> X_Documents { get; set; }
        int TotalNoOfDocuments { get; set; }
    }
}
