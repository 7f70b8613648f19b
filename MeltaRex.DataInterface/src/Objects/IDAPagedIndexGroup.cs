/*
 * Pairs a list of document property values with a separately settable total index count.
 */
using System.Collections.Generic;

namespace MeltaRex.DataInterface.Objects
{
    public class IDAPagedIndexGroup
    {
        public int TotalNoOfIndexes { get; set; }
        public List<IDADocumentPropertyValueAndType> IndexList { get; set; }
    }
}
