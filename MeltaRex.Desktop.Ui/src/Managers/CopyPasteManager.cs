/*
 * Holds a process-wide clipboard of selected documents and folder nodes and replays it as a copy
 * or a move into a target node. Copy_Objects and Cut_Objects only record the selection and the
 * pending operation in two static properties, and nothing changes until a paste.
 * Paste_Objects_To_Node checks edit access on the target, then dispatches to CopyObjectsToNode or
 * MoveObjectsToNode. Afterwards it refreshes the document and search views and the smart folders
 * tree. Copying a node rebuilds its subtree parents first, mapping each old node id to the id of
 * its new copy. The clipboard is not cleared after a paste, so the same selection can be pasted
 * again.
 */
using System.Collections.Generic;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Views.SmartFolders;
using MeltaRex.Domain;
using static MeltaRex.Domain.CopyMovePaste.Enums;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Docs.UseCases.DocMove;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SelectedReference;

namespace MeltaRex.Desktop.Ui.Managers
{
    /// <summary>
    /// All state is static, so every caller in the process shares one clipboard and one pending
    /// operation.
    /// </summary>
    class CopyPasteManager
    {
        /// <summary>
        /// Gets or sets the type of operation currently being copied or cut
        /// </summary>
        public static CopyMovePasteOperationEnum Copy_Cut_Paste_Operation { get; set; }

        /// <summary>
        /// Gets or sets the Objects currently available to be pasted
        /// (objects copies or cutted)
        /// </summary>
        public static List<SelectedReferenceBase> Copy_Cut_Paste_Objects { get; set; }


        /// <summary>
        /// Takes whatever the form reports as selected at the moment of the call; later selection
        /// changes do not affect it.
        /// </summary>
        internal static void Copy_Objects_FromView()
        {
            Copy_Objects(FormManager.GetSelectedDocAndNodeReferenceIds());
        }


        /// <summary>
        /// Copies all the objects to the copy cut paste objects list
        /// </summary>
        /// <param name="selectedObjects"></param>
        internal static void Copy_Objects(List<SelectedReferenceBase> selectedObjects)
        {
            // Stores the caller's list reference itself, so changes made to that list later show
            // up in the next paste.
            Copy_Cut_Paste_Objects = selectedObjects;
            Copy_Cut_Paste_Operation = CopyMovePasteOperationEnum.Copy;
        }

        /// <summary>
        /// Sets the copied objects list as the cutted objects list and gets ready the paste operation as a move operation
        /// </summary>
        internal static void Cut_Objects(List<SelectedReferenceBase> selecteObjects)
        {
            Copy_Cut_Paste_Objects = selecteObjects;
            Copy_Cut_Paste_Operation = CopyMovePasteOperationEnum.Cut;
        }

        /// <summary>
        /// Cuts the currently selected objects and puts them in the copy paste managers for pasting
        /// </summary>
        internal static void Cut_Objects_FromView()
        {
            Cut_Objects(FormManager.GetSelectedDocAndNodeReferenceIds());
        }

        /// <summary>
        /// Same operation with the arguments in the other order; it only forwards to the worker
        /// overload.
        /// </summary>
        internal static void Paste_Objects_To_Node(DocNode node, bool isReplaceSecurity)
        {
            Paste_Objects_To_Node(isReplaceSecurity, node);
        }

        /// <summary>
        /// Pastes all the copied objects to the currently selected node
        /// </summary>
        internal static void Paste_Objects_To_Node(bool isReplaceSecurity)
        {
            // Only a presenter that can expose a selected node is a valid paste target; any other
            // active view makes the paste do nothing.
            var selectablePresenter = DesktopContext.ActiveDocOrNodeSelectablePresenter;

            if (!(selectablePresenter is INodeSelectable))
                return;
            // A null node is handled by the worker overload, which shows a message instead of
            // pasting.
            DocNode node = ((INodeSelectable)selectablePresenter).GetSelectedDocNode();
            Paste_Objects_To_Node(isReplaceSecurity, node);
        }


