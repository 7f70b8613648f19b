/*
 * Looks up the Sequence record whose key equals the document ID. A negative ID returns null
 * without a service call.
 */
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Sequence
{
    public class SequenceUtility
    {
        public static MeltaRex.NetTiers.Entities.Sequence GetDocumentSequenceCode(int documentId)
        {
            // Zero is not filtered out here and is still passed to GetById.
            if (documentId < 0)
                return null;

            SequenceService service = new SequenceService();
            return service.GetById(documentId);

        }
    }
}
