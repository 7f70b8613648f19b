/*
 * Moves a document group node under another node, choosing the path by the selected item's
 * database. Execute compares the item's database guid with the session's. A different database
 * goes to MoveToOtherDb and the same database goes to MoveToLocal. MoveToLocal reads the node,
 * points its parent at the target, checks Move access on the node and saves the change inside a
 * transaction.
 */
namespace MeltaRex.Domain.DocNodes
{
    using Managers;
    using SecurityAccess.Entities;
    using SelectedReference;
    using System;
    using System.ComponentModel;
    using Transactions;
    using Context;

    public class DocNodeMover
    {
        private readonly SelectedReferenceBase _item;

        private readonly int _nodeId;

        /// <summary>
        /// Passed through to Update_Document_Group_Node, which decides its effect on the node's
        /// security.
        /// </summary>
        private readonly bool _replaceSecurity;

        private SessionBase _session;

        public DocNodeMover(SessionBase session, int nodeId, bool replaceSecurity, SelectedReferenceBase item)
        {
            _session = session;
            _nodeId = nodeId;
            _replaceSecurity = replaceSecurity;

            _item = item;
        }

        public void Execute()
        {
            if (IsCopyingToDifferentDb())
                MoveToOtherDb();
            else
                MoveToLocal();
        }

        private bool IsCopyingToDifferentDb()
        {
            return _item.GetDbGuid() != _session.DbConnSettings.DbGuid;
        }

        private void MoveToOtherDb()
        {
        }

        private void MoveToLocal()
        {
            var transaction = new Transaction(_session);

            var blDocMngr = new BLDocumentManager(transaction);

            // The read and the parent change happen before the access check and outside the
            // transaction. A denied user gets a WarningException, and nothing is saved because no
            // update has run yet.
            var docNode = blDocMngr.Read_Document_Group_Node_ByID(_item.Id);

            //Convert to node biz rules.
            docNode.Parent_Node_ID = _nodeId;

            //Permission
            var securityMgr = new BLSecurityManager(transaction);
            // Access is checked on the node being moved (_item.Id), not on the target node
            // (_nodeId).
            if (!securityMgr.User_Has_Access_To_Node(_session.Current_User_ID, _item.Id,
                                                             SecurityAccess.EnumBitAccessMaskNode.Move))
            {
                throw new WarningException(string.Format(MessageStrings.Message_Access_Denied_Cannot_Move_Node,
                                                         docNode.Node_Display_Name));
            }

            //Update the entity with a change!
            transaction.Start_Transaction();
            var msg = string.Empty;
            try
            {
                // The message returned through msg is ignored: a failed update throws, and is
                // rolled back below.
                blDocMngr.Update_Document_Group_Node(docNode, _replaceSecurity, out msg);
            }
            catch
            {
                transaction.RollBackTransaction();
                throw;
            }
            // The commit is reached only when the update did not throw.
            transaction.Commit_Transaction();
        }
    }
}
