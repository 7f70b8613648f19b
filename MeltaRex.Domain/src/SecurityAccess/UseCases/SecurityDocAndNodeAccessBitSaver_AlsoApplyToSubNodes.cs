/*
 * Does the same bit change as SecurityDocAccessBitSaver, but passes the flag true and the object
 * types NODE|DOCUMENT. Everything runs inside one transaction started and committed by Execute.
 * The constructor only captures the bit, entity, permission state, node, user and check-bit values
 * for that call.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityDocAndNodeAccessBitSaver_AlsoApplyToSubNodes
    {
        private readonly SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum _entityType;
        private readonly int _entityId;
        public long ItemsChanged = 0;
        private readonly int _nodeId;
        private SessionBase _session;
        private readonly SecurityAccess.Entities.SecurityAccess.Permission_Type_Enum _permissionType;
        private readonly long _bit;
        private readonly short _userId;
        private readonly long _checkBit;

        /// <summary>
        /// The parameter list matches SecurityDocAccessBitSaver, so callers can switch between the
        /// two without changing arguments.
        /// </summary>
        public SecurityDocAndNodeAccessBitSaver_AlsoApplyToSubNodes(
            SessionBase session,
            long bit,
            int entityId,
            SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum entityType,
            SecurityAccess.Entities.SecurityAccess.Permission_Type_Enum permissionType,
            short nodeId,
            short userId,
            long checkBit)
        {
            _session = session;
            _bit = bit;
            _nodeId = nodeId;
            _entityId = entityId;
            _entityType = entityType;
            _permissionType = permissionType;
            _userId = userId;
            _checkBit = checkBit;
        }

        public void Execute()
        {
            var transaction = new Transaction(_session);
            var dm = new BLSecurityManager(transaction);

            transaction.Start_Transaction();
            // The true flag and the type mask NODE(1)|DOCUMENT(2) = 3 are the only differences
            // from SecurityDocAccessBitSaver. If the save throws, the exception leaves Execute
            // before the commit line.
            dm.Save_Bit_Change_ToObjects_WithParentNodeID(
                _bit, 
                _entityId, 
                _entityType,
                _permissionType,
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
