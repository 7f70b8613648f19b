/*
 * Holds one page of property values together with the total count of indexes across all pages.
 */
using System.Collections.Generic;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.PagedPropValueGroup
{
    public class PagedPropValueGroup : IDAPagedIndexGroup
    {
        public int TotalNoOfIndexes { get; set; }
        public List<PropValueAndType> IndexValueList { get; set; }
    }
}
