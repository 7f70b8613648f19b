/*
 * A plain container implementing IDAPagedDocumentGroup that holds a list of Doc entities, a list
 * of IDADocumentInfo records and a total count, all freely settable with no check between them.
 */
using System.Collections.Generic;

using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Docs.Entities;


namespace MeltaRex.Domain.PagedDocGroup
{
    public class PagedDocGroup : IDAPagedDocumentGroup
    {
        public List<Doc> Documents { get; set; }

        public List<IDADocumentInfo> X_Documents
        {
            get;
            set;
        }

        public int TotalNoOfDocuments
        {
            get;
            set;
        }
    }
}
