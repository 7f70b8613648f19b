/*
 * Inserts one SecurityAccess entry like SecurityDocAccessInserter, but passes the flag true and
 * the object types NODE|DOCUMENT (value 3). The work runs inside one transaction, and the count
 * returned by the manager is kept in ItemsChanged.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityDocAndNodeAccessInserter_AlsoApplyToSubNodes
    {
        public long ItemsChanged = 0;
        private readonly int _nodeId;
        private SessionBase _session;
        private readonly SecurityAccess.Entities.SecurityAccess _access;
        private readonly short _userId;
        private readonly long _checkBit;

        public SecurityDocAndNodeAccessInserter_AlsoApplyToSubNodes(
            SessionBase session, 
            SecurityAccess.Entities.SecurityAccess access,
            int nodeId,
            short userId,
            long checkBit)
        {
            _session = session;
            _access = access;
            _nodeId = nodeId;
            _userId = userId;
            _checkBit = checkBit;
        }

        public void Execute()
        {
            var transaction = new Transaction(_session);
            var dm = new BLSecurityManager(transaction);

            transaction.Start_Transaction();

            // True and the mask 1|2 = 3 are the only differences from the document-only inserter.
            // The commit is reached only if the insert returns.
            ItemsChanged = dm.Insert_Security_Access_ToObjects_WithParentNodeID(
                _access, 
                _nodeId,
                true,
                (int) (SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.NODE |
                       SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.DOCUMENT),
                _userId,
                _checkBit);

            transaction.Commit_Transaction();
        }
    }
}
