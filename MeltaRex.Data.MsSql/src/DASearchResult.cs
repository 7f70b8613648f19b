/*
 * Pairs one document's info with one of its property values; both are plain settable slots with no
 * checks, null until assigned.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;


using MeltaRex.DataInterface.Objects;
using MeltaRex.DataInterface;

namespace MeltaRex.Data.MsSql
{
    public class DASearchResult : IDASearchResult
    {

        #region Public Property Access
        public IDADocumentInfo Document_Info { get; set; }

        public IDADocumentPropertyValue Document_Property_Value { get; set; }
        #endregion

    }
}
