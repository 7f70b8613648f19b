/*
 * Loads the parent node or the child nodes of a DocNode on request and links them into the node
 * graph. Both methods validate the access bit, read through a new BLDocumentManager and store the
 * result on the node passed in. They report a missing result as false instead of throwing.
 * Read_Child_Node_List also sets each child's tree and parent, so Get_Path_Display and Get_Path_ID
 * on a child can walk up to this node.
 */
namespace MeltaRex.Domain.DocNodes
{
    using System;
    using ZendaRex.Helper.Patterns;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.InvalidValue;
    using MeltaRex.Domain.Managers;
    using SecurityAccess.Entities;

    public class DocGroupNodeApiCall : ICommandPattern
    {
        private SessionBase _session;

        public DocGroupNodeApiCall(SessionBase session)
        {
            _session = session;
        }

        /// <summary>
        /// Empty, as in DocGroupTreeApi; the work is done through ReadParentNode and Read_Child_Node_List.
        /// </summary>
        public void Execute()
        {
        }


        /// <summary>
        /// Returns false when the check bit is not a valid id, the node has no parent id, the
        /// parent id is invalid, or the parent cannot be read. userId is not used in the read.
        /// </summary>
        public bool ReadParentNode(DocNode docGroupNode, int userId, SecurityAccess.EnumBitAccessMaskNode checkBit)
        {
            if (!InvalidValueConsts.IsValid_ID_Int32(Convert.ToInt32(checkBit)))
                return false;

            if (!docGroupNode.Parent_Node_ID.HasValue)
                return false;

            if (!InvalidValueConsts.IsValid_ID_Int64(docGroupNode.Parent_Node_ID.Value))
                return false;

            var docMngr = new BLDocumentManager(_session);

            docGroupNode.Parent_Document_Group_Node = docMngr.Read_Document_Group_Node_ByID
                                                                  (docGroupNode.Parent_Node_ID.Value);

            if (docGroupNode.Parent_Document_Group_Node == null)
                return false;


            return true;
        }

        /// <summary>
        /// The child list comes from Select_Folder_List_Check, which receives the tree id, node id,
        /// checkBit and isAsynch; userID is not passed on. A null list returns false.
        /// </summary>
        public bool Read_Child_Node_List(DocNode docGroupNode, int userID, SecurityAccess.EnumBitAccessMaskNode checkBit,
                                         DocNode.NodeSortModeEnum sortMode, bool isAsynch)
        {
            if (!InvalidValueConsts.IsValid_ID_Int32(Convert.ToInt32(checkBit)))
                return false;

            var docMngr = new BLDocumentManager(_session);

            docGroupNode.Child_Document_Group_Node_List = docMngr.Select_Folder_List_Check(docGroupNode.Tree_ID,
                                                                                            docGroupNode.Node_ID,
                                                                                            checkBit, isAsynch);

            if (docGroupNode.Child_Document_Group_Node_List == null)
            {
                return false;
            }

            // Children share this node's tree and point back to it, so a path walk from a child
            // reaches this node and any ancestors already loaded on it.
            foreach (DocNode child in docGroupNode.Child_Document_Group_Node_List)
            {
                child.Document_Group_Tree = docGroupNode.Document_Group_Tree;
                child.Parent_Document_Group_Node = docGroupNode;
            }

            // Node_ID keeps the list in the order it was returned. The alphabetical modes sort the
            // list in place with string.CompareTo, which compares using the current culture.
            switch (sortMode)
            {
                case DocNode.NodeSortModeEnum.Node_ID:
                    break;

                case DocNode.NodeSortModeEnum.Alphabetical_A_To_Z:
                    docGroupNode.Child_Document_Group_Node_List.Sort(delegate(DocNode first, DocNode second)
                    {
                        return first.Node_Display_Name.CompareTo(second.Node_Display_Name);
                    });
                    break;

                case DocNode.NodeSortModeEnum.Alphabetical_Z_To_A:
                    docGroupNode.Child_Document_Group_Node_List.Sort(delegate(DocNode first, DocNode second)
                    {
                        // Swapping the arguments reverses the comparison, which gives the Z to A
                        // order.
                        return second.Node_Display_Name.CompareTo(first.Node_Display_Name);
                    });
                    break;
                default:
                    // A value outside the three modes throws instead of leaving the list unsorted.
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }
    }
}
