/*
 * Does the same copy as SecurityDocAndNodeAccessCopier, but passes true for both flags. It uses
 * the object types NODE|DOCUMENT (value 3) inside one transaction and keeps the returned count in
 * ItemsChanged.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityDocAndNodeAccessCopier_AlsoApplyToSubNodes
    {
        public long ItemsChanged = 0;
        private readonly int _nodeId;
        private SessionBase _session;
        private readonly short _userId;
        private readonly long _checkBit;

        public SecurityDocAndNodeAccessCopier_AlsoApplyToSubNodes(
            SessionBase session,
            int nodeId,
            short userId,
            long checkBit)
        {
            _session = session;
            _nodeId = nodeId;
            _userId = userId;
            _checkBit = checkBit;
        }

        public void Execute()
        {
            var transaction = new Transaction(_session);
            var dm = new BLSecurityManager(transaction);

            transaction.Start_Transaction();

            // Both flags are true. ItemsChanged is only updated once the copy returns, and the
            // commit follows.
            ItemsChanged = dm.Copy_Security_Access_ToObjects_WithParentNodeID(
                _nodeId,
                true,
                true,
                (int) (SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.NODE |
                       SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.DOCUMENT),
                _userId,
                _checkBit);

            transaction.Commit_Transaction();
        }

    }
}
