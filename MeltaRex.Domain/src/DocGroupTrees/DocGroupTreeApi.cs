/*
 * Loads the top level of a document group tree for a folder view. Read_Child_Node_List_FolderView
 * asks BLDocumentManager for the tree's root folders and stores them on the DocGroupTreeEntity. It
 * links each one to the tree with no parent and sorts them by display name when asked.
 */
#region Imports (8)

using System;
using ZendaRex.Helper.Patterns;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;

#endregion Imports

namespace MeltaRex.Domain.DocGroupTrees
{
    public class DocGroupTreeApi : ICommandPattern
    {
        SessionBase _session;
        public DocGroupTreeApi(SessionBase session)
        {
            _session = session;
        }
        #region Methods (2)

        // Public Methods (2) 

        public void Execute()
        {

        }
        /// <summary>
        /// Returns false when the manager returns no list; the tree's child list is replaced either
        /// way, so in that case it ends up null.
        /// </summary>
        public Boolean Read_Child_Node_List_FolderView(DocGroupTreeEntity docGroupTree, DocNode.NodeSortModeEnum sortMode, bool isAsynch )
        {
            BLDocumentManager documentGroupManager = new BLDocumentManager(_session);
            docGroupTree.Child_Document_Group_Node_List =
                documentGroupManager.Select_Root_Folder_List(docGroupTree.Tree_ID, isAsynch);

            if (docGroupTree.Child_Document_Group_Node_List == null)
                return false;

            foreach (DocNode docGroupNode in docGroupTree.Child_Document_Group_Node_List)
            {
                // Root nodes point at their tree and have no parent node.
                docGroupNode.Document_Group_Tree = docGroupTree;
                docGroupNode.Parent_Document_Group_Node = null;
            }

            // Node_ID keeps the order the manager returned, and the alphabetical modes compare
            // Node_Display_Name, with Z to A swapping the operands. Any other mode throws after
            // the list has already been stored and linked.
            switch (sortMode)
            {
                case DocNode.NodeSortModeEnum.Node_ID:
                    break;
                case DocNode.NodeSortModeEnum.Alphabetical_A_To_Z:
                    docGroupTree.Child_Document_Group_Node_List.Sort((first, second) => first.Node_Display_Name.CompareTo(second.Node_Display_Name));
                    break;
                case DocNode.NodeSortModeEnum.Alphabetical_Z_To_A:
                    docGroupTree.Child_Document_Group_Node_List.Sort((first, second) => second.Node_Display_Name.CompareTo(first.Node_Display_Name));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }
        
        #endregion Methods
    }
}
