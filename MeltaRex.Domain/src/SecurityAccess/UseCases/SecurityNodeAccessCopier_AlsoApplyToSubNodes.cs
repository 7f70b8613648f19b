/*
 * Copies a node's security access onto the objects beneath it within one transaction, and records
 * in ItemsChanged the count the manager returns.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityNodeAccessCopier_AlsoApplyToSubNodes
    {
        private SessionBase _session;
        private readonly long _checkBit;
        private readonly int _nodeId;
        private readonly short _userId;
        public long ItemsChanged = 0;

        public SecurityNodeAccessCopier_AlsoApplyToSubNodes(SessionBase session, int nodeId, short userId, long checkBit)
        {
            _session = session;
            _nodeId = nodeId;
            _userId = userId;
            _checkBit = checkBit;
        }
        public void Execute()
        {

            Transaction m_OO_Transaction = new Transaction(_session);
            BLSecurityManager loManager = new BLSecurityManager(m_OO_Transaction);
            m_OO_Transaction.Start_Transaction();
            // The manager shares the transaction, so the commit below runs only if this call
            // returns; if it throws, ItemsChanged keeps 0.
            this.ItemsChanged = loManager.Copy_Security_Access_ToObjects_WithParentNodeID(_nodeId, true, true, 1, _userId, _checkBit);
            m_OO_Transaction.Commit_Transaction();

        }
    }
}