        internal static void Paste_Objects_To_Node(bool replaceSecurity, DocNode toNode)
        {
            // An empty clipboard ends the paste with no message shown.
            if (Copy_Cut_Paste_Objects == null ||
                Copy_Cut_Paste_Objects.Count == 0)
                return;

            if (toNode == null)
            {
                MessageManager.Show_Information("Not pasting to a folder");
                return;
            }

            BLSecurityManager securityManager = new BLSecurityManager(DesktopContextBase.CurrentSession);
            // Access is checked only when the session has security enabled, and only Edit rights
            // on the target node; the source items are not checked here.
            if (DesktopContextBase.CurrentSession.IsSecurityEnabled &&
                !securityManager.
                    User_Has_Access_To_Node(DesktopContextBase.CurrentSession.Current_User_ID,
                                            toNode.Node_ID, SecurityAccess.EnumBitAccessMaskNode.Edit))
            {
                MessageManager.Show_Warning(
                    string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node,
                    toNode.Node_Display_Name));
                return;
            }

            // An operation value other than Copy or Cut skips both branches, but the views below
            // are still refreshed.
            if (Copy_Cut_Paste_Operation == CopyMovePasteOperationEnum.Copy)
                CopyObjectsToNode(Copy_Cut_Paste_Objects, toNode.Node_ID, replaceSecurity);
            else if (Copy_Cut_Paste_Operation == CopyMovePasteOperationEnum.Cut)
                MoveObjectsToNode(Copy_Cut_Paste_Objects, toNode.Node_ID, replaceSecurity);

            // The refresh also runs after a cancelled progress dialog, because the copy and move
            // methods simply return when cancelled.
            FormManager.Full_Refresh_Form_DockContent_DocumentView(false);
            FormManager.Full_Refresh_All_Form_DockContent_Search();

            //Move the tree nodes in the smart folders view if it shows the folder structure.
            var smartFoldersView = (SmartFoldersPresenter) 
                DesktopContext.DesktopUiController.GetPresenter(DesktopViewsEnum.SmartFoldersView);
            // The tree is touched only when the folder structure is the selected view, and only
            // moved nodes are relocated in it; copied nodes are not added here.
            if (smartFoldersView != null)
                if (smartFoldersView.GetSelectedPropertyTypeId() == ConstsToRefactor.IsFolderViewSelectedId)
                {
                    foreach (SelectedReferenceBase obj in Copy_Cut_Paste_Objects)
                        if (obj.CacheItemType == CacheItemStructEnum.Node)
                            if(Copy_Cut_Paste_Operation == CopyMovePasteOperationEnum.Cut)
                                smartFoldersView.Move_Tree_Node_ByParentGroupNode(obj.Id,toNode.Node_ID);
                }
        }




