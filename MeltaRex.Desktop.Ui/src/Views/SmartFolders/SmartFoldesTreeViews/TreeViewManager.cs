/*
 * Coordinates three tree views so callers can treat whichever one is visible as the single tree: a
 * property-values view and two doc-nodes views, the second of which serves filtered folders.
 * InitalizeAllTrees creates all three and shows only the property-values view. ShowFolderTree and
 * ShowSmartFoldersTree swap visibility between the property-values view and the filtered doc-nodes
 * view, and neither of them shows the unfiltered doc-nodes view. Nearly every other member
 * forwards to the first visible tree, so the visibility those methods set decides which view a
 * query, node change or layout call reaches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.DocNodes;
using MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Desktop.Ui.Theme;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews
{
    class TreeViewManager
    {

        /// <summary>
        /// These fields stay null until InitalizeAllTrees runs. GetAllTrees lists them in this
        /// order, which is also the priority GetVisibleTreeView uses.
        /// </summary>
        private ITreeViewBridge _treeViewDocNodesBridge = null;
        private ITreeViewBridge _treeViewDocNodesFilteredBridge = null;
        private ITreeViewBridge _treeViewPropValuesBridge = null;

        /// <summary>
        /// Each call builds new view instances and replaces the old ones. Only the property-values
        /// view gets Initalize here, and it is the one left visible, so GetVisibleTreeView finds it
        /// straight after this call.
        /// </summary>
        internal void InitalizeAllTrees()
        {
            _treeViewPropValuesBridge = new UcSmartFoldersPropValuesView();
            _treeViewPropValuesBridge.ShowTreeView();
            _treeViewPropValuesBridge.Initalize();

            _treeViewDocNodesBridge = new UcSmartFoldersDocNodesView();
            _treeViewDocNodesBridge.HideTreeView();

            _treeViewDocNodesFilteredBridge = new UcSmartFoldersDocNodesView();
            _treeViewDocNodesFilteredBridge.HideTreeView();
        }



        /// <summary>
        /// Decides what GetTreePropValues returns: true gives the property-values view, and false
        /// gives the unfiltered doc-nodes view.
        /// </summary>
        public bool _isPropValuesSelected { get; set; }


        /// <summary>
        /// Leaves the filtered doc-nodes view as the only visible tree, so forwarded calls go to
        /// it.
        /// </summary>
        internal void ShowFolderTree()
        {
            _treeViewPropValuesBridge.HideTreeView();
            _treeViewDocNodesFilteredBridge.ShowTreeView();
            _treeViewDocNodesBridge.HideTreeView();
        }

        /// <summary>
        /// Makes the property-values view the only visible tree again.
        /// </summary>
        internal void ShowSmartFoldersTree()
        {
            _treeViewPropValuesBridge.ShowTreeView();
            _treeViewDocNodesFilteredBridge.HideTreeView();
            _treeViewDocNodesBridge.HideTreeView();
        }

        
        /// <summary>
        /// Returns the first tree, in GetAllTrees order, that is non-null and reports itself
        /// visible. If two were visible, the unfiltered doc-nodes view would win over the filtered
        /// one, and that one over property values. Returns null before initialization or when every
        /// tree is hidden.
        /// </summary>
        private ITreeViewBridge GetVisibleTreeView()
        {
            List<ITreeViewBridge> allTrees = GetAllTrees();

            foreach (ITreeViewBridge t in allTrees)
            {
                if (t !=null && t.IsVisible())
                {
                    return t;
                }
            }
            return null;
        }

        internal ITreeViewBridge GetTreeDocumentFoldersFiltered()
        {
            return _treeViewDocNodesFilteredBridge;
        }

        internal ITreeViewBridge GetTreePropValues()
        {
            if (_isPropValuesSelected)
            {
                return _treeViewPropValuesBridge;
            }
            return _treeViewDocNodesBridge;
        }

        /// <summary>
        /// The cast holds because this field is only ever assigned a UcSmartFoldersDocNodesView.
        /// Before InitalizeAllTrees it returns null.
        /// </summary>
        internal UcSmartFoldersDocNodesView GetTreeDocNodes()
        {
            return (UcSmartFoldersDocNodesView)_treeViewDocNodesBridge;
        }

        internal UcSmartFoldersDocNodesView GetTreeDocNodesFiltered()
        {
            return (UcSmartFoldersDocNodesView)_treeViewDocNodesFilteredBridge;
        }

        internal List<ITreeViewBridge> GetAllTrees()
        {
            List<ITreeViewBridge> treeList = new List<ITreeViewBridge>();
            treeList.Add(_treeViewDocNodesBridge);
            treeList.Add(_treeViewDocNodesFilteredBridge);
            treeList.Add(_treeViewPropValuesBridge);
            return treeList;
        }

        /// <summary>
        /// Unlike most forwarders, this returns null instead of dereferencing when no tree is
        /// visible.
        /// </summary>
        internal TreeNode GetSelectedNode()
        {
            ITreeViewBridge bridge = GetVisibleTreeView();
            if (bridge == null)
            {
                return null;
            }
            return GetVisibleTreeView().GetSelectedNodeWithThreadSafety();
        }

        /// <summary>
        /// A null node is ignored. Any other node needs a visible tree to exist.
        /// </summary>
        internal void SelectNode(TreeNode value)
        {
            if (value == null)
            {
                return;
            }
            GetVisibleTreeView().SelectNode(value);
        }

        internal ContextMenuStrip GetContextMenuStrip()
        {
            return GetVisibleTreeView().GetContextMenuStrip();
        }

        /// <summary>
        /// Null entries are skipped, so a call made before InitalizeAllTrees assigns nothing. After
        /// initialization all three trees share the same menu.
        /// </summary>
        internal void SetAllContextMenuStrips(ContextMenuStrip contextMenuStripTreeView)
        {
            List<ITreeViewBridge> allTrees = GetAllTrees();

            foreach (ITreeViewBridge treeView in allTrees)
            {
                if (treeView == null)
                {
                    continue;   
                }
                treeView.SetContextMenuStrip(contextMenuStripTreeView);
            }

            
        }

        /// <summary>
        /// Returns null when the visible tree has no root nodes. Otherwise it returns the first
        /// root node.
        /// </summary>
        internal TreeNode GetFirstNode()
        {
            if (GetNodes().Count > 0)
            {
                return GetNodes()[0];
            }
            return null;
        }

        /// <summary>
        /// There is no null check here, so InitalizeAllTrees must run first. Every tree gets the
        /// same shared small-icon list.
        /// </summary>
        internal void SetImageLists()
        {
            List<ITreeViewBridge> allTrees = GetAllTrees();

            foreach (ITreeViewBridge treeView in allTrees)
            {
                treeView.SetImageList(ImageListManager.Icon_Small_Image_List);
            }
        }

        /// <summary>
        /// This forwarder, and the others below that lack a null check, dereference
        /// GetVisibleTreeView directly. With no tree visible they throw NullReferenceException.
        /// BeginUpdate/EndUpdate and SuspendLayout/ResumeLayout reach whichever tree is visible
        /// when each one is called, so visibility should not change between a pair.
        /// </summary>
        internal void BeginUpdate()
        {
            GetVisibleTreeView().BeginUpdateTreeView();
        }

        internal void SuspendLayout()
        {
            GetVisibleTreeView().SuspendLayoutTreeView();
        }

        internal void ResumeLayout()
        {
            GetVisibleTreeView().ResumeLayoutTreeView();
        }

        internal void EndUpdate()
        {
            GetVisibleTreeView().EndUpdateTreeView();
        }

        internal void ClearNodes()
        {
            GetVisibleTreeView().ClearNodes();
        }

        internal Boolean IsDisposed()
        {
            return GetVisibleTreeView().IsDisposed();
        }

        /// <summary>
        /// totalRows passes straight through to the visible tree's AddTopNode.
        /// </summary>
        internal void AddTopLevelNode(TreeNode treeNode, int totalRows)
        {
            GetVisibleTreeView().AddTopNode(treeNode, totalRows);
        }

        internal TreeNodeCollection GetNodes()
        {
            return GetVisibleTreeView().GetNodes();
        }

        internal void Select()
        {
            GetVisibleTreeView().Select();
        }

        internal void DoDragDrop(object p, DragDropEffects dragDropEffects)
        {
            GetVisibleTreeView().DoDragDrop(p, dragDropEffects);
        }

        internal Point PointToClient(Point point)
        {
            return GetVisibleTreeView().PointToClient(point);
        }

        internal TreeNode GetNodeAt(Point mouseLocation)
        {
            return GetVisibleTreeView().GetNodeAt(mouseLocation);
        }

        internal TreeNode GetNodeAt(int x, int y)
        {
            return GetVisibleTreeView().GetNodeAt(x, y);
        }

        internal IntPtr GetHandle()
        {
            return GetVisibleTreeView().GetHandle();
        }

        /// <summary>
        /// Returns null when no tree is visible; otherwise it returns the visible tree's selected
        /// nodes.
        /// </summary>
        internal List<TreeNode> GetSelectedTreeNodeWithThreadSafety()
        {
            ITreeViewBridge bridge = GetVisibleTreeView();
            if (bridge == null)
            {
                return null;
            }
            return bridge.GetSelectedNodesWithThreadSafety();
        }

        internal void AddChildNode(TreeNode parentNode, TreeNode childNode, int totalRows)
        {
            GetVisibleTreeView().AddChildNode(parentNode, childNode, totalRows);
        }

        internal void AddChildNodes(List<TreeNode> childNodes, TreeNode parentNode, int totalRows)
        {
            GetVisibleTreeView().AddChildNodes(childNodes, parentNode, totalRows);
        }

      

        /// <summary>
        /// rowNumberStart and rowNumberEnd give the requested row range. The visible tree fills
        /// totalRows with its own count.
        /// </summary>
        internal List<PropValue> GetFilteredValueListBySearchCriteria(bool isShowAllVersions, List<SearchCriteria> listCriteria, MeltaRex.Domain.PropTypes.PropType type, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            return GetVisibleTreeView().GetFilteredValueListBySearchCriteria(isShowAllVersions, listCriteria, type, rowNumberStart, rowNumberEnd, out totalRows, textFilter);
        }

        internal List<PropValue> GetUnFilteredValueList(short typeId, int rowNumberStart, int rowNumberEnd, out int totalRows, string textFilter)
        {
            return GetVisibleTreeView().GetUnFilteredValueList(typeId, rowNumberStart, rowNumberEnd, out totalRows, textFilter);
        }

        internal void SetTreeNodeImage(TreeNode treeNode, int p)
        {
            GetVisibleTreeView().SetTreeNodeImage(treeNode, p);
        }

        /// <summary>
        /// Checks the session license first. If another login has taken it, the user is told, the
        /// session is logged off and nothing is populated.
        /// </summary>
        internal void PopulatePropertyView(TreeNode parentNode, bool useStatus, UserControlStatus userControlStatusCurrentOperation, int maxSearchResults, short currentPropertyTypeIndex, short topLevelTypeId, short nextChildTypeId, List<MeltaRex.Domain.PropTypes.PropType> typeList, bool isTypeLast, string textFilter)
        {

            if (!DesktopContextBase.CurrentSession.DomainGateway.Licensor.CheckUserStillHasSessionLicense())
            {
                DesktopContextBase.CurrentSession.UiController.Show_Information("Another user with the same username has logged in and taken your license");
                DesktopContext.LogOffMeltaRex();
            }else{
                GetVisibleTreeView().PopulatePropertyView(parentNode, useStatus, userControlStatusCurrentOperation, maxSearchResults, currentPropertyTypeIndex, topLevelTypeId, nextChildTypeId, typeList, isTypeLast, textFilter);
                }

       }

        internal List<SearchCriteria> GetSearchCriteria(TreeNode treeNode)
        {
            return GetVisibleTreeView().GetSearchCriteria(treeNode);
        }

        internal List<SearchCriteria> GetSearchCriteria(CacheObject cacheObject)
        {
            return GetVisibleTreeView().GetSearchCriteria(cacheObject);
        }

        /// <summary>
        /// Besides the visible tree, this passes the filtered doc-nodes view and the tree chosen by
        /// _isPropValuesSelected, so that flag affects which view text filtering can draw on.
        /// settingTreeNode is passed by ref, so the callee can change the caller's flag.
        /// </summary>
        internal void FilterFoldersByText(string text, ref bool settingTreeNode)
        {
            GetVisibleTreeView().FilterFoldersByText(text, GetTreeDocumentFoldersFiltered(), GetTreePropValues(), ref settingTreeNode);
        }
        /// <summary>
        /// Both overloads forward to the visible tree and differ only in whether the selection is
        /// given as a cache object or a PropValueAndType.
        /// </summary>
        internal List<PropValueAndType> GetSelectedPropertyList(CacheObject selectedCacheObject)
        {
            return GetVisibleTreeView().GetSelectedPropertyList(selectedCacheObject);
        }

        internal List<PropValueAndType> GetSelectedPropertyList(PropValueAndType p)
        {
            return GetVisibleTreeView().GetSelectedPropertyList(p);
        }
    }
}
