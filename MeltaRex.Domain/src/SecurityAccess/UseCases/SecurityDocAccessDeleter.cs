/*
 * Deletes one security entry from the documents under a node: the constructor's arguments are
 * stored, and Execute passes them in a single delete call through a manager bound to a new
 * transaction, keeping the returned count.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{
    public class SecurityDocAccessDeleter
    {
        /// <summary>
        /// Holds the count returned by the delete call and stays 0 until Execute runs.
        /// </summary>
        public long ItemsChanged = 0;
        private readonly int _nodeId;
        private SessionBase _session;
        private readonly SecurityAccess.Entities.SecurityAccess _access;
        private readonly short _userId;
        /// <summary>
        /// Passed unchanged to the delete call next to the user ID.
        /// </summary>
        private readonly long _checkBit;

        public SecurityDocAccessDeleter(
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

        /// <summary>
        /// Removes the entry only from documents directly under the node, with no recursion, in
        /// one transaction. An exception skips the commit.
        /// </summary>
        public void Execute()
        {
            var transaction = new Transaction(_session);
            var dm = new BLSecurityManager(transaction);

            transaction.Start_Transaction();

            // The object type argument is the DOCUMENT flag, value 2, not NODE|DOCUMENT = 3.
            ItemsChanged = dm.Delete_Security_Access_FromObjects_WithParentNodeID(
                _access, 
                _nodeId,
                false,
                (int) SecurityAccess.Entities.SecurityAccess.Object_Type_Bit_Enum.DOCUMENT,
                _userId,
                _checkBit);

            // ItemsChanged is assigned before this line, so it keeps the returned count even if
            // the commit throws.
            transaction.Commit_Transaction();
        }
    }
}
