/*
 * Removes a given security access entry from a node and from the nodes and documents beneath it,
 * all in one transaction. ItemsChanged then holds the count the security manager returns.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityDocAndNodeAccessDeleter_AlsoApplyToSubNodes
    {
        private SessionBase _session;
        private readonly Entities.SecurityAccess _access;
        private readonly long _checkBit;
        private readonly int _nodeId;
        private readonly short _userId;
        public long ItemsChanged = 0;
        public SecurityDocAndNodeAccessDeleter_AlsoApplyToSubNodes(SessionBase session, Entities.SecurityAccess access, int nodeId, short userId, long checkBit)
        {
            _session = session;
            _access = access;
            _nodeId = nodeId;
            _userId = userId;
            _checkBit = checkBit;
        }
        public void Execute()
        {
            Transaction m_OO_Transaction = new Transaction(_session);
            // The manager is built on the transaction so its deletes join it, and the transaction
            // is started before the delete call.
            BLSecurityManager loManager = new BLSecurityManager(m_OO_Transaction);
            m_OO_Transaction.Start_Transaction();
            // Recursive over nodes and documents, as the inserter adds it; if the call throws, the
            // commit below is skipped and ItemsChanged stays 0.
            ItemsChanged = loManager.Delete_Security_Access_FromObjects_WithParentNodeID(_access, _nodeId, true,
                (int) (Entities.SecurityAccess.Object_Type_Bit_Enum.NODE | Entities.SecurityAccess.Object_Type_Bit_Enum.DOCUMENT), _userId, _checkBit);
            m_OO_Transaction.Commit_Transaction();

        }
    }
}