        /// <summary>
        /// Copies the passed objects to the specified node
        /// </summary>
        /// <param name="objects"></param>
        /// <param name="nodeID"></param>
        internal static void CopyObjectsToNode(List<SelectedReferenceBase> objects, int nodeID, bool replaceSecurity)
        {
            // An empty list returns before any dialog opens.
            if (objects.Count == 0)
                return;

            var uiPB = new UiProgressBar();
            // The dialog gets one step per top-level item; the contents of a copied node do not
            // add steps.
            uiPB.ShowLoadingDialog(objects.Count, "Copying Objects...");

            try
            {
                foreach (SelectedReferenceBase item in objects)
                {
                    uiPB.Step(item.Id.ToString());

                    if (item.CacheItemType == CacheItemStructEnum.Doc)
                    {
                        // The copy-all-versions preference is read for each item, so every
                        // document uses the session's current setting.
                        bool copyAllVersions = DesktopContextBase.CurrentSession.UserProfileSettings.Copy_All_Versions;
                        var copier = new DocToNodeCopier(DesktopContextBase.CurrentSession,
                            item, nodeID, replaceSecurity, copyAllVersions, true, DesktopContextBase.CurrentSession.Current_User_ID, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                        copier.Execute();
                    }
                    else if (item.CacheItemType == CacheItemStructEnum.Node) //Is a group or library
                    {
                        // A node copy opens its own progress dialog and walks the whole subtree
                        // before this loop moves on.
                        CopyNodeToNode(item, nodeID, replaceSecurity);
                    }

                    // Cancellation is checked only after an item finishes, so the current item is
                    // always completed, and items already copied stay copied.
                    if (uiPB.Cancelled)
                        return;
                }
            }
            finally
            {
                // The dialog is closed on normal completion, on cancel and on an exception alike.
                uiPB.Close();
            }
        }

        /// <summary>
        /// Moves the passed objects to the specified node
        /// </summary>
        /// <param name="list"></param>
        /// <param name="nodeID"></param>
        internal static void MoveObjectsToNode(List<SelectedReferenceBase> list, int nodeID, bool replaceSecurity)
        {
            // An empty list returns without opening a dialog.
            if (list.Count == 0)
                return;

            UiProgressBar uiPB = new UiProgressBar();
            uiPB.ShowLoadingDialog(list.Count, "Moving Objects...");

            try
            {
                foreach (var item in list)
                {
                    // Moves show no per-item label, while copies show each item's id.
                    uiPB.Step(string.Empty);

                    if (item.CacheItemType == CacheItemStructEnum.Doc)
                    {
                        // The document mover receives the session's security flag and the user id;
                        // the node mover below receives only the session and the item.
                        DocMover mover = new DocMover(DesktopContextBase.CurrentSession, nodeID, replaceSecurity, item.Id,
                            DesktopContextBase.CurrentSession.IsSecurityEnabled, DesktopContextBase.CurrentSession.Current_User_ID);
                        mover.Execute();
                    }
                    else if (item.CacheItemType == CacheItemStructEnum.Node)
                    {
                        var nodeMover = new DocNodeMover(DesktopContextBase.CurrentSession, nodeID, replaceSecurity, item);
                        nodeMover.Execute();
                    }

                    // As with copying, a cancel stops after the current move, and earlier moves
                    // are not undone.
                    if (uiPB.Cancelled)
                        return;
                }
            }
            finally
            {
                uiPB.Close();
            }
        }


        /// <summary>
        /// Copies the node in the session managers node cache to the passed node
        /// </summary>
        /// <param name="fromNodeCacheObject"></param>
        /// <param name="toNodeID"></param>
        static void CopyNodeToNode(SelectedReferenceBase fromNodeCacheObject, int toNodeID, bool replaceSecurity)
        {
            var uiPB = new UiProgressBar();
            uiPB.ShowLoadingDialog(null, "Copying objects...");

            try
            {
                //Recursively copies All docs and nodes under Node because all the docs are only copy by reference
                BLDocumentManager blMgr = new BLDocumentManager(DesktopContextBase.CurrentSession);
                // The subtree is listed before anything is copied, so it reflects the source as it
                // stood. The list can contain the source node itself, which is removed further
                // down.
                List<DocNode> docNodeList = blMgr.Select_Document_Group_Node_List_ByNodeID_Recursively(
                    fromNodeCacheObject.Id, SecurityAccess.EnumBitAccessMaskDocument.View, null, true);
                //Copy the top node without its docs, then copy its docs to it
                var myNodeID = blMgr.CopyNodeToNodeWithNoDocs(DesktopContextBase.CurrentSession.Current_User_ID,
                                                              fromNodeCacheObject.Id,
                                                              toNodeID, replaceSecurity);
                // myNodeID is the id of the new top-level copy; the source node's own documents
                // are listed here and copied into it one at a time.
                List<int> iDList = blMgr.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                    DesktopContextBase.CurrentSession.Current_User_ID, fromNodeCacheObject.Id,
                    SecurityAccess.EnumBitAccessMaskDocument.View,
                    ConstsToRefactor.FolderStructureTreeId, true, false, 1, 1, PropType.PropertyDataTypeEnum.DATETIME, false);
                foreach (var id in iDList)
                {
                    // Parsing the bool's own string form yields the same value as the setting.
                    bool copyAllVersions = bool.Parse(DesktopContextBase.CurrentSession.UserProfileSettings.Copy_All_Versions.ToString());
                    SelectedReferenceDoc selDoc = new SelectedReferenceDoc(DesktopContextBase.CurrentSession,id);
                    var copier = new DocToNodeCopier(DesktopContextBase.CurrentSession,
                        selDoc, myNodeID, replaceSecurity, copyAllVersions, true, DesktopContextBase.CurrentSession.Current_User_ID, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                    copier.Execute();
                }
                //Remove the source node itself as it has already been copied, to avoid duplications
                docNodeList.Remove(docNodeList.Find(item => item.Node_ID == fromNodeCacheObject.Id));
                //Order the list so that parents are added first
                docNodeList = OrderParentsFirst(docNodeList, fromNodeCacheObject.Id);

                // Maps each source node id to the id of its copy. It is seeded with the source
                // node and its new copy so that first-level children can find their new parent.
                Dictionary<int, int> newParentIDDict = new Dictionary<int, int>();
                newParentIDDict.Add(fromNodeCacheObject.Id, myNodeID);
                // Because the list is ordered parents first, a node's parent is already in the map
                // when the node is reached. For example, if source 10 is copied as 50 and child 11
                // as 51, then grandchild 12 under node 11 goes under 51.
                foreach (var node in docNodeList)
                {
                    // The parent must have been copied already; for a node whose parent is not in
                    // the map, this lookup throws KeyNotFoundException, which passes through the
                    // finally to the caller.
                    int theNewParentID = newParentIDDict[node.Parent_Node_ID.Value];
                    int addedID = blMgr.CopyNodeToNodeWithNoDocs(DesktopContextBase.CurrentSession.Current_User_ID,
                                                            node.Node_ID, theNewParentID, replaceSecurity);
                    // The new id is recorded before any of this node's children come up, so they
                    // can be placed under the copy.
                    newParentIDDict.Add(node.Node_ID, addedID);
                    iDList =
                        blMgr.Select_Document_Info_IDs_List_ByNodeID_OrderByPropertyTypeID(
                            DesktopContextBase.CurrentSession.Current_User_ID, node.Node_ID,
                            SecurityAccess.EnumBitAccessMaskDocument.View,
                            ConstsToRefactor.FolderStructureTreeId, true, false, 1, 1, PropType.PropertyDataTypeEnum.DATETIME, false);
                    // The node's documents are then copied into its new copy, just as was done for
                    // the top-level node.
                    foreach(var id in iDList)
                    {
                        bool copyAllVersions = bool.Parse(DesktopContextBase.CurrentSession.UserProfileSettings.Copy_All_Versions.ToString());
                        SelectedReferenceDoc selDoc = new SelectedReferenceDoc(DesktopContextBase.CurrentSession, id);
                        var copier = new DocToNodeCopier(DesktopContextBase.CurrentSession,
                            selDoc, addedID, replaceSecurity, copyAllVersions, true, DesktopContextBase.CurrentSession.Current_User_ID, DesktopContextBase.CurrentSession.File_Description_PropTypes);
                        copier.Execute();
                    }                    
                }

            }
            finally
            {
                uiPB.Close();
            }
        }

        /// <summary>
        /// Orders nodes in passes outward from rootId, each pass taking every remaining node whose
        /// parent is already placed. For example, with root 1 and input [C under B, B under 1, D
        /// under 9], pass one takes B and pass two takes C. Pass three finds nothing ready, so the
        /// result is [B, C, D].
        /// </summary>
        private static List<DocNode> OrderParentsFirst(List<DocNode> nodes, int rootId)
        {
            var ordered = new List<DocNode>();
            // The root counts as placed but is never added to the output.
            var added = new HashSet<int> { rootId };
            var remaining = new List<DocNode>(nodes);
            while (remaining.Count > 0)
            {
                var ready = remaining.FindAll(n => n.Parent_Node_ID.HasValue && added.Contains(n.Parent_Node_ID.Value));
                // The loop stops once a pass makes no progress; nodes with no parent, or with a
                // parent outside the set, never become ready.
                if (ready.Count == 0)
                    break;
                foreach (var n in ready)
                {
                    ordered.Add(n);
                    added.Add(n.Node_ID);
                    remaining.Remove(n);
                }
            }
            // Nodes that could not be placed are appended in their input order rather than
            // dropped.
            ordered.AddRange(remaining);
            return ordered;
        }
    }
}
